/*
 * Holds translation and language records as a database, with lazily built id lookups and a
 * selected language stored by its id. Each id lookup rebuilds its ArrayByIdCache when the cache is
 * absent or IsValidFor rejects it for the current array, so replacing an array, as ReadKey does,
 * forces a rebuild. The list helpers call the single-id lookups once per element, keeping input
 * positions and leaving null for misses. ReadKey and Write share field numbers 1, 2 and 100 to
 * 104.
 */
using System.Collections.Generic;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.sharedlang
{
	public class LangConfig : RakshaDatabase
	{
		[DefaultValue(null)]
		public LangSettings settings;

		public Translation[] translations = new Translation[0];

		public LanguageConfig[] languages = new LanguageConfig[0];

		[DefaultValue("")]
		public string version = string.Empty;

		[DefaultValue("")]
		public string selectedLanguage_id = string.Empty;

		[DefaultValue("")]
		public string minimumClientVersion = string.Empty;

		[DefaultValue("")]
		public string maximumClientVersion = string.Empty;

		/// <summary>
		/// Built on the first lookup and rebuilt whenever IsValidFor fails for the current
		/// translations array.
		/// </summary>
		private ArrayByIdCache translationsById;

		private ArrayByIdCache languagesById;

		public LangConfig(RakshaRoot root) : base(root)
		{
		}

		public LangConfig()
		{
		}

		public Translation GetTranslationById(string id)
		{
			object item;
			// A null id returns null at once without building the cache.
			if (id != null)
			{
				if (this.translationsById == null || !this.translationsById.IsValidFor(this.translations))
				{
					// Sized to the array length; null entries are skipped when filling.
					this.translationsById = new ArrayByIdCache(this.translations, this.translations.Length);
					var i = 0;
					var cnt = this.translations.Length;
					while (i < cnt)
					{
						Translation translation = this.translations[i];
						if (translation != null)
						{
							this.translationsById[translation.id] = translation;
						}
						i = i + 1;
					}
				}
				this.translationsById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			// The as-cast yields null when nothing was found or the stored item is not a
			// Translation.
			return (item as Translation);
		}

		/// <summary>
		/// Fills from the last index down to 0; result slot i always corresponds to ids[i], null
		/// for an unknown id.
		/// </summary>
		public Translation[] GetTranslationsList(string[] ids)
		{
			var cnt = ids.Length;
			var array = new Translation[cnt];
			cnt = cnt - 1;
			while (cnt >= 0)
			{
				array[cnt] = this.GetTranslationById(ids[cnt]);
				cnt = cnt - 1;
			}
			return array;
		}

		/// <summary>
		/// Walks the ids in order, so the list has exactly one entry per id, null where lookup
		/// fails.
		/// </summary>
		public List<Translation> GetTranslationsGList(List<string> ids)
		{
			var cnt = ids.Count;
			var list = new List<Translation>(cnt);
			var i = 0;
			while (i < cnt)
			{
				list.Add(this.GetTranslationById(ids[i]));
				i = i + 1;
			}
			return list;
		}

		/// <summary>
		/// Same cache scheme as GetTranslationById, kept separately over the languages array.
		/// </summary>
		public LanguageConfig GetLanguageById(string id)
		{
			object item;
			if (id != null)
			{
				if (this.languagesById == null || !this.languagesById.IsValidFor(this.languages))
				{
					// Rebuilt here so a reassigned languages array never serves stale entries.
					this.languagesById = new ArrayByIdCache(this.languages, this.languages.Length);
					var i = 0;
					var cnt = this.languages.Length;
					while (i < cnt)
					{
						LanguageConfig language = this.languages[i];
						if (language != null)
						{
							this.languagesById[language.id] = language;
						}
						i = i + 1;
					}
				}
				this.languagesById.TryGetValue(id, out item);
			}
			else
			{
				item = null;
			}
			return (item as LanguageConfig);
		}

		/// <summary>
		/// Result slot i matches ids[i], filled from the end backwards.
		/// </summary>
		public LanguageConfig[] GetLanguagesList(string[] ids)
		{
			var cnt = ids.Length;
			var array = new LanguageConfig[cnt];
			cnt = cnt - 1;
			while (cnt >= 0)
			{
				array[cnt] = this.GetLanguageById(ids[cnt]);
				cnt = cnt - 1;
			}
			return array;
		}

		/// <summary>
		/// One entry per input id in input order, null for unknown or null ids.
		/// </summary>
		public List<LanguageConfig> GetLanguagesGList(List<string> ids)
		{
			var cnt = ids.Count;
			var list = new List<LanguageConfig>(cnt);
			var i = 0;
			while (i < cnt)
			{
				list.Add(this.GetLanguageById(ids[i]));
				i = i + 1;
			}
			return list;
		}

		/// <summary>
		/// Cached object for selectedLanguage_id; the getter refreshes it when it no longer matches
		/// the id.
		/// </summary>
		private LanguageConfig _selectedLanguage;

		/// <summary> Gets or sets the selected language. </summary>
		[JsonIgnore]
        public LanguageConfig selectedLanguage
		{
			get
			{
				// Resolves through GetDb<LangConfig>() rather than this instance, and only when
				// _IsPropertyDirty reports the cache out of step with the id.
				if (base._IsPropertyDirty(this._selectedLanguage, this.selectedLanguage_id))
				{
					this._selectedLanguage = this.GetDb<LangConfig>().GetLanguageById(this.selectedLanguage_id);
				}
				return this._selectedLanguage;
			}
			set
			{
				// A null value stores an empty id, which Write then omits as key 101.
				this.selectedLanguage_id = (value != null) ? value.id : string.Empty;
				this._selectedLanguage = value;
			}
		}

		public override string GetVersion()
		{
			return this.version;
		}

		public override void SetVersion(string ver)
		{
			this.version = ver;
		}

		/// <summary>
		/// Keys 1 and 2 replace the arrays wholesale, which makes the id caches fail IsValidFor on
		/// their next use.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.translations = (Translation[])_input.ReadObjects(typeof(Translation));
				break;
			case 2:
				this.languages = (LanguageConfig[])_input.ReadObjects(typeof(LanguageConfig));
				break;
			case 100:
				this.version = _input.ReadString();
				break;
			case 101:
				this.selectedLanguage_id = _input.ReadString();
				break;
			case 102:
				this.settings = (LangSettings)_input.ReadObject(typeof(LangSettings));
				break;
			case 103:
				this.minimumClientVersion = _input.ReadString();
				break;
			case 104:
				this.maximumClientVersion = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// Null arrays, a null settings object and empty strings are left out; reading such output
		/// back keeps the field initializers, so empty strings round-trip as empty.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (this.translations != null)
			{
				_output.Write(1U, this.translations);
			}
			if (this.languages != null)
			{
				_output.Write(2U, this.languages);
			}
			if (!string.IsNullOrEmpty(this.version))
			{
				_output.Write(100U, this.version);
			}
			if (!string.IsNullOrEmpty(this.selectedLanguage_id))
			{
				_output.Write(101U, this.selectedLanguage_id);
			}
			if (this.settings != null)
			{
				_output.Write(102U, this.settings, true);
			}
			if (!string.IsNullOrEmpty(this.minimumClientVersion))
			{
				_output.Write(103U, this.minimumClientVersion);
			}
			if (!string.IsNullOrEmpty(this.maximumClientVersion))
			{
				_output.Write(104U, this.maximumClientVersion);
			}
		}
	}
}
