using JsonFx.Json;

using com.torvinex.sharedlang;
using raksha;
using System.ComponentModel;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// Defines all the unique liveries for a single base skin.
	/// </summary>
	public class SkinConfig : RakshaItem
	{
		/// <summary>
		/// The number of liveries pertaining to this skin.
		/// </summary>
		[DefaultValue(0)]
		public int liveries = 0;

		/// <summary>
		/// If the player is eligible for this skin, whether the skin should be unlocked automatically.
		/// </summary>
		public bool autoUnlock = false;

		/// <summary>
		/// The id defined in the old game.
		/// </summary>
		[DefaultValue("")]
		public string oldId = string.Empty;

		/// <summary>
		/// The colours of the skin used to differentiate liveries.
		/// </summary>
		public string[] colours = new string[0];

		/// <summary>
		/// Whether the player can preview the skin in the locked state.
		/// </summary>
		public bool shownWhenLocked = true;

		/// <summary>
		/// If the colours are specified as grey-scale colours, the brightness to shift them to, to obtain the in game model colour.
		/// </summary>
		[DefaultValue(1f)]
		public float brightness = 1f;

		/// <summary>
		/// The id to the localised string to display as this Skin name.
		/// </summary>
		[DefaultValue("")]
		public string name_id = string.Empty;
		
		/// <summary>
		/// A unique identifier for this item.
		/// </summary>
		public uint id;

		private Translation _name;

		public SkinConfig(RakshaRoot root) : base(root) { }
		public SkinConfig() { }

		/// <summary>
		/// The localised string to display as this Skin name.
		/// </summary>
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
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.oldId = _input.ReadString();
				break;
			case 2:
				this.liveries = _input.ReadInt();
				break;
			case 3:
				this.colours = _input.ReadStrings();
				break;
			case 4:
				this.shownWhenLocked = _input.ReadBool();
				break;
			case 5:
				this.brightness = _input.ReadFloat();
				break;
			case 6:
				this.autoUnlock = _input.ReadBool();
				break;
			case 7:
				this.name_id = _input.ReadString();
				break;
			case 8:
				this.id = _input.ReadUint();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(this.oldId)) {
				_output.Write(1, this.oldId);
			}
			_output.Write(2, this.liveries);
			_output.Write(3, this.colours);
			_output.Write(4, this.shownWhenLocked);
			_output.Write(5, this.brightness);
			_output.Write(6, this.autoUnlock);
			if(!string.IsNullOrEmpty(this.name_id)) {
				_output.Write(7, this.name_id);
			}
			_output.Write(8, this.id);
		}
	}
}
