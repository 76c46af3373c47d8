/*
 * Describes one player level: its number, the XP needed, a list of reward resources, scale factors
 * for soft currency, premium, XP and event currency, a fuel-refresh flag and optional display
 * rewards. The vehicle, transformation and chest display rewards are stored as ids. Properties
 * resolve these ids through separate GameConfig lookups and cache the results. ReadKey and Write
 * use keys 1 to 13 and skip unknown keys on read. Empty ids and null objects are left out of the
 * written stream.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PlayerLevelTemplate : RakshaItem
	{
		[DefaultValue(0)]
		public int Level = 0;
		[DefaultValue(0)]
		public int XpRequired = 0;
		[JsonIgnore]
		public VehicleTemplate DisplayVehicleReward
		{
			get
			{
				// Looks up the player vehicle table, while DisplayTransformationReward below uses
				// the transformation table even though both return VehicleTemplate.
				if(_IsPropertyDirty( _DisplayVehicleReward, DisplayVehicleReward_id )) { _DisplayVehicleReward = GetDb<GameConfig>().GetPlayerVehicleDatabaseById( DisplayVehicleReward_id ); }
				return _DisplayVehicleReward;
			}
			set
			{
				// Assigning null stores an empty id, which Write omits under key 8.
				DisplayVehicleReward_id = value != null ? value.id : string.Empty; _DisplayVehicleReward = value;
			}
		}
		private VehicleTemplate _DisplayVehicleReward;
		[JsonIgnore]
		public VehicleTemplate DisplayTransformationReward
		{
			get
			{
				if(_IsPropertyDirty( _DisplayTransformationReward, DisplayTransformationReward_id )) { _DisplayTransformationReward = GetDb<GameConfig>().GetTransformationVehicleDatabaseById( DisplayTransformationReward_id ); }
				return _DisplayTransformationReward;
			}
			set
			{
				DisplayTransformationReward_id = value != null ? value.id : string.Empty; _DisplayTransformationReward = value;
			}
		}
		private VehicleTemplate _DisplayTransformationReward;
		[JsonIgnore]
		public ChestTemplate DisplayChestReward
		{
			get
			{
				// Re-resolves from the chest table only when _IsPropertyDirty returns true for the
				// cached chest and its id.
				if(_IsPropertyDirty( _DisplayChestReward, DisplayChestReward_id )) { _DisplayChestReward = GetDb<GameConfig>().GetChestDatabaseById( DisplayChestReward_id ); }
				return _DisplayChestReward;
			}
			set
			{
				DisplayChestReward_id = value != null ? value.id : string.Empty; _DisplayChestReward = value;
			}
		}
		private ChestTemplate _DisplayChestReward;
		public string id = string.Empty;
		/// <summary>
		/// Initialised to an empty array and written only when not null, so a null set at runtime
		/// means key 4 is not sent.
		/// </summary>
		public Resource[] Rewards = new Resource[0];
		[DefaultValue(1f)]
		public float RewardScaleSoftCurrency1 = 1f;
		[DefaultValue(1f)]
		public float RewardScalePremium = 1f;
		[DefaultValue(1f)]
		public float RewardScaleXp = 1f;
		[DefaultValue("")]
		public string DisplayVehicleReward_id = string.Empty;
		[DefaultValue("")]
		public string DisplayTransformationReward_id = string.Empty;
		[DefaultValue("")]
		public string DisplayChestReward_id = string.Empty;
		[DefaultValue(1f)]
		public float RewardScaleEventCurrency1 = 1f;
		[DefaultValue(false)]
		public bool RefreshFuel = false;
		[DefaultValue(null)]
		public PlayerLevelGenericRewardTemplate DisplayCustomReward = null;
		public PlayerLevelTemplate(RakshaRoot root) : base(root) { }
		public PlayerLevelTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					Level = _input.ReadIntZ();
					break;
				case 3:
					XpRequired = _input.ReadIntZ();
					break;
				case 4:
					Rewards = (Resource[])_input.ReadObjects(typeof(Resource));
					break;
				case 5:
					RewardScaleSoftCurrency1 = _input.ReadFloat();
					break;
				case 6:
					RewardScalePremium = _input.ReadFloat();
					break;
				case 7:
					RewardScaleXp = _input.ReadFloat();
					break;
				case 8:
					DisplayVehicleReward_id = _input.ReadString();
					break;
				case 9:
					DisplayTransformationReward_id = _input.ReadString();
					break;
				case 10:
					DisplayChestReward_id = _input.ReadString();
					break;
				case 11:
					RewardScaleEventCurrency1 = _input.ReadFloat();
					break;
				case 12:
					RefreshFuel = _input.ReadBool();
					break;
				case 13:
					// Read as a single nested object, while Rewards on key 4 is an array.
					DisplayCustomReward = (PlayerLevelGenericRewardTemplate)_input.ReadObject(typeof(PlayerLevelGenericRewardTemplate));
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, id );
			_output.WriteZ( 2, Level );
			_output.WriteZ( 3, XpRequired );
			// Key order here follows the key numbers, which matches the cases in ReadKey.
			if(Rewards != null) { _output.Write( 4, Rewards ); }
			_output.Write( 5, RewardScaleSoftCurrency1 );
			_output.Write( 6, RewardScalePremium );
			_output.Write( 7, RewardScaleXp );
			if(!string.IsNullOrEmpty( DisplayVehicleReward_id )) { _output.Write( 8, DisplayVehicleReward_id ); }
			if(!string.IsNullOrEmpty( DisplayTransformationReward_id )) { _output.Write( 9, DisplayTransformationReward_id ); }
			if(!string.IsNullOrEmpty( DisplayChestReward_id )) { _output.Write( 10, DisplayChestReward_id ); }
			_output.Write( 11, RewardScaleEventCurrency1 );
			_output.Write( 12, RefreshFuel );
			// Written with the extra true argument, the same form used for the single nested
			// resource in PickupProgressionItem.
			if(DisplayCustomReward != null) { _output.Write( 13, DisplayCustomReward, true ); }
		}
	}
}
