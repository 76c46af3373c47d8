/*
 * Message types for leaderboards, player lookups, events, holidays, purchases, sync and league
 * rooms, each a ProtoItem that fills itself from input one field at a time and writes itself back
 * out. ReadKey is handed one numeric key and the input positioned at that field. It switches on
 * the key, assigns the matching field, and passes any key it does not list to Skip, so fields it
 * does not know are stepped over rather than breaking the read. Write emits the same key numbers,
 * so a field's key must match in both methods. A field absent from the input keeps its initializer
 * value. Null objects, null object arrays and empty optional strings are left out of the output.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.commands {
    public class GetHolidayLeaderboardResp : ProtoItem {
        /// <summary>
        /// DefaultValue only records a default as metadata and does not assign anything. The field
        /// initializer is what gives ownScore its starting 0.
        /// </summary>
        [DefaultValue(0L)]
        public long ownScore=0L;
        [DefaultValue(0)]
        public int ownPosition=0;
        /// <summary>
        /// Starts as an empty array rather than null, so Write sends key 1 unless a caller has set
        /// this to null.
        /// </summary>
        public com.torvinex.pangolin.model.LeagueRoomEntryTO[] players=new com.torvinex.pangolin.model.LeagueRoomEntryTO[0];
        [DefaultValue("")]
        public string nextPageToken=string.Empty;

        public GetHolidayLeaderboardResp(RakshaRoot root) : base(root) {}
        public GetHolidayLeaderboardResp() {}



        /// <summary>
        /// Keys may arrive in any order. Key 1 fills players even though players is declared third.
        /// If a key appears twice, the later value replaces the earlier one, because each case is a
        /// plain assignment.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { players=(com.torvinex.pangolin.model.LeagueRoomEntryTO[])_input.ReadObjects(typeof(com.torvinex.pangolin.model.LeagueRoomEntryTO)); break; }
                case 2: { nextPageToken=_input.ReadString(); break; }
                case 3: { ownScore=_input.ReadLong(); break; }
                case 4: { ownPosition=_input.ReadInt(); break; }
                default: { _input.Skip(); break; }
            }
        }

        /// <summary>
        /// Output follows key order 1 to 4, not declaration order. ownScore and ownPosition are
        /// written even when zero. nextPageToken is dropped when null or "", and a reader then
        /// keeps its string.Empty initializer, so both cases read back as empty.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (players!=null) { _output.Write(1, players); }
            if ((nextPageToken!=null)&&(nextPageToken!="")) { _output.Write(2, nextPageToken); }
            _output.Write(3, ownScore);
            _output.Write(4, ownPosition);
        }
    }

    public class GetLeaderboardReq : ProtoItem {
        public com.torvinex.pangolin.model.LeaderboardType leaderboardType;
        public int offset=0;
        /// <summary>
        /// A reader keeps 50 when key 3 is absent. This Write always sends count, so the 50 only
        /// applies to input from a writer that omits key 3.
        /// </summary>
        public int count=50;
        public bool includeMyPosition=false;

        public GetLeaderboardReq(RakshaRoot root) : base(root) {}
        public GetLeaderboardReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                // The enum travels as an unsigned integer: it is cast to uint in Write and back
                // from ReadUint here. A number with no named member still casts without error and
                // yields an unnamed enum value.
                case 1: { leaderboardType=(com.torvinex.pangolin.model.LeaderboardType)_input.ReadUint(); break; }
                case 2: { offset=_input.ReadInt(); break; }
                case 3: { count=_input.ReadInt(); break; }
                case 4: { includeMyPosition=_input.ReadBool(); break; }
                default: { _input.Skip(); break; }
            }
        }

        /// <summary>
        /// All four fields are written unconditionally, including offset 0 and includeMyPosition
        /// false, so every field arrives on each write.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            _output.Write(1, (uint)leaderboardType);
            _output.Write(2, offset);
            _output.Write(3, count);
            _output.Write(4, includeMyPosition);
        }
    }

    public class GetLeaderboardResp : ProtoItem {
        public com.torvinex.pangolin.model.LeagueRoomEntryTO[] Players=new com.torvinex.pangolin.model.LeagueRoomEntryTO[0];
        /// <summary>
        /// The attribute holds -1 as an int while the field is long. The initializer -1L is the
        /// value a reader keeps when key 2 never arrives, and Write sends MyPosition even at -1.
        /// </summary>
        [DefaultValue(-1)]
        public long MyPosition=-1L;

        public GetLeaderboardResp(RakshaRoot root) : base(root) {}
        public GetLeaderboardResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                // ReadObjects returns a general result that is cast to the element array type. The
                // type argument tells it which ProtoItem subclass to build for each entry.
                case 1: { Players=(com.torvinex.pangolin.model.LeagueRoomEntryTO[])_input.ReadObjects(typeof(com.torvinex.pangolin.model.LeagueRoomEntryTO)); break; }
                case 2: { MyPosition=_input.ReadLong(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            if (Players!=null) { _output.Write(1, Players); }
            _output.Write(2, MyPosition);
        }
    }

    public class GetPlayerBasicInfoReq : ProtoItem {
        /// <summary>
        /// Unlike the object arrays in this file, this string array is written without a null
        /// check.
        /// </summary>
        public string[] playerIds=new string[0];

        public GetPlayerBasicInfoReq(RakshaRoot root) : base(root) {}
        public GetPlayerBasicInfoReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { playerIds=_input.ReadStrings(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            // Sends the whole id array under key 1 every time, including an empty array.
            _output.Write(1, playerIds);
        }
    }

    public class GetPlayerBasicInfoResp : ProtoItem {
        public BasicPlayerInfo[] profiles=new BasicPlayerInfo[0];

        public GetPlayerBasicInfoResp(RakshaRoot root) : base(root) {}
        public GetPlayerBasicInfoResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                // Same array-reading pattern as the leaderboard responses, but with
                // BasicPlayerInfo elements.
                case 1: { profiles=(BasicPlayerInfo[])_input.ReadObjects(typeof(BasicPlayerInfo)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            if (profiles!=null) { _output.Write(1, profiles); }
        }
    }

    public class GetPlayerInfoReq : ProtoItem {
        /// <summary>
        /// Same layout as GetPlayerBasicInfoReq, key 1 holding a string array, but paired with a
        /// response that returns LeagueRoomPlayerInfoTO entries instead.
        /// </summary>
        public string[] PlayerIds=new string[0];

        public GetPlayerInfoReq(RakshaRoot root) : base(root) {}
        public GetPlayerInfoReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { PlayerIds=_input.ReadStrings(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, PlayerIds);
        }
    }

    public class GetPlayerInfoResp : ProtoItem {
        public com.torvinex.pangolin.model.LeagueRoomPlayerInfoTO[] PlayerInfos=new com.torvinex.pangolin.model.LeagueRoomPlayerInfoTO[0];

        public GetPlayerInfoResp(RakshaRoot root) : base(root) {}
        public GetPlayerInfoResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { PlayerInfos=(com.torvinex.pangolin.model.LeagueRoomPlayerInfoTO[])_input.ReadObjects(typeof(com.torvinex.pangolin.model.LeagueRoomPlayerInfoTO)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            if (PlayerInfos!=null) { _output.Write(1, PlayerInfos); }
        }
    }

    /// <summary>
    /// Has no fields. ReadKey passes every key to Skip, and Write adds nothing.
    /// </summary>
    public class PingReq : ProtoItem {

        public PingReq(RakshaRoot root) : base(root) {}
        public PingReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
        }
    }

    public class RequestHeader : ProtoItem {
        [DefaultValue("")]
        public string gameConfigVersion=string.Empty;
        [DefaultValue("")]
        public string langConfigVersion=string.Empty;
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.AnalyticsDataTO analyticsData=null;
        [DefaultValue(0L)]
        public long clientUtcTimeMs=0L;

        public RequestHeader(RakshaRoot root) : base(root) {}
        public RequestHeader() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { gameConfigVersion=_input.ReadString(); break; }
                case 2: { langConfigVersion=_input.ReadString(); break; }
                case 3: { analyticsData=(com.torvinex.pangolin.model.AnalyticsDataTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.AnalyticsDataTO)); break; }
                // clientUtcTimeMs uses the Z pair, ReadLongZ here and WriteZ in Write, unlike the
                // plain ReadLong used for other longs in this file. Changing only one side would
                // make the reader and writer disagree on the encoding.
                case 4: { clientUtcTimeMs=_input.ReadLongZ(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            if ((gameConfigVersion!=null)&&(gameConfigVersion!="")) { _output.Write(1, gameConfigVersion); }
            if ((langConfigVersion!=null)&&(langConfigVersion!="")) { _output.Write(2, langConfigVersion); }
            // Single nested objects are written with heap:true throughout this file, while object
            // arrays are written without it.
            if (analyticsData!=null) { _output.Write(3, analyticsData, heap:true); }
            // Written even when it is 0.
            _output.WriteZ(4, clientUtcTimeMs);
        }
    }

    /// <summary>
    /// An empty header: every incoming key is skipped and Write adds no fields.
    /// </summary>
    public class ResponseHeader : ProtoItem {

        public ResponseHeader(RakshaRoot root) : base(root) {}
        public ResponseHeader() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
        }
    }

    public class StartEventMissionReq : ProtoItem {
        /// <summary>
        /// Neither id has a DefaultValue. Both are written unconditionally, so an empty string
        /// still goes out under keys 1 and 2.
        /// </summary>
        public string eventId=string.Empty;
        public string missionId=string.Empty;

        public StartEventMissionReq(RakshaRoot root) : base(root) {}
        public StartEventMissionReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { eventId=_input.ReadString(); break; }
                case 2: { missionId=_input.ReadString(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, eventId);
            _output.Write(2, missionId);
        }
    }

    /// <summary>
    /// Carries no fields, so reading skips every key and writing adds nothing.
    /// </summary>
    public class StartEventMissionResp : ProtoItem {

        public StartEventMissionResp(RakshaRoot root) : base(root) {}
        public StartEventMissionResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
        }
    }

    public class StartEventReq : ProtoItem {
        public string eventId=string.Empty;

        public StartEventReq(RakshaRoot root) : base(root) {}
        public StartEventReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { eventId=_input.ReadString(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, eventId);
        }
    }

    public class StartEventResp : ProtoItem {
        /// <summary>
        /// Read as a uint and cast to StartEventResult. Write casts it back, so the numeric value
        /// survives a round trip even when it has no named member.
        /// </summary>
        public StartEventResult result;

        public StartEventResp(RakshaRoot root) : base(root) {}
        public StartEventResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { result=(StartEventResult)_input.ReadUint(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, (uint)result);
        }
    }

    public class StartHolidayReq : ProtoItem {
        public string holidayId=string.Empty;
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.UserProfileTO userProfile=null;

        public StartHolidayReq(RakshaRoot root) : base(root) {}
        public StartHolidayReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { holidayId=_input.ReadString(); break; }
                case 2: { userProfile=(com.torvinex.pangolin.model.UserProfileTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, holidayId);
            if (userProfile!=null) { _output.Write(2, userProfile, heap:true); }
        }
    }

    public class StartHolidayResp : ProtoItem {
        public StartHolidayResult result;
        [DefaultValue("")]
        public string leaderboardGroupId=string.Empty;
        [DefaultValue(0L)]
        public long leaderboardGroupEndTimeMsecs=0L;
        [DefaultValue(0L)]
        public long leaderboardGroupStartTimeMsecs=0L;

        public StartHolidayResp(RakshaRoot root) : base(root) {}
        public StartHolidayResp() {}



        /// <summary>
        /// Converts the stored milliseconds to a DateTime by adding them to Epoch. For example,
        /// 90000 gives Epoch plus 90 seconds. Setting it stores the difference from Epoch in whole
        /// milliseconds.
        /// </summary>
        public DateTime leaderboardGroupEndTime {
            get { return RakshaConstants.Epoch.AddMilliseconds(leaderboardGroupEndTimeMsecs); }
            // The cast to long drops any fraction. A DateTime 1.7 ms after Epoch is stored as 1,
            // and reading it back gives Epoch plus 1 ms, not the original value.
            set { this.leaderboardGroupEndTimeMsecs=(long)(value-RakshaConstants.Epoch).TotalMilliseconds; }
        }

        public DateTime leaderboardGroupStartTime {
            get { return RakshaConstants.Epoch.AddMilliseconds(leaderboardGroupStartTimeMsecs); }
            // Same conversion as leaderboardGroupEndTime, applied to the start time.
            set { this.leaderboardGroupStartTimeMsecs=(long)(value-RakshaConstants.Epoch).TotalMilliseconds; }
        }

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { result=(StartHolidayResult)_input.ReadUint(); break; }
                case 2: { leaderboardGroupId=_input.ReadString(); break; }
                case 3: { leaderboardGroupEndTimeMsecs=_input.ReadLong(); break; }
                case 4: { leaderboardGroupStartTimeMsecs=_input.ReadLong(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, (uint)result);
            // leaderboardGroupId is dropped when null or "". result and both timestamps are always
            // written, even at their defaults.
            if ((leaderboardGroupId!=null)&&(leaderboardGroupId!="")) { _output.Write(2, leaderboardGroupId); }
            _output.Write(3, leaderboardGroupEndTimeMsecs);
            _output.Write(4, leaderboardGroupStartTimeMsecs);
        }
    }

    public class StartPurchaseReq : ProtoItem {
        public com.torvinex.pangolin.model.StoreType storeType;
        /// <summary>
        /// inAppPurchaseChestId has no DefaultValue and is always written. shopItemId below is
        /// written only when non-empty.
        /// </summary>
        public string inAppPurchaseChestId=string.Empty;
        [DefaultValue("")]
        public string shopItemId=string.Empty;

        public StartPurchaseReq(RakshaRoot root) : base(root) {}
        public StartPurchaseReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { storeType=(com.torvinex.pangolin.model.StoreType)_input.ReadUint(); break; }
                case 2: { inAppPurchaseChestId=_input.ReadString(); break; }
                case 3: { shopItemId=_input.ReadString(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            // storeType goes out as a uint, mirroring the ReadUint cast in ReadKey.
            _output.Write(1, (uint)storeType);
            _output.Write(2, inAppPurchaseChestId);
            if ((shopItemId!=null)&&(shopItemId!="")) { _output.Write(3, shopItemId); }
        }
    }

    public class StartPurchaseResp : ProtoItem {
        /// <summary>
        /// Only a result code is returned. It travels as an unsigned integer and is cast back to
        /// StartPurchaseResult on read.
        /// </summary>
        public StartPurchaseResult result;

        public StartPurchaseResp(RakshaRoot root) : base(root) {}
        public StartPurchaseResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { result=(StartPurchaseResult)_input.ReadUint(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, (uint)result);
        }
    }

    public class SyncReq : ProtoItem {
        /// <summary>
        /// deviceId is always sent. language and clientVersion are optional and are omitted when
        /// null or "".
        /// </summary>
        public string deviceId=string.Empty;
        [DefaultValue("")]
        public string language=string.Empty;
        [DefaultValue("")]
        public string clientVersion=string.Empty;

        public SyncReq(RakshaRoot root) : base(root) {}
        public SyncReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { deviceId=_input.ReadString(); break; }
                case 2: { language=_input.ReadString(); break; }
                case 3: { clientVersion=_input.ReadString(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, deviceId);
            if ((language!=null)&&(language!="")) { _output.Write(2, language); }
            if ((clientVersion!=null)&&(clientVersion!="")) { _output.Write(3, clientVersion); }
        }
    }

    /// <summary>
    /// Uses keys 1 to 5, then 9 and 10. Keys 6 to 8 are not read here, so they fall through to Skip
    /// if they arrive.
    /// </summary>
    public class SyncResp : ProtoItem {
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.UserProfileTO userProfile=null;
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.LeagueRoomTO leagueRoom=null;
        /// <summary>
        /// Starts as an empty array. A reader that receives no key 3 keeps this empty array rather
        /// than null.
        /// </summary>
        public com.torvinex.pangolin.config.Reward[] rewards=new com.torvinex.pangolin.config.Reward[0];
        [DefaultValue(false)]
        public bool restorePending=false;
        [DefaultValue(false)]
        public bool isDebug=false;
        [DefaultValue(false)]
        public bool isLegend=false;
        [DefaultValue(false)]
        public bool isIAPBlocked=false;

        public SyncResp(RakshaRoot root) : base(root) {}
        public SyncResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { userProfile=(com.torvinex.pangolin.model.UserProfileTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
                case 2: { leagueRoom=(com.torvinex.pangolin.model.LeagueRoomTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.LeagueRoomTO)); break; }
                // Unlike the other array reads, this passes Reward.ReadAndCreate as a second
                // argument, which ReadObjects is given for building each Reward element.
                case 3: { rewards=(com.torvinex.pangolin.config.Reward[])_input.ReadObjects(typeof(com.torvinex.pangolin.config.Reward), com.torvinex.pangolin.config.Reward.ReadAndCreate); break; }
                case 4: { restorePending=_input.ReadBool(); break; }
                case 5: { isDebug=_input.ReadBool(); break; }
                case 9: { isLegend=_input.ReadBool(); break; }
                case 10: { isIAPBlocked=_input.ReadBool(); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            // The two nested objects are omitted while null, and a reader then leaves them null.
            // Callers reading a SyncResp need to handle both being absent.
            if (userProfile!=null) { _output.Write(1, userProfile, heap:true); }
            if (leagueRoom!=null) { _output.Write(2, leagueRoom, heap:true); }
            if (rewards!=null) { _output.Write(3, rewards); }
            // All four flags are written even when false, so a reader always receives explicit
            // values for keys 4, 5, 9 and 10.
            _output.Write(4, restorePending);
            _output.Write(5, isDebug);
            _output.Write(9, isLegend);
            _output.Write(10, isIAPBlocked);
        }
    }

    public class UpdateLeagueRoomReq : ProtoItem {
        /// <summary>
        /// tierId is always sent, even when empty. profile is sent only when non-null.
        /// </summary>
        public string tierId=string.Empty;
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.UserProfileTO profile=null;

        public UpdateLeagueRoomReq(RakshaRoot root) : base(root) {}
        public UpdateLeagueRoomReq() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { tierId=_input.ReadString(); break; }
                case 2: { profile=(com.torvinex.pangolin.model.UserProfileTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, tierId);
            if (profile!=null) { _output.Write(2, profile, heap:true); }
        }
    }

    public class UpdateLeagueRoomResp : ProtoItem {
        /// <summary>
        /// The only field. A reader that receives no key 1 keeps this null.
        /// </summary>
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.LeagueRoomTO leagueRoom=null;

        public UpdateLeagueRoomResp(RakshaRoot root) : base(root) {}
        public UpdateLeagueRoomResp() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { leagueRoom=(com.torvinex.pangolin.model.LeagueRoomTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.LeagueRoomTO)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            if (leagueRoom!=null) { _output.Write(1, leagueRoom, heap:true); }
        }
    }

    public class UpdateProfileAudit : ProtoItem {
        /// <summary>
        /// Same shape as UpdateLeagueRoomReq, with a required string under key 1 and an optional
        /// UserProfileTO under key 2, but here key 1 holds a device id.
        /// </summary>
        public string deviceId=string.Empty;
        [DefaultValue(null)]
        public com.torvinex.pangolin.model.UserProfileTO userProfile=null;

        public UpdateProfileAudit(RakshaRoot root) : base(root) {}
        public UpdateProfileAudit() {}



        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1: { deviceId=_input.ReadString(); break; }
                case 2: { userProfile=(com.torvinex.pangolin.model.UserProfileTO)_input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
                default: { _input.Skip(); break; }
            }
        }

        public override void Write(ProtoOutput _output) {
            _output.Write(1, deviceId);
            // The profile is left out when null, so a reader may see only deviceId.
            if (userProfile!=null) { _output.Write(2, userProfile, heap:true); }
        }
    }

}
