/*
 * Language settings record holding baked text ids and key/value translations, read and written as
 * numbered fields 2 and 5. The bakedTexts property turns the stored ids into Translation objects
 * through LangConfig on first read and caches the result.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.sharedlang
{
	public class LangSettings : RakshaItem
    {
        private Translation[] _bakedTexts;

        public string[] bakedTexts_id = new string[0];
		
		/// <summary>
		/// JsonFx leaves this property out, so JSON carries only bakedTexts_id.
		/// </summary>
		[JsonIgnore]
		public Translation[] bakedTexts
		{
			get
			{
				// The lookup runs once; assigning bakedTexts_id directly after a read leaves the
				// cached array as it was.
				if (this._bakedTexts == null)
				{
					this._bakedTexts = this.GetDb<LangConfig>().GetTranslationsList(this.bakedTexts_id);
				}
				return this._bakedTexts;
			}
			set
			{
				this.bakedTexts_id = base._GetListIds<Translation>(value, (Translation o) => o.id);
				this._bakedTexts = value;
			}
		}

		public LangStrings[] translations = new LangStrings[0];

		public LangSettings(RakshaRoot root) : base(root)
		{
		}

		public LangSettings()
		{
		}

		/// <summary>
		/// Any key other than 2 or 5 is skipped, so extra fields don't stop the read.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 2:
				this.bakedTexts_id = _input.ReadStrings();
				break;
			case 5:
				this.translations = (LangStrings[])_input.ReadObjects(typeof(LangStrings));
				break;
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(2U, this.bakedTexts_id);
			if (this.translations != null)
			{
				_output.Write(5U, this.translations);
			}
		}
	}
}
