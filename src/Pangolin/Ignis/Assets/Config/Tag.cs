using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	using com.torvinex.sharedlang;
	using System.ComponentModel;

	public class Tag : RakshaItem
	{
		public string id = string.Empty;
		
		/// <summary>
		/// Holds the name of this item.  The string should
		/// be localized to the desired language.
		///
		/// This field is required.
		///
		/// Max length = 20.
		/// </summary>
		[DefaultValue("")]
		public string name_id = string.Empty;
		
		/// <summary>
		/// This description of the offer.  The string should
		/// be localized to the desired language.
		///
		/// This field is required.
		///
		/// Max length = 60.
		/// </summary>
		[DefaultValue("")]
		public string desc_id = string.Empty;
		
		/// <summary>
		/// Id of the icon associated with this tag
		/// </summary>
		[DefaultValue("")]
		public string icon = string.Empty;

		private Translation _name;
		private Translation _desc;
		public Tag(RakshaRoot root) : base(root) { }
		public Tag() { }
		
		[JsonIgnore]
		public Translation name {
			get {
				if(this._IsPropertyDirty(this._name, this.name_id))
					this._name = this.GetDb<LangConfig>().GetTranslationById(this.name_id);
				return this._name;
			}
			set {
				this.name_id = value != null ? value.id : string.Empty;
				this._name = value;
			}
		}
		
		[JsonIgnore]
		public Translation desc {
			get {
				if(this._IsPropertyDirty(this._desc, this.desc_id))
					this._desc = this.GetDb<LangConfig>().GetTranslationById(this.desc_id);
				return this._desc;
			}
			set {
				this.desc_id = value != null ? value.id : string.Empty;
				this._desc = value;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.name_id = _input.ReadString();
				break;
			case 3:
				this.desc_id = _input.ReadString();
				break;
			case 4:
				this.icon = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, this.id);
			if(!string.IsNullOrEmpty(this.name_id)) {
				_output.Write(2, this.name_id);
			}
			if(!string.IsNullOrEmpty(this.desc_id)) {
				_output.Write(3, this.desc_id);
			}
			if(!string.IsNullOrEmpty(this.icon)) {
				_output.Write(4, this.icon);
			}
		}
	}
}
