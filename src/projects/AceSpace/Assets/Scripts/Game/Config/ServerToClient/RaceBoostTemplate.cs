/*
 * Describes a boost offered for a race. It holds display name and description translations, a buff
 * applied in the race, shop items offered as upsells, an image, a colour, a sound, a sort order
 * and a currency type. Flags mark whether the boost is enabled and whether it reactivates on
 * continue. Each linked object is stored as an id and resolved on demand from LangConfig or
 * GameConfig. ReadKey and Write agree on keys 1 to 12, and most strings are written only when
 * non-empty.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class RaceBoostTemplate : RakshaItem
	{
		[JsonIgnore]
		public Translation name
		{
			get
			{
				if(_IsPropertyDirty( _name, name_id )) { _name = GetDb<LangConfig>().GetTranslationById( name_id ); }
				return _name;
			}
			set
			{
				name_id = value != null ? value.id : string.Empty; _name = value;
			}
		}
		private Translation _name;
		[JsonIgnore]
		public BuffTemplate raceBuff
		{
			get
			{
				if(_IsPropertyDirty( _raceBuff, raceBuff_id )) { _raceBuff = GetDb<GameConfig>().GetBuffDatabaseById( raceBuff_id ); }
				return _raceBuff;
			}
			set
			{
				raceBuff_id = value != null ? value.id : string.Empty; _raceBuff = value;
			}
		}
		private BuffTemplate _raceBuff;
		[JsonIgnore]
		public ShopItemTemplate[] upsells
		{
			get
			{
				// Unlike the single-object properties, the array is cached once behind a null
				// check, so later edits to upsells_id alone do not refresh it. Assigning through
				// the setter keeps the two in step, because it also rewrites upsells_id from each
				// item's Id.
				if(_upsells == null) { _upsells = GetDb<GameConfig>().GetShopItemsList( upsells_id ); }
				return _upsells;
			}
			set
			{
				upsells_id = _GetListIds<ShopItemTemplate>( value, o => o.Id ); _upsells = value;
			}
		}
		private ShopItemTemplate[] _upsells;
		[DefaultValue("")]
		public string id = string.Empty;
		/// <summary>
		/// Defaults to true, which is why Write always emits key 2: leaving out a false value would
		/// read back as true.
		/// </summary>
		[DefaultValue(true)]
		public bool enabled = true;
		[DefaultValue("")]
		public string name_id = string.Empty;
		[DefaultValue(ResourceType.NA)]
		public ResourceType quantityCurrency;
		[DefaultValue("")]
		public string raceBuff_id = string.Empty;
		public string[] upsells_id = new string[0];
		[DefaultValue("")]
		public string image = string.Empty;
		[DefaultValue("")]
		public string backgroundColour = string.Empty;
		[DefaultValue(0)]
		public int order = 0;
		[DefaultValue(false)]
		public bool reactivateOnContinue = false;
		[JsonIgnore]
		public Translation description
		{
			get
			{
				if(_IsPropertyDirty( _description, description_id )) { _description = GetDb<LangConfig>().GetTranslationById( description_id ); }
				return _description;
			}
			set
			{
				description_id = value != null ? value.id : string.Empty; _description = value;
			}
		}
		private Translation _description;
		[DefaultValue("")]
		public string description_id = string.Empty;
		[DefaultValue("")]
		public string applySound = string.Empty;
		public RaceBoostTemplate(RakshaRoot root) : base(root) { }
		public RaceBoostTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					enabled = _input.ReadBool();
					break;
				case 3:
					name_id = _input.ReadString();
					break;
				case 4:
					// The unsigned value is cast to int and then to the enum, matching the uint
					// cast in Write.
					quantityCurrency = (ResourceType)(int)_input.ReadUint();
					break;
				case 5:
					raceBuff_id = _input.ReadString();
					break;
				case 6:
					upsells_id = _input.ReadStrings();
					break;
				case 7:
					image = _input.ReadString();
					break;
				case 8:
					backgroundColour = _input.ReadString();
					break;
				case 9:
					order = _input.ReadIntZ();
					break;
				case 10:
					reactivateOnContinue = _input.ReadBool();
					break;
				case 11:
					description_id = _input.ReadString();
					break;
				case 12:
					applySound = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty( id )) { _output.Write( 1, id ); }
			_output.Write( 2, enabled );
			if(!string.IsNullOrEmpty( name_id )) { _output.Write( 3, name_id ); }
			if(quantityCurrency != default(ResourceType)) { _output.Write( 4, (uint)quantityCurrency ); }
			if(!string.IsNullOrEmpty( raceBuff_id )) { _output.Write( 5, raceBuff_id ); }
			// The id array is written on every call, even when it is empty.
			_output.Write( 6, upsells_id );
			if(!string.IsNullOrEmpty( image )) { _output.Write( 7, image ); }
			if(!string.IsNullOrEmpty( backgroundColour )) { _output.Write( 8, backgroundColour ); }
			_output.WriteZ( 9, order );
			_output.Write( 10, reactivateOnContinue );
			if(!string.IsNullOrEmpty( description_id )) { _output.Write( 11, description_id ); }
			if(!string.IsNullOrEmpty( applySound )) { _output.Write( 12, applySound ); }
		}
	}
}
