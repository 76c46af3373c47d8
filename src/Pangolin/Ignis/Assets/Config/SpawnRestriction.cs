using System.Linq;

using JsonFx.Json;
using raksha;
using System.ComponentModel;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// A restriction on who can be spawned into the game.
	/// </summary>
	public class SpawnRestriction : RakshaItem
	{
		/// <summary>
		/// The upgrade type for player upgrade restriction.
		/// </summary>
		[DefaultValue(UpgradeType.None)]
		public UpgradeType playerUpgradeType = UpgradeType.None;

		/// <summary>
		/// The upgrade level for player upgrade restriction.
		/// </summary>
		[DefaultValue(0)]
		public int playerUpgradeLevel = 0;


		/// <summary>
		/// The upgrade type for player vehicle upgrade restriction.
		/// </summary>
		[DefaultValue(UpgradeType.None)]
		public UpgradeType playerVehicleUpgradeType = UpgradeType.None;
		
		/// <summary>
		/// The upgrade level for player vehicle upgrade restriction.
		/// </summary>
		[DefaultValue(0)]
		public int playerVehicleUpgradeLevel = 0;

		/// <summary>
		/// The vehicle level for player vehicle level restriction.
		/// </summary>
		[DefaultValue(0)]
		public int playerVehicleLevel = 0;


		/// <summary>
		/// The player level for player level restriction.
		/// </summary>
		[DefaultValue(0)]
		public int playerLevel = 0;


		/// <summary>
		/// If true the player must have player upgrades unlocked.
		/// </summary>
		[DefaultValue(false)]
		public bool playerUpgradeUnlocked = false;
		
		/// <summary>
		/// If true the player must have vehicle player upgrades unlocked.
		/// </summary>
		[DefaultValue(false)]
		public bool playerVehicleUpgradeUnlocked = false;

		/// <summary>
		/// If greater than 0 the player must have at least amount of drones unlocked 
		/// </summary>
		[DefaultValue(0)]
		public int dronesUnlocked = 0;
		
		/// <summary>
		/// The type of the stat restriction.
		/// </summary>
		[DefaultValue(StatType.None)]
		public StatType statType = StatType.None;

		/// <summary>
		/// If greater than 0 the player must have at least amount of transformations available.
		/// </summary>
		[DefaultValue(0)]
		public int transformationsUnlocked = 0;
		
		/// <summary>
		/// The value of the stat restriction to match
		/// </summary>
		[DefaultValue(0L)]
		public long statAmount = 0L;
		
		/// <summary>
		/// If set the player must be actively competing in the given event for it to be spawned.
		/// </summary>
		[DefaultValue("")]
		public string activeEvent_id = string.Empty;

		private EventTemplate _activeEvent;
		
		/// <summary>
		/// If bigger than 0 only a limited amount of must vehicles with given config can be spawned.
		/// </summary>
		[DefaultValue(0L)]
		public long maxActiveVehicle = 0L;
		
		/// <summary>
		/// If set the player can only be spawned if there are less vehicles with given config active.
		/// </summary>
		[DefaultValue("")]
		public string maxActiveVehicleTemplate_id = string.Empty;

		private VehicleTemplate _maxActiveVehicleTemplate;

		/// <summary>
		/// If not empty the player must have at least one of the given missions active to be able to spawn.
		/// </summary>
		public string[] activeMissions_id = new string[0];

		private MissionTemplate[] _activeMissions;

		/// <summary>
		/// Indicates that the player must have at least one event mission active to include vehicle in the game.
		/// </summary>
		[DefaultValue(false)]
		public bool anyEventMission = false;

		/// <summary>
		/// If set the player must have the player buff with the given id active to be able to include this vehicle in the game.
		/// </summary>
		[DefaultValue("")]
		public string activePlayerBuff_id = string.Empty;

		private PlayerBuffTemplate _activePlayerBuff;

		/// <summary>
		/// If set the player must have the player buff with the given tag active to be able to include this vehicle in the game.
		/// </summary>
		[DefaultValue("")]
		public string activePlayerBuffTag_id = string.Empty;

		private Tag _activePlayerBuffTag;
		
		public SpawnRestriction(RakshaRoot root) : base(root) { }
		public SpawnRestriction() { }
		
		/// <summary>
		/// If set the player must be actively competing in the given event for it to be spawned.
		/// </summary>
		[JsonIgnore]
		public EventTemplate activeEvent {
			get {
				if(this._IsPropertyDirty(this._activeEvent, this.activeEvent_id))
					this._activeEvent = this.GetDb<GameConfig>().GetEventDatabaseById(this.activeEvent_id);
				return this._activeEvent;
			}
			set {
				this.activeEvent_id = value != null ? value.id : string.Empty;
				this._activeEvent = value;
			}
		}
		
		/// <summary>
		/// If bigger than 0 only a limited amount of must vehicles with given config can be spawned.
		/// </summary>
		[JsonIgnore]
		public VehicleTemplate maxActiveVehicleTemplate {
			get {
				if(this._IsPropertyDirty(this._maxActiveVehicleTemplate, this.maxActiveVehicleTemplate_id))
					this._maxActiveVehicleTemplate = this.GetDb<GameConfig>().GetNpcVehicleDatabaseById(this.maxActiveVehicleTemplate_id);
				return this._maxActiveVehicleTemplate;
			}
			set {
				this.maxActiveVehicleTemplate_id = value != null ? value.id : string.Empty;
				this._maxActiveVehicleTemplate = value;
			}
		}

		/// <summary>
		/// If not empty the player must have at least one of the given missions active to be able to spawn.
		/// </summary>
		[JsonIgnore]
		public MissionTemplate[] activeMissions {
			get {
				if(this._activeMissions == null) {
					this._activeMissions = this.GetDb<GameConfig>().GetMissionDatabaseList(this.activeMissions_id);
				}
				return this._activeMissions;
			}
			set {
				this.activeMissions_id = this._GetListIds(value, o => o.id);
				this._activeMissions = value;
			}
		}

		/// <summary>
		/// If set the player must have the player buff with the given id active to be able to include this vehicle in the game.
		/// </summary>
		[JsonIgnore]
		public PlayerBuffTemplate activePlayerBuff {
			get {
				if(this._IsPropertyDirty(this._activePlayerBuff, this.activePlayerBuff_id))
					this._activePlayerBuff = this.GetDb<GameConfig>().GetPlayerBuffTemplateById(this.activePlayerBuff_id);
				return this._activePlayerBuff;
			}
			set {
				this.activePlayerBuff_id = value != null ? value.Id : string.Empty;
				this._activePlayerBuff = value;
			}
		}

		/// <summary>
		/// If set the player must have the player buff with the given tag active to be able to include this vehicle in the game.
		/// </summary>
		[JsonIgnore]
		public Tag activePlayerBuffTag {
			get {
				if(this._IsPropertyDirty(this._activePlayerBuffTag, this.activePlayerBuffTag_id))
					this._activePlayerBuffTag = this.GetDb<GameConfig>().GetTagById(this.activePlayerBuffTag_id);
				return this._activePlayerBuffTag;
			}
			set {
				this.activePlayerBuffTag_id = value != null ? value.id : string.Empty;
				this._activePlayerBuffTag = value;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.playerUpgradeType = (UpgradeType)_input.ReadUint();
				break;
			case 2:
				this.playerUpgradeLevel = _input.ReadInt();
				break;
			case 3:
				this.playerVehicleUpgradeType = (UpgradeType)_input.ReadUint();
				break;
			case 4:
				this.playerVehicleUpgradeLevel = _input.ReadInt();
				break;
			case 5:
				this.playerVehicleLevel = _input.ReadInt();
				break;
			case 6:
				this.playerLevel = _input.ReadInt();
				break;
			case 8:
				this.playerUpgradeUnlocked = _input.ReadBool();
				break;
			case 9:
				this.playerVehicleUpgradeUnlocked = _input.ReadBool();
				break;
			case 10:
				this.dronesUnlocked = _input.ReadInt();
				break;
			case 11:
				this.statType = (StatType)_input.ReadUint();
				break;
			case 13:
				this.transformationsUnlocked = _input.ReadInt();
				break;
			case 14:
				this.statAmount = _input.ReadLong();
				break;
			case 15:
				this.activeEvent_id = _input.ReadString();
				break;
			case 17:
				this.maxActiveVehicle = _input.ReadLong();
				break;
			case 18:
				this.maxActiveVehicleTemplate_id = _input.ReadString();
				break;
			case 19:
				this.activeMissions_id = _input.ReadStrings();
				break;
			case 20:
				this.anyEventMission = _input.ReadBool();
				break;
			case 21:
				this.activePlayerBuff_id = _input.ReadString();
				break;
			case 22:
				this.activePlayerBuffTag_id = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(this.playerUpgradeType != UpgradeType.None) {
				_output.Write(1, (uint)this.playerUpgradeType);
			}
			_output.Write(2, this.playerUpgradeLevel);
			if(this.playerVehicleUpgradeType != UpgradeType.None) {
				_output.Write(3, (uint)this.playerVehicleUpgradeType);
			}
			_output.Write(4, this.playerVehicleUpgradeLevel);
			_output.Write(5, this.playerVehicleLevel);
			_output.Write(6, this.playerLevel);
			_output.Write(8, this.playerUpgradeUnlocked);
			_output.Write(9, this.playerVehicleUpgradeUnlocked);
			_output.Write(10, this.dronesUnlocked);
			if(this.statType != StatType.None) {
				_output.Write(11, (uint)this.statType);
			}
			_output.Write(13, this.transformationsUnlocked);
			_output.Write(14, this.statAmount);
			if(!string.IsNullOrEmpty(this.activeEvent_id)) {
				_output.Write(15, this.activeEvent_id);
			}
			_output.Write(17, this.maxActiveVehicle);
			if(!string.IsNullOrEmpty(this.maxActiveVehicleTemplate_id)) {
				_output.Write(18, this.maxActiveVehicleTemplate_id);
			}
			_output.Write(19, this.activeMissions_id);
			_output.Write(20, this.anyEventMission);
			if(!string.IsNullOrEmpty(this.activePlayerBuff_id)) {
				_output.Write(21, this.activePlayerBuff_id);
			}
			if(!string.IsNullOrEmpty(this.activePlayerBuffTag_id)) {
				_output.Write(22, this.activePlayerBuffTag_id);
			}
		}
	}
}
