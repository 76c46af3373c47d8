/*
 * Holds one vault theme's config record: ids of its localized texts, lists of sprites and dialog
 * trigger thresholds, and a list of race counts. ReadKey fills the record field by field from a
 * tagged binary stream, and Write emits it under the same key numbers, so the two must change
 * together. Each text id has a matching property that resolves it to a Translation through the
 * LangConfig database, and whose setter updates the id and the cached object together.
 */
using raksha;
using com.torvinex.sharedlang;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class VaultTheme : RakshaItem
	{
		/// <summary>
		/// The only field Write emits unconditionally, so an empty id is still written under key 1.
		/// </summary>
		public string id = string.Empty;
		/// <summary>
		/// Holds the key passed to LangConfig, and the name property resolves it lazily. Write
		/// leaves it out when it is null or empty, so a reader keeps the empty initializer.
		/// </summary>
		[System.ComponentModel.DefaultValue("")] public string name_id = string.Empty;
		private Translation _name;
		[System.ComponentModel.DefaultValue("")] public string description_id = string.Empty;
		private Translation _description;
		/// <summary>
		/// Both arrays start empty rather than null. Write emits them whenever they are non-null,
		/// empty arrays included.
		/// </summary>
		public VaultSprite[] images = new VaultSprite[] {  };
		public VaultDialogTriggerThreshold[] thresholdDialogTriggers = new VaultDialogTriggerThreshold[] {  };
		[System.ComponentModel.DefaultValue("")] public string descriptionNowOpenable_id = string.Empty;
		private Translation _descriptionNowOpenable;
		[System.ComponentModel.DefaultValue("")] public string descriptionFull_id = string.Empty;
		private Translation _descriptionFull;
		[System.ComponentModel.DefaultValue("")] public string descriptionNewlyStarted_id = string.Empty;
		private Translation _descriptionNewlyStarted;
		/// <summary>
		/// Read with ReadLongZs and written with WriteZ under key 9. Write emits it without a null
		/// check, so these two calls must stay matched.
		/// </summary>
		public long[] repromptAfterNumRaces = new long[] {  };
		[System.ComponentModel.DefaultValue("")] public string descriptionFilledRetrigger_id = string.Empty;
		private Translation _descriptionFilledRetrigger;
		[System.ComponentModel.DefaultValue("")] public string bonusLabel_id = string.Empty;
		private Translation _bonusLabel;

		public VaultTheme(RakshaRoot root) : base (root)
		{
		}

		public VaultTheme()
		{
		}

		/// <summary>
		/// Looks up the Translation for name_id only when _IsPropertyDirty reports the cached _name
		/// out of step, so repeated reads reuse one lookup. The other Translation properties follow
		/// the same pattern with their own id fields.
		/// </summary>
		[JsonIgnore] public Translation name
		{
			get
			{
				if (_IsPropertyDirty(_name, name_id))
				{
					_name = GetDb<LangConfig>().GetTranslationById(name_id);
				}
				
				return _name;
			}
			
			set
			{
				// A null value clears name_id to empty, which Write then omits. The cache is
				// assigned at the same time so the id and the object stay paired.
				name_id = value != null ? value.id : string.Empty;
				_name = value;
			}
		}

		[JsonIgnore] public Translation description
		{
			get
			{
				if (_IsPropertyDirty(_description, description_id))
				{
					_description = GetDb<LangConfig>().GetTranslationById(description_id);
				}
				
				return _description;
			}
			
			set
			{
				description_id = value != null ? value.id : string.Empty;
				_description = value;
			}
		}

		[JsonIgnore] public Translation descriptionNowOpenable
		{
			get
			{
				if (_IsPropertyDirty(_descriptionNowOpenable, descriptionNowOpenable_id))
				{
					_descriptionNowOpenable = GetDb<LangConfig>().GetTranslationById(descriptionNowOpenable_id);
				}
				
				return _descriptionNowOpenable;
			}
			
			set
			{
				descriptionNowOpenable_id = value != null ? value.id : string.Empty;
				_descriptionNowOpenable = value;
			}
		}

		[JsonIgnore] public Translation descriptionFull
		{
			get
			{
				if (_IsPropertyDirty(_descriptionFull, descriptionFull_id))
				{
					_descriptionFull = GetDb<LangConfig>().GetTranslationById(descriptionFull_id);
				}
				
				return _descriptionFull;
			}
			
			set
			{
				descriptionFull_id = value != null ? value.id : string.Empty;
				_descriptionFull = value;
			}
		}

		[JsonIgnore] public Translation descriptionNewlyStarted
		{
			get
			{
				if (_IsPropertyDirty(_descriptionNewlyStarted, descriptionNewlyStarted_id))
				{
					_descriptionNewlyStarted = GetDb<LangConfig>().GetTranslationById(descriptionNewlyStarted_id);
				}
				
				return _descriptionNewlyStarted;
			}
			
			set
			{
				descriptionNewlyStarted_id = value != null ? value.id : string.Empty;
				_descriptionNewlyStarted = value;
			}
		}

		[JsonIgnore] public Translation descriptionFilledRetrigger
		{
			get
			{
				if (_IsPropertyDirty(_descriptionFilledRetrigger, descriptionFilledRetrigger_id))
				{
					_descriptionFilledRetrigger = GetDb<LangConfig>().GetTranslationById(descriptionFilledRetrigger_id);
				}
				
				return _descriptionFilledRetrigger;
			}
			
			set
			{
				descriptionFilledRetrigger_id = value != null ? value.id : string.Empty;
				_descriptionFilledRetrigger = value;
			}
		}

		[JsonIgnore] public Translation bonusLabel
		{
			get
			{
				if (_IsPropertyDirty(_bonusLabel, bonusLabel_id))
				{
					_bonusLabel = GetDb<LangConfig>().GetTranslationById(bonusLabel_id);
				}
				
				return _bonusLabel;
			}
			
			set
			{
				bonusLabel_id = value != null ? value.id : string.Empty;
				_bonusLabel = value;
			}
		}

		/// <summary>
		/// Called for each key read from the stream, and each case restores one field. Unknown keys
		/// go to Skip so the rest of the record still loads. A key absent from the stream leaves
		/// its field at the initializer.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				id = _input.ReadString();
				break;
			
			case 2:
				name_id = _input.ReadString();
				break;
			
			case 3:
				description_id = _input.ReadString();
				break;
			
			case 4:
				images = (VaultSprite[])_input.ReadObjects(typeof (VaultSprite));
				break;
			
			case 5:
				thresholdDialogTriggers = (VaultDialogTriggerThreshold[])_input.ReadObjects(typeof (VaultDialogTriggerThreshold));
				break;
			
			case 6:
				descriptionNowOpenable_id = _input.ReadString();
				break;
			
			case 7:
				descriptionFull_id = _input.ReadString();
				break;
			
			case 8:
				descriptionNewlyStarted_id = _input.ReadString();
				break;
			
			case 9:
				repromptAfterNumRaces = _input.ReadLongZs();
				break;
			
			case 10:
				descriptionFilledRetrigger_id = _input.ReadString();
				break;
			
			case 11:
				bonusLabel_id = _input.ReadString();
				break;
			
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// Writes keys in the same ascending order ReadKey lists them. For example, a theme with
		/// name_id "x" and an empty description_id emits key 1, then key 2, and no key 3. A later
		/// read then leaves description_id at string.Empty.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(name_id))
				_output.Write(2, name_id);
			if (!string.IsNullOrEmpty(description_id))
				_output.Write(3, description_id);
			if (images != null)
				_output.Write(4, images);
			if (thresholdDialogTriggers != null)
				_output.Write(5, thresholdDialogTriggers);
			if (!string.IsNullOrEmpty(descriptionNowOpenable_id))
				_output.Write(6, descriptionNowOpenable_id);
			if (!string.IsNullOrEmpty(descriptionFull_id))
				_output.Write(7, descriptionFull_id);
			if (!string.IsNullOrEmpty(descriptionNewlyStarted_id))
				_output.Write(8, descriptionNewlyStarted_id);
			_output.WriteZ(9, repromptAfterNumRaces);
			if (!string.IsNullOrEmpty(descriptionFilledRetrigger_id))
				_output.Write(10, descriptionFilledRetrigger_id);
			if (!string.IsNullOrEmpty(bonusLabel_id))
				_output.Write(11, bonusLabel_id);
		}
	}
}
