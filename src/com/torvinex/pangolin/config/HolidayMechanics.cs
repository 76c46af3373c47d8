/*
 * Holds the rules for one holiday event and moves them to and from a keyed binary stream. The
 * rules cover the leaderboard stat, reward tiers, group size, continues, entry cost and
 * requirements, player vehicle, race zone, and the stats and resources set on joining. ReadKey
 * fills fields one key at a time and Write emits the same keys, so both must agree on key numbers
 * and encodings. Links to other config records are stored as id strings and resolved lazily
 * through GameConfig by the properties. GetVehicleUpgrades caches the upgrades that point back at
 * this record, and Read and SetRoot drop that cache.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class HolidayMechanics : RakshaItem
	{
		public string id = String.Empty;

		/// <summary>
		/// Cached ZoneTemplate for raceZone_id; filled by the raceZone getter and never serialized
		/// itself.
		/// </summary>
		private ZoneTemplate _raceZone = null;
		public StatType leaderboardStat = StatType.None;
		public HolidayRewardTier[] rewardTiers = new HolidayRewardTier[0];
		public int groupSize;
		[DefaultValue(3)]
		public int maxContinues = 3;

		[DefaultValue(null)]
		public Resource entryCost = null;
		[DefaultValue(false)]
		public bool useBoosts = false;
		/// <summary>
		/// Cache for entryRequirements; null means not yet resolved from entryRequirements_id.
		/// </summary>
		private Requirement[] _entryRequirements = null;
		public string[] entryRequirements_id = new string[0];

		private VehicleTemplate _playerVehicle = null;
		[DefaultValue("")]
		public string playerVehicle_id = String.Empty;
		public Resource[] joinSetResources = new Resource[0];

		[DefaultValue("")]
		public string raceZone_id = String.Empty;
		public StatType raceScoreStat = StatType.None;

		public StatAmount[] joinSetStats = new StatAmount[0];


		public HolidayMechanics(RakshaRoot root) : base(root)
		{
		}

		public HolidayMechanics() : base()
		{
		}

		[JsonIgnore]
		public ZoneTemplate raceZone
		{
			get
			{
				// Fetches from GameConfig only when _IsPropertyDirty returns true for the cached
				// zone and the current id; otherwise the cached object is returned as is.
				if(_IsPropertyDirty(this._raceZone, this.raceZone_id))
				{
					this._raceZone = GetDb<GameConfig>().GetZoneDatabaseById(this.raceZone_id);
				}
				return this._raceZone;
			}
			set
			{
				// The id is stored because Write serializes raceZone_id, not the object; a null
				// value sets it to String.Empty, which Write then omits.
				this.raceZone_id=(value != null ? value.id : String.Empty);
				this._raceZone = value;
			}
		}

		[JsonIgnore]
		public Requirement[] entryRequirements
		{
			get
			{
				// Resolved only while the cache is null, so after the first read a direct change
				// to entryRequirements_id is not seen unless the list is assigned through the
				// setter.
				if(this._entryRequirements == null)
				{
					this._entryRequirements = GetDb<GameConfig>().GetRequirementDatabaseList(this.entryRequirements_id);
				}
				return this._entryRequirements;
			}
			set
			{
				// Keeps entryRequirements_id, which is what Write emits under key 18, in step with
				// the assigned list.
				this.entryRequirements_id=_GetListIds<Requirement>(value, o=>o.id);
				this._entryRequirements = value;
			}
		}

		[JsonIgnore]
		public VehicleTemplate playerVehicle
		{
			get
			{
				if(_IsPropertyDirty(this._playerVehicle, this.playerVehicle_id))
				{
					this._playerVehicle = GetDb<GameConfig>().GetPlayerVehicleDatabaseById(this.playerVehicle_id);
				}
				return this._playerVehicle;
			}
			set
			{
				this.playerVehicle_id=(value != null ? value.id : String.Empty);
				this._playerVehicle = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			// Keys with no case, such as 9 or 11 to 15, go to _input.Skip() and leave every field
			// unchanged.
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.leaderboardStat = (StatType)_input.ReadUint();
				break;
			}
			case 3 : {
				this.rewardTiers = (HolidayRewardTier[])_input.ReadObjects(typeof(HolidayRewardTier));
				break;
			}
			case 4 : {
				// groupSize and maxContinues use the Z integer read, matching the WriteZ calls for
				// keys 4 and 16; the read and write side of a key must change together.
				this.groupSize = _input.ReadIntZ();
				break;
			}
			case 5 : {
				this.entryCost = (Resource)_input.ReadObject(typeof(Resource));
				break;
			}
			case 6 : {
				this.joinSetResources = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			}
			case 7 : {
				this.raceZone_id = _input.ReadString();
				break;
			}
			case 8 : {
				this.raceScoreStat = (StatType)_input.ReadUint();
				break;
			}
			case 10 : {
				this.joinSetStats = (StatAmount[])_input.ReadObjects(typeof(StatAmount));
				break;
			}
			case 16 : {
				this.maxContinues = _input.ReadIntZ();
				break;
			}
			case 17 : {
				this.useBoosts = _input.ReadBool();
				break;
			}
			case 18 : {
				this.entryRequirements_id = _input.ReadStrings();
				break;
			}
			case 19 : {
				this.playerVehicle_id = _input.ReadString();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, id);
			_output.Write(2, (uint)this.leaderboardStat);
			// Null arrays and empty ids are not written, so a record read back keeps whatever the
			// field already held, the initializer on a new instance.
			if(this.rewardTiers != null) {
				_output.Write(3, this.rewardTiers);
			}
			_output.WriteZ(4, this.groupSize);
			if(this.entryCost != null) {
				_output.Write(5, this.entryCost, true);
			}
			if(this.joinSetResources != null) {
				_output.Write(6, this.joinSetResources);
			}
			if(!String.IsNullOrEmpty(raceZone_id)) {
				_output.Write(7, this.raceZone_id);
			}
			_output.Write(8, (uint)this.raceScoreStat);
			if(this.joinSetStats != null) {
				_output.Write(10, this.joinSetStats);
			}
			_output.WriteZ(16, this.maxContinues);
			_output.Write(17, this.useBoosts);
			_output.Write(18, this.entryRequirements_id);
			if(!String.IsNullOrEmpty(playerVehicle_id)) {
				_output.Write(19, this.playerVehicle_id);
			}
		}

		public override void Read(ProtoInput input) {
			// Clears the cached upgrade list before base.Read refills id, so the next
			// GetVehicleUpgrades call filters against the new id.
			vehicleUpgrades = null;
			base.Read(input);
		}
	
		public override RakshaItem SetRoot(RakshaRoot root) {
			// The upgrade list comes from the root's GameConfig, so moving to another root must
			// drop it as well.
			vehicleUpgrades = null;
			return base.SetRoot(root);
		}
	
		public HolidayVehicleUpgrade[] GetVehicleUpgrades() {
			if (vehicleUpgrades == null) {
				var config = this.Root.GetDb<GameConfig>();
				// Ordinal, case-sensitive match of each upgrade's holidayMechanics_id against
				// this.id: with id "x", an upgrade naming "X" is not kept. The result stays cached
				// until Read or SetRoot, so a direct change to id does not refresh it.
				vehicleUpgrades = config.holidayVehicleUpgrades.FindAll(u => string.Equals(u.holidayMechanics_id, this.id, StringComparison.Ordinal));
			}
			return vehicleUpgrades;
		}
		
		private HolidayVehicleUpgrade[] vehicleUpgrades;
	}
}
