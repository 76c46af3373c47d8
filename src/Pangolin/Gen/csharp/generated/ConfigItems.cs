/*
 * Defines serializable records for game configuration and player state: a zone template in the
 * config namespace, and model records for accounts, buffs, analytics, subscriptions, events,
 * leagues, missions, backups and purchase attempts. Each class reads itself in ReadKey, where a
 * numbered key picks which member is assigned from the ProtoInput and any unrecognised key is
 * skipped. It writes itself in Write by emitting the same numbers to a ProtoOutput. Many Write
 * methods leave out a field that holds its declared default, so a reader that never sees the key
 * keeps the member's initial value. ZoneTemplate alone also turns its stored ids into template
 * objects by looking them up in the GameConfig database on demand.
 */
using System; 
using System.ComponentModel;
using JsonFx.Json;
using raksha; 
  
namespace com.torvinex.pangolin.config{ 
/// <summary>
/// Zone settings loaded from config. The *_id strings are what gets serialized, while the matching
/// private fields cache the template objects those ids resolve to. Difficulty is described twice,
/// once for enemies and once for speed, each with a type, a factor and a fixed value.
/// </summary>
public class ZoneTemplate:RakshaItem { 
	public String id = String.Empty;
[DefaultValue("")]
	public String name = String.Empty;
/// <summary>
/// Ids of the road chunks in stored order. This array, not the resolved chunks, is what ReadKey
/// fills from key 3 and Write emits.
/// </summary>
public String[] chunks_id = new String[0];
/// <summary>
/// Cache for the chunks property. Null means not yet resolved, and the getter fills it on first
/// read.
/// </summary>
private RoadChunkTemplate[] _chunks;
public String[] overlays_id = new String[0];
private RoadChunkTemplate[] _overlays;
[DefaultValue("")]
	public String startChunk_id = String.Empty;
private RoadChunkTemplate _startChunk;
[DefaultValue("")]
	public String endChunk_id = String.Empty;
private RoadChunkTemplate _endChunk;
[DefaultValue("")]
	public String transitionChunk_id = String.Empty;
private RoadChunkTemplate _transitionChunk;
[DefaultValue(false)]
	public Boolean specialZone;
[DefaultValue(0.0f)]
	public Single weighting;
[DefaultValue("")]
	public String Fauna_id = String.Empty;
private ZoneFaunaTemplate _Fauna;
/// <summary>
/// Initialized to the same value its DefaultValue attribute names, so a fresh instance and one read
/// from input lacking key 21 agree.
/// </summary>
[DefaultValue(1.015f)]
	public float enemyDifficultyFactor = 1.015f;
/// <summary>
/// No initializer, so before any read this field holds the enum's zero value. Write emits key 20
/// only when the value differs from Scaling.
/// </summary>
[DefaultValue(DifficultyType.Scaling)]
	public DifficultyType enemyDifficulty;
[DefaultValue(0.0f)]
	public Single enemyDifficultyFixed;
[DefaultValue(0.04f)]
	public float speedDifficultyIncreaseFactor = 0.04f;
[DefaultValue(DifficultyType.Scaling)]
	public DifficultyType speedDifficulty;
[DefaultValue(0.0f)]
	public Single speedDifficultyFixed;
[DefaultValue(MissionTagType.NA)]
	public MissionTagType missionTag;
#region resolvers
/// <summary>
/// The root goes to RakshaItem. GetDb, used by the resolvers below, is inherited from that base
/// class.
/// </summary>
public ZoneTemplate(RakshaRoot root):base(root){}
public ZoneTemplate():base(){}
/// <summary>
/// JsonIgnore keeps the resolved objects out of JSON, so JSON carries only the id strings.
/// </summary>
[JsonIgnore]
public RoadChunkTemplate[] chunks{
 // Resolves all ids in one call to GetRoadChunkDatabaseList and keeps the result. Later reads
 // return the cached array, so an edit made only to chunks_id is not seen while _chunks is
 // non-null.
 get { if(_chunks==null){ _chunks = GetDb<GameConfig>().GetRoadChunkDatabaseList(chunks_id);} return _chunks;}
 // Setting the objects rebuilds chunks_id from each object's id via _GetListIds and stores the
 // array as the cache, keeping ids and objects in step.
 set{ chunks_id = _GetListIds<RoadChunkTemplate>(value, o => o.id); _chunks = value;}
}[JsonIgnore]
public RoadChunkTemplate[] overlays{
 // Same lazy pattern as chunks, but looked up with GetRoadOverlayDatabaseList, so overlays come
 // from a different list even though both hold RoadChunkTemplate.
 get { if(_overlays==null){ _overlays = GetDb<GameConfig>().GetRoadOverlayDatabaseList(overlays_id);} return _overlays;}
 set{ overlays_id = _GetListIds<RoadChunkTemplate>(value, o => o.id); _overlays = value;}
}[JsonIgnore]
public RoadChunkTemplate startChunk{
 // Unlike the array resolvers, single references check _IsPropertyDirty with the cached object and
 // the current id on every read. Only when it returns true is the object fetched again with
 // GetRoadChunkDatabaseById.
 get { if(_IsPropertyDirty(_startChunk, startChunk_id)){ _startChunk = GetDb<GameConfig>().GetRoadChunkDatabaseById( startChunk_id);} return _startChunk;}
 // Assigning null sets the id to an empty string. Write then omits key 5, because that key is
 // written only for a non-empty id.
 set{startChunk_id = value != null ? value.id : string.Empty; _startChunk = value;}
}[JsonIgnore]
public RoadChunkTemplate endChunk{
 get { if(_IsPropertyDirty(_endChunk, endChunk_id)){ _endChunk = GetDb<GameConfig>().GetRoadChunkDatabaseById( endChunk_id);} return _endChunk;}
 set{endChunk_id = value != null ? value.id : string.Empty; _endChunk = value;}
}[JsonIgnore]
public RoadChunkTemplate transitionChunk{
 get { if(_IsPropertyDirty(_transitionChunk, transitionChunk_id)){ _transitionChunk = GetDb<GameConfig>().GetRoadChunkDatabaseById( transitionChunk_id);} return _transitionChunk;}
 set{transitionChunk_id = value != null ? value.id : string.Empty; _transitionChunk = value;}
}[JsonIgnore]
public ZoneFaunaTemplate Fauna{
 // Fauna follows the same pattern as the start, end and transition chunks, but resolves through
 // GetZoneFaunaDatabaseById.
 get { if(_IsPropertyDirty(_Fauna, Fauna_id)){ _Fauna = GetDb<GameConfig>().GetZoneFaunaDatabaseById( Fauna_id);} return _Fauna;}
 set{Fauna_id = value != null ? value.id : string.Empty; _Fauna = value;}
}
#endregion 
/// <summary>
/// Called once per key found in the input. Keys may arrive in any order, and members whose key is
/// absent keep their current value. Numbers 11 to 19 and 23 to 29 are not assigned here.
/// </summary>
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: id =  _input.ReadString(); break;
 case 2: name =  _input.ReadString(); break;
 case 3: chunks_id = _input.ReadStrings(); break;
 case 4: overlays_id = _input.ReadStrings(); break;
 case 5: startChunk_id =  _input.ReadString(); break;
 case 6: endChunk_id =  _input.ReadString(); break;
 case 7: transitionChunk_id =  _input.ReadString(); break;
 case 8: specialZone =  _input.ReadBool(); break;
 case 9: weighting =  _input.ReadFloat(); break;
 case 10: Fauna_id =  _input.ReadString(); break;
 // Enums travel as unsigned integers and are cast straight back, so a number with no named member
 // still becomes an enum value.
 case 20: enemyDifficulty = (DifficultyType) _input.ReadUint(); break;
 case 21: enemyDifficultyFactor = _input.ReadFloat(); break;
 case 22: enemyDifficultyFixed = _input.ReadFloat(); break;
 case 30: speedDifficulty = (DifficultyType) _input.ReadUint(); break;
 case 31: speedDifficultyIncreaseFactor = _input.ReadFloat(); break;
 case 32: speedDifficultyFixed = _input.ReadFloat(); break;
 case 33: missionTag = (MissionTagType) _input.ReadUint(); break;
// Unrecognised keys are consumed with Skip so the fields after them can still be read.
default:
_input.Skip(); break;
}}
/// <summary>
/// Key numbers here must match ReadKey. For example, with enemyDifficulty set to Scaling nothing is
/// written for key 20, and the reader keeps its own value for that field.
/// </summary>
public override void Write(ProtoOutput _output){
 _output.Write(1, id);
// Strings tested with IsNullOrEmpty are dropped when empty, while id is written every time.
if(!String.IsNullOrEmpty(name)) { _output.Write(2, name); }
 _output.Write(3, chunks_id);
 _output.Write(4, overlays_id);
if(!String.IsNullOrEmpty(startChunk_id)) { _output.Write(5, startChunk_id); }
if(!String.IsNullOrEmpty(endChunk_id)) { _output.Write(6, endChunk_id); }
if(!String.IsNullOrEmpty(transitionChunk_id)) { _output.Write(7, transitionChunk_id); }
 _output.Write(8, specialZone);
 _output.Write(9, weighting);
if(!String.IsNullOrEmpty(Fauna_id)) { _output.Write(10, Fauna_id); }
if(enemyDifficulty != DifficultyType.Scaling) { _output.Write(20, (UInt32)enemyDifficulty); }
 _output.Write(21, enemyDifficultyFactor);
 _output.Write(22, enemyDifficultyFixed);
if(speedDifficulty != DifficultyType.Scaling) { _output.Write(30, (UInt32)speedDifficulty); }
 _output.Write(31, speedDifficultyIncreaseFactor);
 _output.Write(32, speedDifficultyFixed);
if(missionTag != MissionTagType.NA) { _output.Write(33, (UInt32)missionTag); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Records an account coming from another player id, with the login method and the moment it
/// happened, stored as milliseconds.
/// </summary>
public class AccountMigrationRecord:ProtoItem { 
	[DefaultValue(LoginBy.slideme)]
	public LoginBy loginBy = LoginBy.slideme;
[DefaultValue("")]
	public String fromPlayerId = String.Empty;
/// <summary>
/// Converts between DateTime and timestampMsecs, counted from RakshaConstants.Epoch. Reading 1500
/// gives Epoch plus 1.5 seconds. Setting a time 2.7 ms after Epoch stores 2, because the cast drops
/// the fraction. Only timestampMsecs is serialized.
/// </summary>
public DateTime timestamp{get{ return RakshaConstants.Epoch.AddMilliseconds(timestampMsecs); } set{ timestampMsecs = (Int64)(value - RakshaConstants.Epoch).TotalMilliseconds; }}
[DefaultValue(0L)]
	public Int64 timestampMsecs;
#region resolvers
public AccountMigrationRecord(RakshaRoot root):base(root){}
public AccountMigrationRecord():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: loginBy = (LoginBy) _input.ReadUint(); break;
 case 2: fromPlayerId =  _input.ReadString(); break;
 // Key 3 is not read, so any value under that number is skipped.
 case 4: timestampMsecs =  _input.ReadLong(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
// loginBy is written only when it differs from its initializer, which a fresh reader instance
// already holds.
if(loginBy != LoginBy.slideme) { _output.Write(1, (UInt32)loginBy); }
if(!String.IsNullOrEmpty(fromPlayerId)) { _output.Write(2, fromPlayerId); }
 _output.Write(4, timestampMsecs);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// One running buff: its id, a start time in milliseconds, a duration and a count of races left.
/// </summary>
public class ActiveBuffTO:ProtoItem { 
	public String PlayerBuffId = String.Empty;
public Int64 StartTsMs;
public Int64 DurationTicks;
public Int64 RemainingRacesCount;
#region resolvers
public ActiveBuffTO(RakshaRoot root):base(root){}
public ActiveBuffTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: PlayerBuffId =  _input.ReadString(); break;
 // All three numbers use the Z read, and Write uses WriteZ for the same keys. The read and write
 // forms must stay paired for each key.
 case 2: StartTsMs =  _input.ReadLongZ(); break;
 case 3: DurationTicks =  _input.ReadLongZ(); break;
 case 4: RemainingRacesCount =  _input.ReadLongZ(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, PlayerBuffId);
 _output.WriteZ(2, StartTsMs);
 _output.WriteZ(3, DurationTicks);
 _output.WriteZ(4, RemainingRacesCount);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Application details sent with analytics: version, id and platform.
/// </summary>
public class AnalyticsAppDataTO:ProtoItem { 
	public String version = String.Empty;
public String id = String.Empty;
[DefaultValue(Platform.NA)]
	public Platform platform;
#region resolvers
public AnalyticsAppDataTO(RakshaRoot root):base(root){}
public AnalyticsAppDataTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: version =  _input.ReadString(); break;
 case 2: id =  _input.ReadString(); break;
 case 3: platform = (Platform) _input.ReadUint(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, version);
 _output.Write(2, id);
// platform is omitted when it is NA, the value its DefaultValue attribute names.
if(platform != Platform.NA) { _output.Write(3, (UInt32)platform); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Carries only the player's local id, which is written under key 1 every time.
/// </summary>
public class AnalyticsClientDataTO:ProtoItem { 
	public String playerLocalId = String.Empty;
#region resolvers
public AnalyticsClientDataTO(RakshaRoot root):base(root){}
public AnalyticsClientDataTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: playerLocalId =  _input.ReadString(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, playerLocalId);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Groups the app, session and client records into one analytics payload. Any of the three may be
/// null.
/// </summary>
public class AnalyticsDataTO:ProtoItem { 
	[DefaultValue(null)]
	public AnalyticsAppDataTO app;
[DefaultValue(null)]
	public AnalyticsSessionDataTO session;
[DefaultValue(null)]
	public AnalyticsClientDataTO client;
#region resolvers
public AnalyticsDataTO(RakshaRoot root):base(root){}
public AnalyticsDataTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 // Each child is read as a whole object of the named type and cast. If a key appears twice, the
 // later assignment wins.
 case 1: app = (AnalyticsAppDataTO) _input.ReadObject(typeof(AnalyticsAppDataTO)); break;
 case 2: session = (AnalyticsSessionDataTO) _input.ReadObject(typeof(AnalyticsSessionDataTO)); break;
 case 3: client = (AnalyticsClientDataTO) _input.ReadObject(typeof(AnalyticsClientDataTO)); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
// A null child is left out entirely, and since these fields have no initializer, a reader keeps
// null for it.
if(app != null) { _output.Write(1, app, true); }
if(session != null) { _output.Write(2, session, true); }
if(client != null) { _output.Write(3, client, true); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Session id plus a start time kept as a plain long. Write emits both fields every time.
/// </summary>
public class AnalyticsSessionDataTO:ProtoItem { 
	public String id = String.Empty;
public Int64 startTime;
#region resolvers
public AnalyticsSessionDataTO(RakshaRoot root):base(root){}
public AnalyticsSessionDataTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: id =  _input.ReadString(); break;
 case 2: startTime =  _input.ReadLong(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, id);
 _output.Write(2, startTime);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A chest consumption: when it was consumed and the rewards it gave.
/// </summary>
public class ConsumedChest:ProtoItem { 
	[DefaultValue(0L)]
	public Int64 consumeTimestamp;
public com.torvinex.pangolin.config.Reward[] rewards = new com.torvinex.pangolin.config.Reward[0];
#region resolvers
public ConsumedChest(RakshaRoot root):base(root){}
public ConsumedChest():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 // Key 1 is not read here. The timestamp uses the Z form, matching WriteZ in Write.
 case 2: consumeTimestamp =  _input.ReadLongZ(); break;
 // Reward arrays are built through Reward.ReadAndCreate, a factory passed to ReadObjects. The
 // other arrays read with ReadObjects in these files pass only the type.
 case 3: rewards = (com.torvinex.pangolin.config.Reward[])  _input.ReadObjects(typeof(com.torvinex.pangolin.config.Reward), com.torvinex.pangolin.config.Reward.ReadAndCreate); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.WriteZ(2, consumeTimestamp);
// A null rewards array is skipped on write. An absent key 3 on read leaves the empty array from
// the initializer.
if(rewards != null) { _output.Write(3, rewards); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// The active subscription: order id, config id, start and expiry times, and the chests already
/// consumed during it.
/// </summary>
public class CurrentSubscription:ProtoItem { 
	public String orderId = String.Empty;
public String subscriptionConfigId = String.Empty;
public Int64 subscriptionExpiryTimestamp;
public ConsumedChest[] consumedChests = new ConsumedChest[0];
public Int64 subscriptionStartTimestamp;
#region resolvers
public CurrentSubscription(RakshaRoot root):base(root){}
public CurrentSubscription():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: orderId =  _input.ReadString(); break;
 case 2: subscriptionConfigId =  _input.ReadString(); break;
 case 4: subscriptionExpiryTimestamp =  _input.ReadLongZ(); break;
 // Key 3 is unused. Each consumed chest is read as a ConsumedChest object carrying its own
 // timestamp and rewards.
 case 5: consumedChests = (ConsumedChest[])  _input.ReadObjects(typeof(ConsumedChest)); break;
 case 6: subscriptionStartTimestamp =  _input.ReadLongZ(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, orderId);
 _output.Write(2, subscriptionConfigId);
 _output.WriteZ(4, subscriptionExpiryTimestamp);
if(consumedChests != null) { _output.Write(5, consumedChests); }
 _output.WriteZ(6, subscriptionStartTimestamp);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A drone profile: an id, a template string and the list of upgrades applied.
/// </summary>
public class DroneProfileTO:RakshaItem { 
	[DefaultValue("")]
	public String id = String.Empty;
[DefaultValue(null)]
	public String Template;
public UpgradeItem[] Upgrades = new UpgradeItem[0];
#region resolvers
public DroneProfileTO(RakshaRoot root):base(root){}
public DroneProfileTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: id =  _input.ReadString(); break;
 case 2: Template =  _input.ReadString(); break;
 case 10: Upgrades = (UpgradeItem[])  _input.ReadObjects(typeof(UpgradeItem)); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
if(!String.IsNullOrEmpty(id)) { _output.Write(1, id); }
 // id is dropped when empty, while Template is passed to Write whatever its value.
 _output.Write(2, Template);
if(Upgrades != null) { _output.Write(10, Upgrades); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A player's event progress: the active event, the mission in progress, ids of completed missions,
/// and the event's state.
/// </summary>
public class EventEntryTO:ProtoItem { 
	[DefaultValue("")]
	public String ActiveEvent = String.Empty;
[DefaultValue(null)]
	public MissionEntryTO ActiveMission;
public String[] CompletedMissions = new String[0];
[DefaultValue(EventStateType.Inactive)]
	public EventStateType EventState;
#region resolvers
public EventEntryTO(RakshaRoot root):base(root){}
public EventEntryTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: ActiveEvent =  _input.ReadString(); break;
 case 2: ActiveMission = (MissionEntryTO) _input.ReadObject(typeof(MissionEntryTO)); break;
 case 3: CompletedMissions = _input.ReadStrings(); break;
 case 5: EventState = (EventStateType) _input.ReadUint(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
if(!String.IsNullOrEmpty(ActiveEvent)) { _output.Write(1, ActiveEvent); }
if(ActiveMission != null) { _output.Write(2, ActiveMission, true); }
 _output.Write(3, CompletedMissions);
// Key 4 is never used. EventState is omitted while it is Inactive.
if(EventState != EventStateType.Inactive) { _output.Write(5, (UInt32)EventState); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// One league room row: player id, score and optional display details.
/// </summary>
public class LeagueRoomEntryTO:ProtoItem { 
	public String PlayerId = String.Empty;
public Int64 Score;
[DefaultValue(null)]
	public LeagueRoomPlayerInfoTO PlayerInfo;
#region resolvers
public LeagueRoomEntryTO(RakshaRoot root):base(root){}
public LeagueRoomEntryTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: PlayerId =  _input.ReadString(); break;
 case 2: Score =  _input.ReadLong(); break;
 case 3: PlayerInfo = (LeagueRoomPlayerInfoTO) _input.ReadObject(typeof(LeagueRoomPlayerInfoTO)); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, PlayerId);
 _output.Write(2, Score);
if(PlayerInfo != null) { _output.Write(3, PlayerInfo, true); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Display details for a league player: names, image, levels, car appearance ids and livery slot.
/// </summary>
public class LeagueRoomPlayerInfoTO:ProtoItem { 
	[DefaultValue("")]
	public String Name = String.Empty;
[DefaultValue("")]
	public String ProfileImage = String.Empty;
[DefaultValue(0)]
	public Int32 Level;
[DefaultValue("")]
	public String SanitisedName = String.Empty;
[DefaultValue(0)]
	public UInt32 CarLevel;
[DefaultValue(0)]
	public UInt32 PaintId;
[DefaultValue(0)]
	public UInt32 BodyId;
[DefaultValue(com.torvinex.pangolin.config.LiverySlot.None)]
	public com.torvinex.pangolin.config.LiverySlot LiverySlot;
[DefaultValue("")]
	public String PlayerId = String.Empty;
#region resolvers
public LeagueRoomPlayerInfoTO(RakshaRoot root):base(root){}
public LeagueRoomPlayerInfoTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: Name =  _input.ReadString(); break;
 case 2: ProfileImage =  _input.ReadString(); break;
 // Level is read as a signed int, while CarLevel, PaintId and BodyId use unsigned reads to match
 // their UInt32 fields.
 case 3: Level =  _input.ReadInt(); break;
 case 4: SanitisedName =  _input.ReadString(); break;
 case 5: CarLevel =  _input.ReadUint(); break;
 case 6: PaintId =  _input.ReadUint(); break;
 case 7: BodyId =  _input.ReadUint(); break;
 case 8: LiverySlot = (com.torvinex.pangolin.config.LiverySlot) _input.ReadUint(); break;
 case 9: PlayerId =  _input.ReadString(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
if(!String.IsNullOrEmpty(Name)) { _output.Write(1, Name); }
if(!String.IsNullOrEmpty(ProfileImage)) { _output.Write(2, ProfileImage); }
 _output.Write(3, Level);
if(!String.IsNullOrEmpty(SanitisedName)) { _output.Write(4, SanitisedName); }
 _output.Write(5, CarLevel);
 _output.Write(6, PaintId);
 _output.Write(7, BodyId);
// Strings and LiverySlot are dropped at their defaults, while the numeric fields are written every
// time, zero included.
if(LiverySlot != com.torvinex.pangolin.config.LiverySlot.None) { _output.Write(8, (UInt32)LiverySlot); }
if(!String.IsNullOrEmpty(PlayerId)) { _output.Write(9, PlayerId); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A league room: its id and its entries, each with a player id, a score and optional info.
/// </summary>
public class LeagueRoomTO:ProtoItem { 
	public String id = String.Empty;
public LeagueRoomEntryTO[] Entries = new LeagueRoomEntryTO[0];
#region resolvers
public LeagueRoomTO(RakshaRoot root):base(root){}
public LeagueRoomTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: id =  _input.ReadString(); break;
 case 2: Entries = (LeagueRoomEntryTO[])  _input.ReadObjects(typeof(LeagueRoomEntryTO)); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 _output.Write(1, id);
if(Entries != null) { _output.Write(2, Entries); }
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// Mission progress: the mission string, four status flags, and the start and current values.
/// </summary>
public class MissionEntryTO:RakshaItem { 
	[DefaultValue(null)]
	public String Mission;
[DefaultValue(false)]
	public Boolean Complete;
[DefaultValue(false)]
	public Boolean Resolved;
[DefaultValue(false)]
	public Boolean IsNew;
[DefaultValue(false)]
	public Boolean Active;
[DefaultValue(0L)]
	public Int64 Start;
[DefaultValue(0L)]
	public Int64 Current;
#region resolvers
public MissionEntryTO(RakshaRoot root):base(root){}
public MissionEntryTO():base(){}
#endregion
/// <summary>
/// Keys 2, 3 and 7 are not read, so data under those numbers is skipped.
/// </summary>
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: Mission =  _input.ReadString(); break;
 case 4: Complete =  _input.ReadBool(); break;
 case 5: Resolved =  _input.ReadBool(); break;
 case 6: IsNew =  _input.ReadBool(); break;
 case 8: Active =  _input.ReadBool(); break;
 case 9: Start =  _input.ReadLong(); break;
 case 10: Current =  _input.ReadLong(); break;
default:
_input.Skip(); break;
}}
/// <summary>
/// Every member is written regardless of value, including false flags and zero counters.
/// </summary>
public override void Write(ProtoOutput _output){
 _output.Write(1, Mission);
 _output.Write(4, Complete);
 _output.Write(5, Resolved);
 _output.Write(6, IsNew);
 _output.Write(8, Active);
 _output.Write(9, Start);
 _output.Write(10, Current);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A snapshot of a player's server-side state: profile, league room, unclaimed rewards, device and
/// version, timestamps, language, moderation flags and holiday state.
/// </summary>
public class PlayerBackupTO:ProtoItem { 
	[DefaultValue(null)]
	public UserProfileTO userProfile;
[DefaultValue(null)]
	public LeagueRoomTO leagueRoom;
public com.torvinex.pangolin.config.Reward[] unclaimedRewards = new com.torvinex.pangolin.config.Reward[0];
public String lastDevicePlayedId = String.Empty;
[DefaultValue("")]
	public String lastClientVersion = String.Empty;
public Int64 serverRegistrationTs;
public Int64 lastLoginTs;
public Int64 lastOnlineTs;
[DefaultValue(0L)]
	public Int64 lastBackupTs;
[DefaultValue("")]
	public String language = String.Empty;
[DefaultValue("")]
	public String playerId = String.Empty;
[DefaultValue(false)]
	public Boolean isDebug;
[DefaultValue(false)]
	public Boolean isHacker;
[DefaultValue(false)]
	public Boolean isBanned;
[DefaultValue(0L)]
	public Int64 hackScore;
[DefaultValue(false)]
	public Boolean isIAPBlocked;
[DefaultValue(null)]
	public UserHolidayServerStateTO currentHolidayState;
[DefaultValue(0L)]
	public Int64 lastHolidayRewardsClaimedTs;
#region resolvers
public PlayerBackupTO(RakshaRoot root):base(root){}
public PlayerBackupTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: userProfile = (UserProfileTO) _input.ReadObject(typeof(UserProfileTO)); break;
 case 2: leagueRoom = (LeagueRoomTO) _input.ReadObject(typeof(LeagueRoomTO)); break;
 // Rewards use the ReadAndCreate factory, as in ConsumedChest.
 case 3: unclaimedRewards = (com.torvinex.pangolin.config.Reward[])  _input.ReadObjects(typeof(com.torvinex.pangolin.config.Reward), com.torvinex.pangolin.config.Reward.ReadAndCreate); break;
 case 4: lastDevicePlayedId =  _input.ReadString(); break;
 case 5: lastClientVersion =  _input.ReadString(); break;
 case 6: serverRegistrationTs =  _input.ReadLong(); break;
 case 7: lastLoginTs =  _input.ReadLong(); break;
 case 8: lastOnlineTs =  _input.ReadLong(); break;
 case 9: lastBackupTs =  _input.ReadLong(); break;
 case 10: language =  _input.ReadString(); break;
 case 11: playerId =  _input.ReadString(); break;
 case 12: isDebug =  _input.ReadBool(); break;
 case 13: isHacker =  _input.ReadBool(); break;
 case 14: isBanned =  _input.ReadBool(); break;
 case 15: hackScore =  _input.ReadLong(); break;
 case 16: isIAPBlocked =  _input.ReadBool(); break;
 case 17: currentHolidayState = (UserHolidayServerStateTO) _input.ReadObject(typeof(UserHolidayServerStateTO)); break;
 case 18: lastHolidayRewardsClaimedTs =  _input.ReadLong(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
// Child objects and the rewards array are written only when non-null. Of the strings, only
// lastDevicePlayedId is written even when empty.
if(userProfile != null) { _output.Write(1, userProfile, true); }
if(leagueRoom != null) { _output.Write(2, leagueRoom, true); }
if(unclaimedRewards != null) { _output.Write(3, unclaimedRewards); }
 _output.Write(4, lastDevicePlayedId);
if(!String.IsNullOrEmpty(lastClientVersion)) { _output.Write(5, lastClientVersion); }
 _output.Write(6, serverRegistrationTs);
 _output.Write(7, lastLoginTs);
 _output.Write(8, lastOnlineTs);
 // The timestamp, flag and score fields, lastBackupTs and hackScore among them, are written every
 // time, zero or false included.
 _output.Write(9, lastBackupTs);
if(!String.IsNullOrEmpty(language)) { _output.Write(10, language); }
if(!String.IsNullOrEmpty(playerId)) { _output.Write(11, playerId); }
 _output.Write(12, isDebug);
 _output.Write(13, isHacker);
 _output.Write(14, isBanned);
 _output.Write(15, hackScore);
 _output.Write(16, isIAPBlocked);
if(currentHolidayState != null) { _output.Write(17, currentHolidayState, true); }
 _output.Write(18, lastHolidayRewardsClaimedTs);
}
}}
namespace com.torvinex.pangolin.model{ 
/// <summary>
/// A purchase attempt: the store, the chest id, the time and the product sku.
/// </summary>
public class PurchaseAttemptTO:ProtoItem { 
	public StoreType storeType;
public String inAppPurchaseChestId = String.Empty;
public Int64 timestamp;
public String sku = String.Empty;
#region resolvers
public PurchaseAttemptTO(RakshaRoot root):base(root){}
public PurchaseAttemptTO():base(){}
#endregion
protected override void ReadKey(int _key, ProtoInput _input){
switch(_key){
 case 1: storeType = (StoreType) _input.ReadUint(); break;
 case 2: inAppPurchaseChestId =  _input.ReadString(); break;
 case 3: timestamp =  _input.ReadLong(); break;
 case 4: sku =  _input.ReadString(); break;
default:
_input.Skip(); break;
}}
public override void Write(ProtoOutput _output){
 // Every field is written, storeType as its unsigned number even when zero.
 _output.Write(1, (UInt32)storeType);
 _output.Write(2, inAppPurchaseChestId);
 _output.Write(3, timestamp);
 _output.Write(4, sku);
}
}}
