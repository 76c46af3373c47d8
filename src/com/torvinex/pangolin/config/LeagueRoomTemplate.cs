/*
 * Describes one league room: its tier, display texts and art names, the entries it holds, a boss
 * with a score to beat, portrait and vehicle, rewards, rival level, the zones it uses and a city
 * path value. The boss vehicle and zones are kept as ids and resolved lazily through GameConfig,
 * the vehicle from the league boss table rather than the player vehicle table. ReadKey and Write
 * share keys 1 to 21 in the same order. Strings are written only when non-empty and object arrays
 * only when non-null, so a record read back keeps its current values for anything left out.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class LeagueRoomTemplate : RakshaItem
	{
		public string id = String.Empty;

		[DefaultValue(0)]
		public int Tier = 0;
		[DefaultValue("")]
		public string Name = String.Empty;
		/// <summary>
		/// Entries and Rewards are nested records, written inline as object arrays under keys 4 and
		/// 13.
		/// </summary>
		public LeagueRoomEntryTemplate[] Entries = new LeagueRoomEntryTemplate[0];
		[DefaultValue(0L)]
		public long BossScoreToBeat = 0L;
		[DefaultValue("")]
		public string BossName = String.Empty;
		[DefaultValue("")]
		public string BossPortrait = String.Empty;
		private VehicleTemplate _BossVehicle = null;
		[DefaultValue("")]
		public string BossVehicle_id = String.Empty;
		[DefaultValue("")]
		public string Description = String.Empty;
		[DefaultValue("")]
		public string Subtitle = String.Empty;
		[DefaultValue("")]
		public string BackgroundSprite = String.Empty;
		[DefaultValue("")]
		public string Complete = String.Empty;
		public Resource[] Rewards = new Resource[0];
		[DefaultValue(0)]
		public int RivalLevel = 0;
		/// <summary>
		/// Cache for Zones; null means not yet resolved from Zones_id.
		/// </summary>
		private ZoneTemplate[] _Zones = null;
		public string[] Zones_id = new string[0];
		[DefaultValue(0)]
		public int CityPath = 0;
		[DefaultValue("")]
		public string GangIcon = String.Empty;
		[DefaultValue("")]
		public string WheelIcon = String.Empty;
		[DefaultValue("")]
		public string LeaderboardSprite = String.Empty;
		[DefaultValue("")]
		public string BossMiniPortrait = String.Empty;
		[DefaultValue("")]
		public string BossPortrait_Half = String.Empty;


		public LeagueRoomTemplate(RakshaRoot root) : base(root)
		{
		}

		public LeagueRoomTemplate() : base()
		{
		}

		[JsonIgnore]
		public VehicleTemplate BossVehicle
		{
			get
			{
				if(_IsPropertyDirty(this._BossVehicle, this.BossVehicle_id))
				{
					// Resolved from the league boss vehicle table, so BossVehicle_id is looked up
					// there rather than among player vehicles.
					this._BossVehicle = GetDb<GameConfig>().GetLeagueBossVehicleDatabaseById(this.BossVehicle_id);
				}
				return this._BossVehicle;
			}
			set
			{
				this.BossVehicle_id=(value != null ? value.id : String.Empty);
				this._BossVehicle = value;
			}
		}

		[JsonIgnore]
		public ZoneTemplate[] Zones
		{
			get
			{
				// Filled once while null; a later direct change to Zones_id is not reflected until
				// Zones is assigned through the setter.
				if(this._Zones == null)
				{
					this._Zones = GetDb<GameConfig>().GetZoneDatabaseList(this.Zones_id);
				}
				return this._Zones;
			}
			set
			{
				this.Zones_id=_GetListIds<ZoneTemplate>(value, o=>o.id);
				this._Zones = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.Tier = _input.ReadIntZ();
				break;
			}
			case 3 : {
				this.Name = _input.ReadString();
				break;
			}
			case 4 : {
				this.Entries = (LeagueRoomEntryTemplate[])_input.ReadObjects(typeof(LeagueRoomEntryTemplate));
				break;
			}
			case 5 : {
				// A long read with ReadLongZ and written with WriteZ under key 5; the two
				// encodings have to stay matched.
				this.BossScoreToBeat = _input.ReadLongZ();
				break;
			}
			case 6 : {
				this.BossName = _input.ReadString();
				break;
			}
			case 7 : {
				this.BossPortrait = _input.ReadString();
				break;
			}
			case 8 : {
				this.BossVehicle_id = _input.ReadString();
				break;
			}
			case 9 : {
				this.Description = _input.ReadString();
				break;
			}
			case 10 : {
				this.Subtitle = _input.ReadString();
				break;
			}
			case 11 : {
				this.BackgroundSprite = _input.ReadString();
				break;
			}
			case 12 : {
				this.Complete = _input.ReadString();
				break;
			}
			case 13 : {
				this.Rewards = (Resource[])_input.ReadObjects(typeof(Resource));
				break;
			}
			case 14 : {
				this.RivalLevel = _input.ReadIntZ();
				break;
			}
			case 15 : {
				this.Zones_id = _input.ReadStrings();
				break;
			}
			case 16 : {
				// CityPath uses the plain ReadInt and Write, while Tier and RivalLevel use the Z
				// variants; each key keeps its own encoding on both sides.
				this.CityPath = _input.ReadInt();
				break;
			}
			case 17 : {
				this.GangIcon = _input.ReadString();
				break;
			}
			case 18 : {
				this.WheelIcon = _input.ReadString();
				break;
			}
			case 19 : {
				this.LeaderboardSprite = _input.ReadString();
				break;
			}
			case 20 : {
				this.BossMiniPortrait = _input.ReadString();
				break;
			}
			case 21 : {
				this.BossPortrait_Half = _input.ReadString();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			// id is written even when empty, while the strings below are skipped when empty.
			_output.Write(1, id);
			_output.WriteZ(2, this.Tier);
			if(!String.IsNullOrEmpty(Name)) {
				_output.Write(3, this.Name);
			}
			if(this.Entries != null) {
				_output.Write(4, this.Entries);
			}
			_output.WriteZ(5, this.BossScoreToBeat);
			if(!String.IsNullOrEmpty(BossName)) {
				_output.Write(6, this.BossName);
			}
			if(!String.IsNullOrEmpty(BossPortrait)) {
				_output.Write(7, this.BossPortrait);
			}
			if(!String.IsNullOrEmpty(BossVehicle_id)) {
				_output.Write(8, this.BossVehicle_id);
			}
			if(!String.IsNullOrEmpty(Description)) {
				_output.Write(9, this.Description);
			}
			if(!String.IsNullOrEmpty(Subtitle)) {
				_output.Write(10, this.Subtitle);
			}
			if(!String.IsNullOrEmpty(BackgroundSprite)) {
				_output.Write(11, this.BackgroundSprite);
			}
			if(!String.IsNullOrEmpty(Complete)) {
				_output.Write(12, this.Complete);
			}
			if(this.Rewards != null) {
				_output.Write(13, this.Rewards);
			}
			_output.WriteZ(14, this.RivalLevel);
			// Zones_id is written without a null check, unlike the object arrays above it.
			_output.Write(15, this.Zones_id);
			_output.Write(16, this.CityPath);
			if(!String.IsNullOrEmpty(GangIcon)) {
				_output.Write(17, this.GangIcon);
			}
			if(!String.IsNullOrEmpty(WheelIcon)) {
				_output.Write(18, this.WheelIcon);
			}
			if(!String.IsNullOrEmpty(LeaderboardSprite)) {
				_output.Write(19, this.LeaderboardSprite);
			}
			if(!String.IsNullOrEmpty(BossMiniPortrait)) {
				_output.Write(20, this.BossMiniPortrait);
			}
			if(!String.IsNullOrEmpty(BossPortrait_Half)) {
				_output.Write(21, this.BossPortrait_Half);
			}
		}
	}
}
