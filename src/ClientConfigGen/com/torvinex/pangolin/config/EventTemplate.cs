using System;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// Event configuration item. The *_id fields and plain values are the stored form, written and
	/// read by key number in Write and ReadKey. The Translation and array properties are cached
	/// lookups resolved through GetDb from those ids.
	/// </summary>
	public class EventTemplate : RakshaItem
	{
		// ID of the event.
		public string id = string.Empty;

		// Name of the event.	
		private com.torvinex.sharedlang.Translation _Name;

		/// <summary>
		/// DefaultValue only describes the default and does not assign it; the field initializer
		/// does. Values that Write omits come back from these initializers, so the two should
		/// agree.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		public string Name_id = string.Empty;

		// Description of the event.	
		private com.torvinex.sharedlang.Translation _Desc;

		[System.ComponentModel.DefaultValue("")]
		public string Desc_id = string.Empty;

		// The missions type for the event (can they be done as a sequence or as set, in any order?)
		[System.ComponentModel.DefaultValue(EventMissionType.Sequence)]
		public EventMissionType MissionType = EventMissionType.Sequence;

		// The time the event should start appearing in the main feed.	
		[System.ComponentModel.DefaultValue(0L)]
		public long ShowDateMsecs;

		// The time that the current state/mission countdown/TNT meter would have started.
		[System.ComponentModel.DefaultValue(0L)]
		public long StartDateMsecs;

		// The time the current state/mission countdown/TNT meter would have ended.
		[System.ComponentModel.DefaultValue(0L)]
		public long EndDateMsecs;

		// The time the event should cease to be active from players view.
		[System.ComponentModel.DefaultValue(0L)]
		public long HideDateMsecs;

		// The missions that make up the event.
		public string[] EventMissions_id = new string[0];

		public RewardWeightingOverride[] RewardWeightingOverrides = new RewardWeightingOverride[0];

		// Image for event
		[System.ComponentModel.DefaultValue("")]
		public string Image = string.Empty;

		// Is the event currently switched on (in a server administration sense)?
		[System.ComponentModel.DefaultValue(false)]
		public bool Enabled;

		// The minimum player level requirement before the player sees this event
		[System.ComponentModel.DefaultValue(0)]
		public int MinPlayerLevel;

		// Character Resource
		[System.ComponentModel.DefaultValue("")]
		public string CharacterSprite = string.Empty;

		// Character Background Resource
		[System.ComponentModel.DefaultValue("")]
		public string CharacterBgSprite = string.Empty;

		// Vehicle Resource
		[System.ComponentModel.DefaultValue("")]
		public string VehicleSprite = string.Empty;

		// Must the event be started when the user is online?
		[System.ComponentModel.DefaultValue(true)]
		public bool MustGoOnlineToStart = true;

		// The stamp image to use when the mission part of the event is completed.
		[System.ComponentModel.DefaultValue("")]
		public string MissionStampSprite = string.Empty;

		// Text to display when all the mission part of the event are completed before the entire event is completed.
		private com.torvinex.sharedlang.Translation _AllMissionsCompleted;

		[System.ComponentModel.DefaultValue("")]
		public string AllMissionsCompleted_id = string.Empty;

		// Text to display when the event has ended.
		private com.torvinex.sharedlang.Translation _EventEnded;

		[System.ComponentModel.DefaultValue("")]
		public string EventEnded_id = string.Empty;

		// Onboarding flow when story is accessed for the first time.
		[System.ComponentModel.DefaultValue((OnboardingFlowTemplate)null)]
		public OnboardingFlowTemplate IntroFlow;

		// Onboarding flow when story is about to end.
		[System.ComponentModel.DefaultValue((OnboardingFlowTemplate)null)]
		public OnboardingFlowTemplate OutroFlow;

		//name of the currency that pickups will give. general pickup currency
		[System.ComponentModel.DefaultValue("")]
		public string PickupCurrency_General = string.Empty;
		
		//name of the currency that pickups will give
		[System.ComponentModel.DefaultValue("")]
		public string PickupCurrency1 = string.Empty;
		
		//name of the currency that pickups will give
		[System.ComponentModel.DefaultValue("")]
		public string PickupCurrency2 = string.Empty;
		
		//name of the currency that pickups will give
		[System.ComponentModel.DefaultValue("")]
		public string PickupCurrency3 = string.Empty;

		// prefab of the event vehicle
		[System.ComponentModel.DefaultValue("")]
		public string EventVehiclePrefab = string.Empty;

		// prefab of the event big vehicle
		[System.ComponentModel.DefaultValue("")]
		public string EventBigVehiclePrefab = string.Empty;

		// texture of the event vehicle
		[System.ComponentModel.DefaultValue("")]
		public string CarTexture = string.Empty;

		// colour of the car
		[System.ComponentModel.DefaultValue("")]
		public string Colour1 = string.Empty;

		// colour of the car
		[System.ComponentModel.DefaultValue("")]
		public string Colour2 = string.Empty;
		
		// colour of the car
		[System.ComponentModel.DefaultValue("")]
		public string Colour3 = string.Empty;

		// Image for the decal
		[System.ComponentModel.DefaultValue("")]
		public string DecalSprite = string.Empty;

		// Decal tint
		[System.ComponentModel.DefaultValue("")]
		public string DecalTint = string.Empty;

		// id of event this one is cloned from
		[System.ComponentModel.DefaultValue("")]
		public string ClonedFromEventId = string.Empty;

		// ids of events clone by this one
		public string[] ClonedByEventIds = new string[0];

		// Requirements the player must meet before the event is considered.
		public Requirement[] requirements = new Requirement[0];

		// Local Notifications for the event.
		public string[] startNotifications_id = new string[0];

		// Local Notification Timings.
		public long[] startNotificationTimesMsecs = new long[0];

		public EventTemplate(RakshaRoot root) : base(root) {}
		public EventTemplate() { }

		// If Name_id is invalid, will modifying this will make it invalid.
		[JsonFx.Json.JsonIgnore]
		public com.torvinex.sharedlang.Translation Name {
			// JsonIgnore keeps this out of JSON, so only Name_id is carried there.
			get {
				// If the property is dirty, then fetch the database item unless its null or
				// the ID was set to invalid and the database references it anyway.				
				if (_IsPropertyDirty(this._Name, this.Name_id)) {
					// The lookup runs only when _IsPropertyDirty reports it. Otherwise the cached
					// translation is returned without consulting LangConfig.
					this._Name = this.GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(this.Name_id);
				}

				return this._Name;
			}
			set { 
				// Set the id to the invalid one first.
				this.Name_id = (value != null) ? value.id : string.Empty; 
				this._Name = value;
			}
		}

		// If Desc_id is invalid, will modifying this will make it invalid.
		[JsonFx.Json.JsonIgnore]
		public com.torvinex.sharedlang.Translation Desc {
			get {
				// If the property is dirty, then fetch the database item unless its null or
				// the ID was set to invalid and the database references it anyway.				
				if (_IsPropertyDirty(this._Desc, this.Desc_id)) {
					this._Desc = this.GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(this.Desc_id);
				}

				return this._Desc;
			}
			set { 
				// Set the id to the invalid one first.
				this.Desc_id = (value != null) ? value.id : string.Empty; 
				this._Desc = value;
			}
		}

		public System.DateTime ShowDate {
			get {
				// Msecs values count milliseconds from RakshaConstants.Epoch. A value of 0 gives
				// Epoch itself, and 86,400,000 gives one day after it.
				return RakshaConstants.Epoch.AddMilliseconds(ShowDateMsecs);
			}
			set {
				// The cast truncates fractions of a millisecond toward zero, so 1.9 ms is stored
				// as 1. A date before Epoch stores a negative value.
				this.ShowDateMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds;
			}
		}

		/// <summary>
		/// Uses the same Epoch-based millisecond conversion and truncation as ShowDate; the same
		/// holds for EndDate and HideDate.
		/// </summary>
		public System.DateTime StartDate {
			get {
				return RakshaConstants.Epoch.AddMilliseconds(StartDateMsecs);
			}
			set {
				this.StartDateMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds;
			}
		}

		public System.DateTime EndDate {
			get {
				return RakshaConstants.Epoch.AddMilliseconds(EndDateMsecs);
			}
			set {
				this.EndDateMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds;
			}
		}

		public System.DateTime HideDate {
			get {
				return RakshaConstants.Epoch.AddMilliseconds(HideDateMsecs);
			}
			set {
				this.HideDateMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds;
			}
		}

		private MissionTemplate[] _EventMissions;

		/// <summary>
		/// The missions that make up the event. If EventMissions_id is invalid, modifying this will make it invalid.
		/// </summary>
		[JsonFx.Json.JsonIgnore]
		public MissionTemplate[] EventMissions {
			get {
				// The array is fetched once and then cached. Later direct changes to
				// EventMissions_id do not alter what is returned while the cache is non-null. If
				// the lookup yields null, it is repeated on every get.
				if (_EventMissions == null) {
					_EventMissions = this.GetDb<GameConfig>().GetMissionDatabaseList(this.EventMissions_id);
				}

				return _EventMissions;
			}
			set { 
				// Set the id to the invalid one first.
				if (value != null) {
					// Ids are taken from each mission's id in array order, so the stored order
					// matches the assigned array.
					EventMissions_id = _GetListIds<MissionTemplate>(value, (o) => { return o.id; });
				} else {
					// A null value leaves an empty id list and a null cache. Write still emits key
					// 10 with no entries, and the next get looks up the empty list.
					EventMissions_id = new string[0];
				}

				_EventMissions = value;
			}
		}

		// If AllMissionsCompleted_id is invalid, will modifying this will make it invalid.
		[JsonFx.Json.JsonIgnore]
		public com.torvinex.sharedlang.Translation AllMissionsCompleted {
			get {
				// If the property is dirty, then fetch the database item unless its null or
				// the ID was set to invalid and the database references it anyway.				
				if (_IsPropertyDirty(this._AllMissionsCompleted, this.AllMissionsCompleted_id)) {
					// Same dirty-check rule as Name: LangConfig is consulted only when
					// _IsPropertyDirty reports it.
					this._AllMissionsCompleted = this.GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(this.AllMissionsCompleted_id);
				}

				return this._AllMissionsCompleted;
			}
			set { 
				// Set the id to the invalid one first.
				this.AllMissionsCompleted_id = (value != null) ? value.id : string.Empty; 
				this._AllMissionsCompleted = value;
			}
		}

		// If EventEnded_id is invalid, will modifying this will make it invalid.
		[JsonFx.Json.JsonIgnore]
		public com.torvinex.sharedlang.Translation EventEnded {
			get {
				// If the property is dirty, then fetch the database item unless its null or
				// the ID was set to invalid and the database references it anyway.				
				if (_IsPropertyDirty(this._EventEnded, this.EventEnded_id)) {
					this._EventEnded = this.GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(this.EventEnded_id);
				}

				return this._EventEnded;
			}
			set { 
				// Set the id to the invalid one first.
				this.EventEnded_id = (value != null) ? value.id : string.Empty; 
				this._EventEnded = value;
			}
		}

		private LocalNotificationPayloadTemplate[] _startNotifications;

		/// <summary>
		/// Local Notifications for the event. If startNotifications_id is invalid, modifying this will make it invalid.
		/// </summary>
		[JsonFx.Json.JsonIgnore]
		public LocalNotificationPayloadTemplate[] startNotifications {
			get {
				if (_startNotifications == null) {
					// Same caching rule as EventMissions: a filled cache hides later direct edits
					// to startNotifications_id.
					_startNotifications = this.GetDb<GameConfig>().GetLocalNotificationPayloadsList(this.startNotifications_id);
				}

				return _startNotifications;
			}
			set { 
				// Set the id to the invalid one first.
				if (value != null) {
					startNotifications_id = _GetListIds<LocalNotificationPayloadTemplate>(value, (o) => { return o.id; });
				} else {
					startNotifications_id = new string[0];
				}

				_startNotifications = value;
			}
		}

		/// <summary>
		/// Fields start from their initializers, so any key absent from the input keeps that
		/// initializer value.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: Name_id = _input.ReadString(); break;
				case 3: Desc_id = _input.ReadString(); break;
				case 4: ShowDateMsecs = _input.ReadLong(); break;
				case 5: StartDateMsecs = _input.ReadLong(); break;
				case 6: EndDateMsecs = _input.ReadLong(); break;
				case 7: HideDateMsecs = _input.ReadLong(); break;
				case 9: MissionType = (EventMissionType)_input.ReadUint(); break;
				case 10: EventMissions_id = _input.ReadStrings(); break;
				case 11: RewardWeightingOverrides = ((RewardWeightingOverride[])_input.ReadObjects(typeof(RewardWeightingOverride))); break;
				case 12: Image = _input.ReadString(); break;
				case 13: Enabled = _input.ReadBool(); break;
				case 14: MinPlayerLevel = _input.ReadInt(); break;
				case 15: CharacterSprite = _input.ReadString(); break;
				case 16: CharacterBgSprite = _input.ReadString(); break;
				case 17: VehicleSprite = _input.ReadString(); break;
				case 18: MustGoOnlineToStart = _input.ReadBool(); break;
				case 19: MissionStampSprite = _input.ReadString(); break;
				case 20: AllMissionsCompleted_id = _input.ReadString(); break;
				case 21: EventEnded_id = _input.ReadString(); break;
				case 22: IntroFlow = (OnboardingFlowTemplate)_input.ReadObject(typeof(OnboardingFlowTemplate)); break;
               case 23: OutroFlow = (OnboardingFlowTemplate)_input.ReadObject(typeof(OnboardingFlowTemplate)); break;
				case 24: PickupCurrency_General = _input.ReadString(); break;
				case 25: PickupCurrency1 = _input.ReadString(); break;
				case 26: PickupCurrency2 = _input.ReadString(); break;
				case 27: PickupCurrency3 = _input.ReadString(); break;
				case 28: EventVehiclePrefab = _input.ReadString(); break;
				case 29: EventBigVehiclePrefab = _input.ReadString(); break;
				case 30: CarTexture = _input.ReadString(); break;
				case 31: Colour1 = _input.ReadString(); break;
				case 32: Colour2 = _input.ReadString(); break;
				case 33: Colour3 = _input.ReadString(); break;
				case 34: DecalSprite = _input.ReadString(); break;
				case 35: DecalTint = _input.ReadString(); break;
				case 36: ClonedFromEventId = _input.ReadString(); break;
				case 37: ClonedByEventIds = _input.ReadStrings(); break;
				// Requirement entries are built through Requirement.ReadAndCreate rather than by
				// type alone, as key 11 is.
				case 38: requirements = ((Requirement[])_input.ReadObjects(typeof(com.torvinex.pangolin.config.Requirement), com.torvinex.pangolin.config.Requirement.ReadAndCreate)); break;
				case 39: startNotifications_id = _input.ReadStrings(); break;
				case 40: startNotificationTimesMsecs = _input.ReadLongs(); break;
				// Unknown keys, including 8 which no case handles, are skipped so input with extra
				// keys still loads. Each key number must stay paired with the same field here and
				// in Write.
				default: _input.Skip(); break;
			}
		}

		/// <summary>
		/// Each key written here must match its case in ReadKey. Optional strings are dropped when
		/// null or empty, so both read back as string.Empty from the initializers.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			// The id is written even when empty.
			_output.Write(1, this.id);
			if (!string.IsNullOrEmpty(this.Name_id)) { _output.Write(2, this.Name_id); }
			if (!string.IsNullOrEmpty(this.Desc_id)) { _output.Write(3, this.Desc_id); }
			_output.Write(4, this.ShowDateMsecs);
			_output.Write(5, this.StartDateMsecs);
			_output.Write(6, this.EndDateMsecs);
			_output.Write(7, this.HideDateMsecs); 
			// Sequence is omitted because ReadKey leaves MissionType at its initializer when key 9
			// is absent. Changing the initializer would turn stored Sequence events into the new
			// value on read.
			if (this.MissionType != EventMissionType.Sequence) { _output.Write(9, (uint)this.MissionType); }
			_output.Write(10, this.EventMissions_id);
			// When null, key 11 is not written and the reader keeps the empty-array initializer,
			// so null reads back as an empty array.
			if (this.RewardWeightingOverrides != null) { _output.Write(11, this.RewardWeightingOverrides); }
			if (!string.IsNullOrEmpty(this.Image)) { _output.Write(12, this.Image); }
			// Enabled and MinPlayerLevel are written even at false and 0.
			_output.Write(13, this.Enabled);
			_output.Write(14, this.MinPlayerLevel);
			if (!string.IsNullOrEmpty(this.CharacterSprite)) { _output.Write(15, this.CharacterSprite); }
			if (!string.IsNullOrEmpty(this.CharacterBgSprite)) { _output.Write(16, this.CharacterBgSprite); }
			if (!string.IsNullOrEmpty(this.VehicleSprite)) { _output.Write(17, this.VehicleSprite); }
			// Written unconditionally. The initializer is true, so if a false value were omitted
			// it would read back as true.
			_output.Write(18, this.MustGoOnlineToStart);
			if (!string.IsNullOrEmpty(this.MissionStampSprite)) { _output.Write(19, this.MissionStampSprite); }
			if (!string.IsNullOrEmpty(this.AllMissionsCompleted_id)) { _output.Write(20, this.AllMissionsCompleted_id); }
			if (!string.IsNullOrEmpty(this.EventEnded_id)) { _output.Write(21, this.EventEnded_id); }
			// A null flow writes nothing, and the reader leaves the field null.
			if (this.IntroFlow != null) { _output.Write(22, this.IntroFlow, true); }
         if (this.OutroFlow != null) { _output.Write(23, this.OutroFlow, true); }
			if (!string.IsNullOrEmpty(this.PickupCurrency_General)) { _output.Write(24, this.PickupCurrency_General); }
			if (!string.IsNullOrEmpty(this.PickupCurrency1)) { _output.Write(25, this.PickupCurrency1); }
			if (!string.IsNullOrEmpty(this.PickupCurrency2)) { _output.Write(26, this.PickupCurrency2); }
			if (!string.IsNullOrEmpty(this.PickupCurrency3)) { _output.Write(27, this.PickupCurrency3); }
			if (!string.IsNullOrEmpty(this.EventVehiclePrefab)) { _output.Write(28, this.EventVehiclePrefab); }
			if (!string.IsNullOrEmpty(this.EventBigVehiclePrefab)) { _output.Write(29, this.EventBigVehiclePrefab); }
			if (!string.IsNullOrEmpty(this.CarTexture)) { _output.Write(30, this.CarTexture); }
			if (!string.IsNullOrEmpty(this.Colour1)) { _output.Write(31, this.Colour1); }
			if (!string.IsNullOrEmpty(this.Colour2)) { _output.Write(32, this.Colour2); }
			if (!string.IsNullOrEmpty(this.Colour3)) { _output.Write(33, this.Colour3); }
			if (!string.IsNullOrEmpty(this.DecalSprite)) { _output.Write(34, this.DecalSprite); }
			if (!string.IsNullOrEmpty(this.DecalTint)) { _output.Write(35, this.DecalTint); }
			if (!string.IsNullOrEmpty(this.ClonedFromEventId)) { _output.Write(36, this.ClonedFromEventId); }
			_output.Write(37, this.ClonedByEventIds);
			// As with key 11, a null array is not written and reads back as the empty-array
			// initializer.
			if (this.requirements != null) { _output.Write(38, this.requirements); }
			_output.Write(39, this.startNotifications_id);
			_output.Write(40, this.startNotificationTimesMsecs);
		}
	}
}
