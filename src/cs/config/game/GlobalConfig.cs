/*
 * GlobalConfig holds game-wide settings that ReadKey fills one numbered key at a time from a
 * ProtoInput and that Write sends back out to a ProtoOutput under the same key numbers. Plain
 * numbers, strings, arrays and nested objects are public fields. Each link to another config
 * record is kept twice: once as a public *_id string, which is what gets serialized, and once as a
 * private cache field. A matching property resolves the cache from GetDb<GameConfig>(). Setters
 * update the id and the cache together, so the two stay consistent whichever one a caller changes
 * through the property.
 */
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    /// <summary>
    /// Fields with a [DefaultValue] attribute only describe a default; the value a fresh instance
    /// actually holds comes from the field initializer, or from the type's zero value when there is
    /// none.
    /// </summary>
    public class GlobalConfig : RakshaItem
    {
        [DefaultValue(0)]
        public int SaveVersion;
        [DefaultValue(0)]
        public int MinimumSaveVersion;
        [DefaultValue(0)]
        public int StartingPremiumCurrency;
        [DefaultValue(0)]
        public int StartingSoftCurrency1;
        [DefaultValue(0)]
        public int ActiveMissionCount;
        /// <summary>
        /// Private reference caches like this one are never read or written by ReadKey or Write;
        /// only the paired StartingVehicle_id travels, and the StartingVehicle getter fills this
        /// field on demand.
        /// </summary>
        private VehicleTemplate _StartingVehicle;
        private PlayerUpgrades _PlayerUpgradeSet;
        [DefaultValue(null)]
        public BalanceConstants BalanceConstants;
        private LootTableTemplate _TransformationLootTable;
        private BuffTemplate _InvulnerableBuff;
        [DefaultValue(0)]
        public int KeyRechargeSeconds;
        [DefaultValue(0)]
        public int StartingMaxSoftCurrency2;
        /// <summary>
        /// Array caches follow a different rule from the single-reference caches: they are loaded
        /// only while null. Once filled, the getter keeps returning this array even if
        /// StartingMissionFlow_id is later reassigned directly, for example by ReadKey key 19; only
        /// the property setter replaces both together.
        /// </summary>
        private MissionTemplate[] _StartingMissionFlow;
        [DefaultValue(null)]
        public VideoAdConstants VideoAdConstants;
        [DefaultValue(0)]
        public int MaxPlayersPerRoom;
        private ChestTemplate _ServerAwardedChestConfig;
        private OnboardingFlowTemplate[] _onboardingFlows;
        [DefaultValue(0)]
        public int MaxPremiumPerRace;
        private BuffTemplate _EndLevelInvulnerableBuff;
        private LoadingScreenConfig _LoadingScreenConfig;
        [DefaultValue(0)]
        public int JobRechargeSeconds;
        [DefaultValue(null)]
        public Resource RewardForRating;
        [DefaultValue(null)]
        public TopLeaderboardConstants TopLeaderboardConstants;
        private Tag _TimedBoostBuffTag;
        [DefaultValue(0)]
        public int ExtraPlayersToLoadInLeagueRoom;
        private BuffTemplate _ContinueBuff;
        [DefaultValue(0)]
        public int RecoveryCodeFieldMaxCharacters;
        private Tag _RaceLimitedXpBuffTag;
        [DefaultValue(0)]
        public int EntriesToDeleteOnSwitchingTier;
        /// <summary>
        /// Unlike the other strings, id has no DefaultValue attribute. Write emits it under key 1
        /// even when it is empty.
        /// </summary>
        public string id = String.Empty;
        [DefaultValue("")]
        public string StartingVehicle_id = String.Empty;
        [DefaultValue("")]
        public string PlayerUpgradeSet_id = String.Empty;
        [DefaultValue("")]
        public string PlayerDataTableKeyLive = String.Empty;
        [DefaultValue("")]
        public string PlayerDataTableKeyDebug = String.Empty;
        [DefaultValue("")]
        public string TransformationLootTable_id = String.Empty;
        [DefaultValue("")]
        public string InvulnerableBuff_id = String.Empty;
        /// <summary>
        /// Id arrays start as empty arrays rather than null, so Write at key 19 receives a real
        /// array unless a caller or ReadKey stores null here.
        /// </summary>
        public string[] StartingMissionFlow_id = new string[0];
        /// <summary>
        /// PlayerBuffPruneTime, MaxRunLengthInSeconds, NumLanes and the three float factors below
        /// start from their initializers. If a stream lacks their keys, ReadKey leaves those
        /// starting values in place.
        /// </summary>
        [DefaultValue(600)]
        public int PlayerBuffPruneTime = 600;
        [DefaultValue("")]
        public string ServerAwardedChestConfig_id = String.Empty;
        public string[] onboardingFlows_id = new string[0];
        [DefaultValue(600)]
        public long MaxRunLengthInSeconds = 600L;
        [DefaultValue(5)]
        public int NumLanes = 5;
        [DefaultValue(0.01f)]
        public float PlayerLevelScoreMultiplier = 0.01f;
        [DefaultValue(0.00066666666f)]
        public float DistanceScoreMod = 0.00066666666f;
        [DefaultValue(1.2f)]
        public float ShiftingFactor = 1.2f;
        /// <summary>
        /// DefaultBots is stored as embedded BotTemplate objects rather than ids. It is read with
        /// ReadObjects and has no lazy property.
        /// </summary>
        public BotTemplate[] DefaultBots = new BotTemplate[0];
        [DefaultValue("")]
        public string EndLevelInvulnerableBuff_id = String.Empty;
        [DefaultValue("")]
        public string LoadingScreenConfig_id = String.Empty;
        [DefaultValue("")]
        public string IOSRatingURL = String.Empty;
        [DefaultValue("")]
        public string AndroidRatingURL = String.Empty;
        [DefaultValue("")]
        public string TimedBoostBuffTag_id = String.Empty;
        /// <summary>
        /// These three lists are plain string arrays with no lookup property. Write emits each
        /// under keys 42 to 44 without a null check.
        /// </summary>
        public string[] PreCacheSprites = new string[0];
        public string[] PreCacheTextures = new string[0];
        public string[] PreCacheDialogs = new string[0];
        [DefaultValue("")]
        public string TermsAndConditionsUrl = String.Empty;
        [DefaultValue("")]
        public string PrivacyPolicyUrl = String.Empty;
        public string[] Table = new string[0];
        [DefaultValue("")]
        public string ContinueBuff_id = String.Empty;
        [DefaultValue("")]
        public string RaceLimitedXpBuffTag_id = String.Empty;

        /// <summary>
        /// Passes the root to the RakshaItem base. The parameterless constructor below calls the
        /// base default constructor implicitly.
        /// </summary>
        public GlobalConfig(RakshaRoot root) : base(root) { }

        public GlobalConfig() { }

        /// <summary>
        /// JsonIgnore makes JsonFx skip this property, so JSON output carries
        /// StartingMissionFlow_id and not the resolved templates.
        /// </summary>
        [JsonIgnore]
		public MissionTemplate[] StartingMissionFlow
        {
            get 
            {
                // For example, with StartingMissionFlow_id = ["m1","m2"], the first get calls
                // GetMissionDatabaseList once and caches the result. Every later get returns that
                // same array without another lookup.
                if (_StartingMissionFlow == null)
                {
                    _StartingMissionFlow = GetDb<GameConfig>().GetMissionDatabaseList(StartingMissionFlow_id);
                }
                return _StartingMissionFlow;
            }
        
            set 
            {
                // _GetListIds turns the templates into their id strings through the o => o.id
                // selector. The ids are assigned before the cache, so Write reflects the new list
                // at once.
                StartingMissionFlow_id = _GetListIds(value, o => o.id);
                _StartingMissionFlow = value;
            }
        }
		
        [JsonIgnore]
		public OnboardingFlowTemplate[] onboardingFlows
        {
            get 
            {
                if (_onboardingFlows == null)
                {
                    // Same null-only caching as StartingMissionFlow, using onboardingFlows_id and
                    // GetOnboardingFlowsList.
                    _onboardingFlows = GetDb<GameConfig>().GetOnboardingFlowsList(onboardingFlows_id);
                }
                return _onboardingFlows;
            }
        
            set 
            {
                onboardingFlows_id = _GetListIds(value, o => o.id);
                _onboardingFlows = value;
            }
        }
		
        [JsonIgnore]
        public VehicleTemplate StartingVehicle
        {
            get 
            {
                // Unlike the array properties, this check runs on every get. The cache and current
                // id go to _IsPropertyDirty, and the record is fetched again by id whenever that
                // call reports true.
                if (_IsPropertyDirty(_StartingVehicle, StartingVehicle_id))
                {
                    _StartingVehicle = GetDb<GameConfig>().GetPlayerVehicleDatabaseById(StartingVehicle_id);
                }
                return _StartingVehicle;
            }
        
            set 
            {
                // Assigning null clears the id to String.Empty. Write then omits key 8, and a
                // later read leaves StartingVehicle_id at its empty initializer.
                StartingVehicle_id = value != null ? value.id : String.Empty;
                _StartingVehicle = value;
            }
        }
		
        [JsonIgnore]
        public PlayerUpgrades PlayerUpgradeSet
        {
            get 
            {
                if (_IsPropertyDirty(_PlayerUpgradeSet, PlayerUpgradeSet_id))
                {
                    // Resolves through GetPlayerUpgradesDatabaseById with the same dirty check and
                    // setter pattern as StartingVehicle. A null value stores an empty id, which
                    // Write skips.
                    _PlayerUpgradeSet = GetDb<GameConfig>().GetPlayerUpgradesDatabaseById(PlayerUpgradeSet_id);
                }
                return _PlayerUpgradeSet;
            }
        
            set 
            {
                PlayerUpgradeSet_id = value != null ? value.id : String.Empty;
                _PlayerUpgradeSet = value;
            }
        }
		
        [JsonIgnore]
        public LootTableTemplate TransformationLootTable
        {
            get 
            {
                if (_IsPropertyDirty(_TransformationLootTable, TransformationLootTable_id))
                {
                    // Loot tables come from their own database lookup, GetLootTableDatabaseById,
                    // keyed by TransformationLootTable_id.
                    _TransformationLootTable = GetDb<GameConfig>().GetLootTableDatabaseById(TransformationLootTable_id);
                }
                return _TransformationLootTable;
            }
        
            set 
            {
                TransformationLootTable_id = value != null ? value.id : String.Empty;
                _TransformationLootTable = value;
            }
        }
		
        [JsonIgnore]
        public BuffTemplate InvulnerableBuff
        {
            get 
            {
                if (_IsPropertyDirty(_InvulnerableBuff, InvulnerableBuff_id))
                {
                    // InvulnerableBuff, EndLevelInvulnerableBuff and ContinueBuff all resolve
                    // through GetBuffDatabaseById. They differ only in which id field they read
                    // and write.
                    _InvulnerableBuff = GetDb<GameConfig>().GetBuffDatabaseById(InvulnerableBuff_id);
                }
                return _InvulnerableBuff;
            }
        
            set 
            {
                InvulnerableBuff_id = value != null ? value.id : String.Empty;
                _InvulnerableBuff = value;
            }
        }
		
        [JsonIgnore]
        public ChestTemplate ServerAwardedChestConfig
        {
            get 
            {
                if (_IsPropertyDirty(_ServerAwardedChestConfig, ServerAwardedChestConfig_id))
                {
                    // Resolved by GetChestDatabaseById. A null assignment removes key 23 from
                    // Write's output.
                    _ServerAwardedChestConfig = GetDb<GameConfig>().GetChestDatabaseById(ServerAwardedChestConfig_id);
                }
                return _ServerAwardedChestConfig;
            }
        
            set 
            {
                ServerAwardedChestConfig_id = value != null ? value.id : String.Empty;
                _ServerAwardedChestConfig = value;
            }
        }
		
        [JsonIgnore]
        public BuffTemplate EndLevelInvulnerableBuff
        {
            get 
            {
                if (_IsPropertyDirty(_EndLevelInvulnerableBuff, EndLevelInvulnerableBuff_id))
                {
                    _EndLevelInvulnerableBuff = GetDb<GameConfig>().GetBuffDatabaseById(EndLevelInvulnerableBuff_id);
                }
                return _EndLevelInvulnerableBuff;
            }
        
            set 
            {
                EndLevelInvulnerableBuff_id = value != null ? value.id : String.Empty;
                _EndLevelInvulnerableBuff = value;
            }
        }
		
        [JsonIgnore]
        public LoadingScreenConfig LoadingScreenConfig
        {
            get 
            {
                if (_IsPropertyDirty(_LoadingScreenConfig, LoadingScreenConfig_id))
                {
                    // Uses GetLoadingScreenConfigById, keyed by LoadingScreenConfig_id, which is
                    // serialized under key 34.
                    _LoadingScreenConfig = GetDb<GameConfig>().GetLoadingScreenConfigById(LoadingScreenConfig_id);
                }
                return _LoadingScreenConfig;
            }
        
            set 
            {
                LoadingScreenConfig_id = value != null ? value.id : String.Empty;
                _LoadingScreenConfig = value;
            }
        }
		
        [JsonIgnore]
        public Tag TimedBoostBuffTag
        {
            get 
            {
                if (_IsPropertyDirty(_TimedBoostBuffTag, TimedBoostBuffTag_id))
                {
                    // Both Tag properties, this one and RaceLimitedXpBuffTag, resolve through
                    // GetTagById with their own id fields.
                    _TimedBoostBuffTag = GetDb<GameConfig>().GetTagById(TimedBoostBuffTag_id);
                }
                return _TimedBoostBuffTag;
            }
        
            set 
            {
                TimedBoostBuffTag_id = value != null ? value.id : String.Empty;
                _TimedBoostBuffTag = value;
            }
        }
		
        [JsonIgnore]
        public BuffTemplate ContinueBuff
        {
            get 
            {
                if (_IsPropertyDirty(_ContinueBuff, ContinueBuff_id))
                {
                    _ContinueBuff = GetDb<GameConfig>().GetBuffDatabaseById(ContinueBuff_id);
                }
                return _ContinueBuff;
            }
        
            set 
            {
                ContinueBuff_id = value != null ? value.id : String.Empty;
                _ContinueBuff = value;
            }
        }
		
        [JsonIgnore]
        public Tag RaceLimitedXpBuffTag
        {
            get 
            {
                if (_IsPropertyDirty(_RaceLimitedXpBuffTag, RaceLimitedXpBuffTag_id))
                {
                    _RaceLimitedXpBuffTag = GetDb<GameConfig>().GetTagById(RaceLimitedXpBuffTag_id);
                }
                return _RaceLimitedXpBuffTag;
            }
        
            set 
            {
                RaceLimitedXpBuffTag_id = value != null ? value.id : String.Empty;
                _RaceLimitedXpBuffTag = value;
            }
        }

        /// <summary>
        /// Each call stores one value selected by _key. Numbers with no case, such as 6, 13, 16, 24
        /// and 40, go to _input.Skip() and are not stored.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: id = _input.ReadString(); break;
                case 2: SaveVersion = _input.ReadInt(); break;
                case 3: MinimumSaveVersion = _input.ReadInt(); break;
                case 4: StartingPremiumCurrency = _input.ReadInt(); break;
                case 5: StartingSoftCurrency1 = _input.ReadInt(); break;
                case 7: ActiveMissionCount = _input.ReadInt(); break;
                case 8: StartingVehicle_id = _input.ReadString(); break;
                case 9: PlayerUpgradeSet_id = _input.ReadString(); break;
                case 10: PlayerDataTableKeyLive = _input.ReadString(); break;
                case 11: PlayerDataTableKeyDebug = _input.ReadString(); break;
                // Nested objects are read with ReadObject given the concrete type, then cast. Keys
                // 20, 36 and 39 follow the same pattern.
                case 12: this.BalanceConstants = (BalanceConstants)_input.ReadObject(typeof(BalanceConstants)); break;
                case 14: TransformationLootTable_id = _input.ReadString(); break;
                case 15: InvulnerableBuff_id = _input.ReadString(); break;
                case 17: KeyRechargeSeconds = _input.ReadInt(); break;
                case 18: StartingMaxSoftCurrency2 = _input.ReadInt(); break;
                // ReadStrings replaces the whole id array, but a StartingMissionFlow array already
                // cached is not cleared here.
                case 19: StartingMissionFlow_id = _input.ReadStrings(); break;
                case 20: this.VideoAdConstants = (VideoAdConstants)_input.ReadObject(typeof(VideoAdConstants)); break;
                case 21: MaxPlayersPerRoom = _input.ReadInt(); break;
                case 22: PlayerBuffPruneTime = _input.ReadInt(); break;
                case 23: ServerAwardedChestConfig_id = _input.ReadString(); break;
                case 25: onboardingFlows_id = _input.ReadStrings(); break;
                case 26: MaxPremiumPerRace = _input.ReadInt(); break;
                // Key 27 is read with ReadLong because MaxRunLengthInSeconds is a long. Write
                // passes the same long field for key 27, so both sides use the long form.
                case 27: MaxRunLengthInSeconds = _input.ReadLong(); break;
                case 28: NumLanes = _input.ReadInt(); break;
                case 29: PlayerLevelScoreMultiplier = _input.ReadFloat(); break;
                case 30: DistanceScoreMod = _input.ReadFloat(); break;
                case 31: ShiftingFactor = _input.ReadFloat(); break;
                // Key 32 uses ReadObjects and a cast to BotTemplate[], giving the array of
                // embedded bots.
                case 32: DefaultBots = (BotTemplate[])_input.ReadObjects(typeof(BotTemplate)); break;
                case 33: EndLevelInvulnerableBuff_id = _input.ReadString(); break;
                case 34: LoadingScreenConfig_id = _input.ReadString(); break;
                case 35: JobRechargeSeconds = _input.ReadInt(); break;
                case 36: RewardForRating = (Resource)_input.ReadObject(typeof(Resource)); break;
                case 37: IOSRatingURL = _input.ReadString(); break;
                case 38: AndroidRatingURL = _input.ReadString(); break;
                case 39: this.TopLeaderboardConstants = (TopLeaderboardConstants)_input.ReadObject(typeof(TopLeaderboardConstants)); break;
                case 41: TimedBoostBuffTag_id = _input.ReadString(); break;
                case 42: PreCacheSprites = _input.ReadStrings(); break;
                case 43: PreCacheTextures = _input.ReadStrings(); break;
                case 44: PreCacheDialogs = _input.ReadStrings(); break;
                case 45: ExtraPlayersToLoadInLeagueRoom = _input.ReadInt(); break;
                case 46: TermsAndConditionsUrl = _input.ReadString(); break;
                case 47: PrivacyPolicyUrl = _input.ReadString(); break;
                case 48: Table = _input.ReadStrings(); break;
                case 49: ContinueBuff_id = _input.ReadString(); break;
                case 50: RecoveryCodeFieldMaxCharacters = _input.ReadInt(); break;
                case 51: RaceLimitedXpBuffTag_id = _input.ReadString(); break;
                case 52: EntriesToDeleteOnSwitchingTier = _input.ReadInt(); break;
                // Any key this class does not recognise is passed to Skip rather than stored.
                default: _input.Skip(); break;
            }
        }

        /// <summary>
        /// Keys go out in ascending order, matching the cases in ReadKey. Numbers, floats and
        /// string arrays are always written. Strings are written only when non-empty, and nested
        /// objects only when non-null. For example, an empty InvulnerableBuff_id produces no key
        /// 15, and reading that output back leaves the field at String.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            _output.Write(2u, SaveVersion);
            _output.Write(3u, MinimumSaveVersion);
            _output.Write(4u, StartingPremiumCurrency);
            _output.Write(5u, StartingSoftCurrency1);
            _output.Write(7u, ActiveMissionCount);
            if (!String.IsNullOrEmpty(StartingVehicle_id))
                _output.Write(8u, StartingVehicle_id);
            if (!String.IsNullOrEmpty(PlayerUpgradeSet_id))
                _output.Write(9u, PlayerUpgradeSet_id);
            if (!String.IsNullOrEmpty(PlayerDataTableKeyLive))
                _output.Write(10u, PlayerDataTableKeyLive);
            if (!String.IsNullOrEmpty(PlayerDataTableKeyDebug))
                _output.Write(11u, PlayerDataTableKeyDebug);
            // Nested objects are written with an extra true argument. Keys 20, 36 and 39 do the
            // same.
            if (this.BalanceConstants != null)
                _output.Write(12u, this.BalanceConstants, true);
            if (!String.IsNullOrEmpty(TransformationLootTable_id))
                _output.Write(14u, TransformationLootTable_id);
            if (!String.IsNullOrEmpty(InvulnerableBuff_id))
                _output.Write(15u, InvulnerableBuff_id);
            _output.Write(17u, KeyRechargeSeconds);
            _output.Write(18u, StartingMaxSoftCurrency2);
            // The id arrays at keys 19 and 25 are written with no null check, unlike DefaultBots
            // at key 32.
            _output.Write(19u, StartingMissionFlow_id);
            if (this.VideoAdConstants != null)
                _output.Write(20u, this.VideoAdConstants, true);
            _output.Write(21u, MaxPlayersPerRoom);
            _output.Write(22u, PlayerBuffPruneTime);
            if (!String.IsNullOrEmpty(ServerAwardedChestConfig_id))
                _output.Write(23u, ServerAwardedChestConfig_id);
            _output.Write(25u, onboardingFlows_id);
            _output.Write(26u, MaxPremiumPerRace);
            _output.Write(27u, MaxRunLengthInSeconds);
            _output.Write(28u, NumLanes);
            _output.Write(29u, PlayerLevelScoreMultiplier);
            _output.Write(30u, DistanceScoreMod);
            _output.Write(31u, ShiftingFactor);
            // DefaultBots is the only array field checked for null before writing.
            if (DefaultBots != null)
                _output.Write(32u, DefaultBots);
            if (!String.IsNullOrEmpty(EndLevelInvulnerableBuff_id))
                _output.Write(33u, EndLevelInvulnerableBuff_id);
            if (!String.IsNullOrEmpty(LoadingScreenConfig_id))
                _output.Write(34u, LoadingScreenConfig_id);
            _output.Write(35u, JobRechargeSeconds);
            if (RewardForRating != null)
                _output.Write(36u, RewardForRating, true);
            if (!String.IsNullOrEmpty(IOSRatingURL))
                _output.Write(37u, IOSRatingURL);
            if (!String.IsNullOrEmpty(AndroidRatingURL))
                _output.Write(38u, AndroidRatingURL);
            if (this.TopLeaderboardConstants != null)
                _output.Write(39u, this.TopLeaderboardConstants, true);
            if (!String.IsNullOrEmpty(TimedBoostBuffTag_id))
                _output.Write(41u, TimedBoostBuffTag_id);
            _output.Write(42u, PreCacheSprites);
            _output.Write(43u, PreCacheTextures);
            _output.Write(44u, PreCacheDialogs);
            _output.Write(45u, ExtraPlayersToLoadInLeagueRoom);
            if (!String.IsNullOrEmpty(TermsAndConditionsUrl))
                _output.Write(46u, TermsAndConditionsUrl);
            if (!String.IsNullOrEmpty(PrivacyPolicyUrl))
                _output.Write(47u, PrivacyPolicyUrl);
            // Table goes out under key 48, matching ReadStrings in ReadKey.
            _output.Write(48u, Table);
            if (!String.IsNullOrEmpty(ContinueBuff_id))
                _output.Write(49u, ContinueBuff_id);
            _output.Write(50u, RecoveryCodeFieldMaxCharacters);
            if (!String.IsNullOrEmpty(RaceLimitedXpBuffTag_id))
                _output.Write(51u, RaceLimitedXpBuffTag_id);
            // Key 52 is the highest number written, and it matches the last case ReadKey handles.
            _output.Write(52u, EntriesToDeleteOnSwitchingTier);
        }
    }
}
