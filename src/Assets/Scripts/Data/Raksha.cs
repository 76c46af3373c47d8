/*
 * Game configuration records, each a RakshaItem that loads itself from a ProtoInput stream one
 * numbered key at a time in ReadKey and saves itself to a ProtoOutput in Write under the same key
 * numbers. Key numbers, not field order, tie a stored value to its field, so Write and ReadKey of
 * a class must keep the same number and value kind for each field. Several records keep a string
 * id and resolve it lazily, through GetDb, to an object in GameConfig or LangConfig, refreshing
 * the cached object when _IsPropertyDirty reports it. ChestTemplate also merges its own rewards
 * with matching GameConfig chest items and caches that merged array.
 */
using System.Linq;
using JsonFx.Json;
using raksha;
using com.torvinex.sharedlang;

namespace com.torvinex.pangolin.config
{
    /// <summary>
    /// Holds reporting settings as one integer and two integer arrays stored under keys 1 to 3.
    /// </summary>
    public class AnalyticsConfig : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int appsflyerReportingWindow = 0;
        /// <summary>
        /// Both arrays start empty rather than null, so code that reads them before or without a
        /// load can iterate them without a null check.
        /// </summary>
        public  int[]   appsflyerRacesPlayedReports = new int[0];
        public  int[]   appsflyerVideoAdsWatchedReports = new int[0];
    
        public AnalyticsConfig(RakshaRoot root) : base(root) {}
        public AnalyticsConfig() : base() {}
        /// <summary>
        /// Assigns the field for one stored key; any key number this class does not know goes to
        /// Skip and changes no field.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                // The Z read here pairs with the WriteZ call for the same key in Write, and the
                // two must be changed together.
                appsflyerReportingWindow = _input.ReadIntZ();
                break;
            case 2:
                // Each array key replaces the field with the newly read array, so if a key occurs
                // twice only the last array is kept.
                appsflyerRacesPlayedReports = _input.ReadIntZs();
                break;
            case 3:
                appsflyerVideoAdsWatchedReports = _input.ReadIntZs();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        /// <summary>
        /// All three fields are written every time, including a zero window and empty arrays.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.WriteZ(1u, appsflyerReportingWindow);
            _output.WriteZ(2u, appsflyerRacesPlayedReports);
            _output.WriteZ(3u, appsflyerVideoAdsWatchedReports);
        }
    }
    
    /// <summary>
    /// Holds an aspect-ratio range as two floats under keys 1 and 2.
    /// </summary>
    public class AspectRatioMatcher : RakshaItem
    {
        /// <summary>
        /// Without key 1 in the stream the minimum stays at 1000, and without key 2 the maximum
        /// stays at 0.0001, so an unloaded matcher has its minimum above its maximum.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(1000f)]
        public  float minimumAspectRatio = 1000;
        [System.ComponentModel.DefaultValueAttribute(0.0001f)]
        public  float maximumAspectRatio = 0.0001f;
    
        public AspectRatioMatcher(RakshaRoot root) : base(root) {}
        public AspectRatioMatcher() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                minimumAspectRatio = _input.ReadFloat();
                break;
            case 2:
                maximumAspectRatio = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        /// <summary>
        /// Both floats are written unconditionally, so a saved matcher always carries both keys and
        /// a reload restores the stored values rather than the initializers.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, minimumAspectRatio);
            _output.Write(2u, maximumAspectRatio);
        }
    }
    
    public partial class BalanceConstants : RakshaItem
    {
        /// <summary>
        /// Balance values whose stored keys are 1, 5, 6 and 13 to 22; any other key number read
        /// falls to Skip.
        /// </summary>
        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int PlayerVehicleHeightWhenHeld = 0;
        /// <summary>
        /// ContinueCosts and XPBalanceTable are arrays of nested records, read through ReadObjects
        /// with their element type and written only when not null.
        /// </summary>
        public  Resource[]   ContinueCosts = new Resource[0];
        public  XPBalanceTableItem[]   XPBalanceTable = new XPBalanceTableItem[0];
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float MissionDifficultyIncrease = 0f;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float RivalXPBonusIncrease = 0f;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long RivalSpawnInterval = 0;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long RivalSpawnMinDistance = 0;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long BossMinSpawnInterval;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long BossMaxSpawnInterval;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long TransformationMinSpawnInterval;
        [System.ComponentModel.DefaultValueAttribute(0L)]
        public  long TransformationMaxSpawnInterval;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float ShieldDepleteRate = 0;
    
        public BalanceConstants(RakshaRoot root) : base(root) {}
        public BalanceConstants() : base() {}
        /// <summary>
        /// Assigns one field per key: key 1 is a string, 5 an int, 16 to 21 longs and 14, 15 and 22
        /// floats, and each kind must match what Write uses for the same key.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 5:
                PlayerVehicleHeightWhenHeld = _input.ReadInt();
                break;
            case 6:
                // The cast succeeds only because ReadObjects returns an array typed to the
                // Resource element type passed in.
                ContinueCosts = (Resource[])_input.ReadObjects(typeof(Resource));
                break;
            case 13:
                XPBalanceTable = (XPBalanceTableItem[])_input.ReadObjects(typeof(XPBalanceTableItem));
                break;
            case 14:
                MissionDifficultyIncrease = _input.ReadFloat();
                break;
            case 15:
                RivalXPBonusIncrease = _input.ReadFloat();
                break;
            case 16:
                RivalSpawnInterval = _input.ReadLong();
                break;
            case 17:
                RivalSpawnMinDistance = _input.ReadLong();
                break;
            case 18:
                BossMinSpawnInterval = _input.ReadLong();
                break;
            case 19:
                BossMaxSpawnInterval = _input.ReadLong();
                break;
            case 20:
                TransformationMinSpawnInterval = _input.ReadLong();
                break;
            case 21:
                TransformationMaxSpawnInterval = _input.ReadLong();
                break;
            case 22:
                ShieldDepleteRate = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        /// <summary>
        /// Every scalar field is written each time, even when zero, and an array is skipped only
        /// when null; the initial empty arrays are not null and so are passed to Write.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            _output.Write(5u, PlayerVehicleHeightWhenHeld);
            if(ContinueCosts != null)
            {
                _output.Write(6u, ContinueCosts);
            }
            if(XPBalanceTable != null)
            {
                _output.Write(13u, XPBalanceTable);
            }
            _output.Write(14u, MissionDifficultyIncrease);
            _output.Write(15u, RivalXPBonusIncrease);
            _output.Write(16u, RivalSpawnInterval);
            _output.Write(17u, RivalSpawnMinDistance);
            _output.Write(18u, BossMinSpawnInterval);
            _output.Write(19u, BossMaxSpawnInterval);
            _output.Write(20u, TransformationMinSpawnInterval);
            _output.Write(21u, TransformationMaxSpawnInterval);
            _output.Write(22u, ShieldDepleteRate);
        }
    }
    
    /// <summary>
    /// Pairs an obstacle sequence, stored by id, with a float delay.
    /// </summary>
    public class BossObstacleItem : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string obstacleSequence_id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float delay = 0f;
    
        /// <summary>
        /// Cache for the object the id names; the property below keeps it and obstacleSequence_id
        /// together.
        /// </summary>
        private ObstacleSequenceTemplate _obstacleSequence;
        [JsonIgnore]
        public ObstacleSequenceTemplate obstacleSequence
        {
            // When _IsPropertyDirty returns true for the cached object and the current id, the
            // getter looks the id up in GameConfig with GetObstacleSequenceDatabaseById and
            // replaces the cache; otherwise it returns the cached object.
            get { if(this._IsPropertyDirty(this._obstacleSequence, this.obstacleSequence_id)) this._obstacleSequence = GetDb<GameConfig>().GetObstacleSequenceDatabaseById(this.obstacleSequence_id); return this._obstacleSequence; }
            // Setting the object writes its id into obstacleSequence_id, or string.Empty for null,
            // and caches the object, so the id is what Write saves.
            set { this.obstacleSequence_id = value == null ? string.Empty : value.id; this._obstacleSequence = value; }
        }
    
    
        public BossObstacleItem(RakshaRoot root) : base(root) {}
        public BossObstacleItem() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            // The delay is key 1 and the sequence id key 2, the reverse of the declaration order;
            // only the key numbers matter to the stream.
            case 1:
                delay = _input.ReadFloat();
                break;
            case 2:
                obstacleSequence_id = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, delay);
            // An empty id is not written, and a reload then leaves obstacleSequence_id at its
            // string.Empty initializer, so empty survives the round trip.
            if(!string.IsNullOrEmpty(obstacleSequence_id))
            {
                _output.Write(2u, obstacleSequence_id);
            }
        }
    }
    
    /// <summary>
    /// A bot's name and picture, both optional strings under keys 1 and 2.
    /// </summary>
    public class BotTemplate : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string name = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string picture = string.Empty;
    
        public BotTemplate(RakshaRoot root) : base(root) {}
        public BotTemplate() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                name = _input.ReadString();
                break;
            case 2:
                picture = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // Each string is written only when it has text; on reload a missing key leaves the
            // string.Empty initializer, which matches what was saved.
            if(!string.IsNullOrEmpty(name))
            {
                _output.Write(1u, name);
            }
            if(!string.IsNullOrEmpty(picture))
            {
                _output.Write(2u, picture);
            }
        }
    }
    
    /// <summary>
    /// Describes a buff as numeric, flag, enum and string fields under keys 1 and 3 to 33; key 2 is
    /// not read and goes to Skip.
    /// </summary>
    public class BuffTemplate : RakshaItem
    {

        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int damage = 0;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int heal = 0;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int damageBonus = 0;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float damageModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float speedBonus = 0;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float speedModifer = 1;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float fireRateModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float difficultyModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool invulnerable = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool piercing = false;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool screenWipe = false;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int stacks = 0;
        /// <summary>
        /// lifeTimeType starts as Timed; Write leaves key 15 out when it is Timed, so a reload
        /// without that key restores Timed from this initializer.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(BuffLifetimeType.Timed)]
        public  BuffLifetimeType lifeTimeType = BuffLifetimeType.Timed;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float duration = 0;
        [System.ComponentModel.DefaultValueAttribute(1)]
        public  int shotCountModifier = 1;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string effect = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool magnet = false;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float collisionScaleModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float difficultyBonus = 0f;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float scoreModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool zoom = false;
        [System.ComponentModel.DefaultValueAttribute(MissionTagType.NA)]
        public  MissionTagType missionTag = MissionTagType.NA;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool refreshDurationOnStack = false;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float cashModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool critical = false;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string sfxEvent = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float xpModifier = 1f;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int shields = 0;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int extraShots = 0;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float boostedExtraDuration = 0f;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool durationBoost = false;
    
        public BuffTemplate(RakshaRoot root) : base(root) {}
        public BuffTemplate() : base() {}
        /// <summary>
        /// Assigns one field per key; if a key occurs more than once, the later value overwrites
        /// the earlier one.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 3:
                damage = _input.ReadInt();
                break;
            case 4:
                heal = _input.ReadInt();
                break;
            case 5:
                damageBonus = _input.ReadInt();
                break;
            case 6:
                damageModifier = _input.ReadFloat();
                break;
            case 7:
                speedBonus = _input.ReadFloat();
                break;
            case 8:
                speedModifer = _input.ReadFloat();
                break;
            case 9:
                fireRateModifier = _input.ReadFloat();
                break;
            case 10:
                difficultyModifier = _input.ReadFloat();
                break;
            case 11:
                invulnerable = _input.ReadBool();
                break;
            case 12:
                piercing = _input.ReadBool();
                break;
            case 13:
                screenWipe = _input.ReadBool();
                break;
            case 14:
                stacks = _input.ReadInt();
                break;
            case 15:
                // Enums are stored as uint and cast back; a stored number with no named member
                // still casts without error and yields an unnamed enum value.
                lifeTimeType = (BuffLifetimeType)_input.ReadUint();
                break;
            case 16:
                duration = _input.ReadFloat();
                break;
            case 17:
                shotCountModifier = _input.ReadInt();
                break;
            case 18:
                effect = _input.ReadString();
                break;
            case 19:
                magnet = _input.ReadBool();
                break;
            case 20:
                collisionScaleModifier = _input.ReadFloat();
                break;
            case 21:
                difficultyBonus = _input.ReadFloat();
                break;
            case 22:
                scoreModifier = _input.ReadFloat();
                break;
            case 23:
                zoom = _input.ReadBool();
                break;
            case 24:
                missionTag = (MissionTagType)_input.ReadUint();
                break;
            case 25:
                refreshDurationOnStack = _input.ReadBool();
                break;
            case 26:
                cashModifier = _input.ReadFloat();
                break;
            case 27:
                critical = _input.ReadBool();
                break;
            case 28:
                sfxEvent = _input.ReadString();
                break;
            case 29:
                xpModifier = _input.ReadFloat();
                break;
            case 30:
                shields = _input.ReadInt();
                break;
            case 31:
                extraShots = _input.ReadInt();
                break;
            case 32:
                boostedExtraDuration = _input.ReadFloat();
                break;
            case 33:
                durationBoost = _input.ReadBool();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // id is written unconditionally, even when empty, unlike effect and sfxEvent, which
            // are written only when they have text.
            _output.Write(1u, id);
            _output.Write(3u, damage);
            _output.Write(4u, heal);
            _output.Write(5u, damageBonus);
            _output.Write(6u, damageModifier);
            _output.Write(7u, speedBonus);
            _output.Write(8u, speedModifer);
            _output.Write(9u, fireRateModifier);
            _output.Write(10u, difficultyModifier);
            _output.Write(11u, invulnerable);
            _output.Write(12u, piercing);
            _output.Write(13u, screenWipe);
            _output.Write(14u, stacks);
            // Enum keys 15 and 24 are written only when they differ from their initializers, Timed
            // and NA; for example a buff with missionTag NA writes no key 24 and reads back as NA.
            if(lifeTimeType != BuffLifetimeType.Timed)
            {
                _output.Write(15u, (uint)lifeTimeType);
            }
            _output.Write(16u, duration);
            _output.Write(17u, shotCountModifier);
            if(!string.IsNullOrEmpty(effect))
            {
                _output.Write(18u, effect);
            }
            _output.Write(19u, magnet);
            _output.Write(20u, collisionScaleModifier);
            _output.Write(21u, difficultyBonus);
            _output.Write(22u, scoreModifier);
            _output.Write(23u, zoom);
            if(missionTag != MissionTagType.NA)
            {
                _output.Write(24u, (uint)missionTag);
            }
            _output.Write(25u, refreshDurationOnStack);
            _output.Write(26u, cashModifier);
            _output.Write(27u, critical);
            if(!string.IsNullOrEmpty(sfxEvent))
            {
                _output.Write(28u, sfxEvent);
            }
            _output.Write(29u, xpModifier);
            _output.Write(30u, shields);
            _output.Write(31u, extraShots);
            _output.Write(32u, boostedExtraDuration);
            _output.Write(33u, durationBoost);
        }
    }
    
    /// <summary>
    /// One weighted reward entry: an id, a nested Resource reward and a float weighting.
    /// </summary>
    public class ChestResource : RakshaItem
    {
        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(null)]
        public  Resource Reward = null;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float Weighting = 0;
    
        public ChestResource(RakshaRoot root) : base(root) {}
        public ChestResource() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                // Reads a single nested Resource; the cast relies on ReadObject returning an
                // instance of the type passed in.
                Reward = (Resource)_input.ReadObject(typeof(Resource));
                break;
            case 3:
                Weighting = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            // A null Reward is left out of the output, and a reload then keeps the null
            // initializer.
            if(Reward != null)
            {
                _output.Write(2u, Reward, true);
            }
            _output.Write(3u, Weighting);
        }
    }
    
    /// <summary>
    /// Chest definition that also serves as an IRewardsSourceInfo, exposing its sprites, prefab,
    /// type and possible rewards through explicit interface members.
    /// </summary>
    public class ChestTemplate : RakshaItem, IRewardsSourceInfo
    {

        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(ChestType.All)]
        public  ChestType chestType = ChestType.All;
        public  Reward[]   Rewards = new Reward[0];
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ChestName_id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ChestOpenSprite = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ChestClosedSprite = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(true)]
        public  bool ShowUnlockSequence = true;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ChestValueSprite = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(0)]
        public  int ChestValueAmount = 0;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string UIEnableGroup = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string prefab = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ChestValueTranslation_id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string Icon = string.Empty;
    
        /// <summary>
        /// Lazy Translation caches for ChestName_id and ChestValueTranslation_id, filled from
        /// LangConfig through GetTranslationById whenever _IsPropertyDirty returns true for the
        /// cache and id.
        /// </summary>
        private Translation _ChestName;
        [JsonIgnore]
        public Translation ChestName
        {
            get { if(this._IsPropertyDirty(this._ChestName, this.ChestName_id)) this._ChestName = GetDb<LangConfig>().GetTranslationById(this.ChestName_id); return this._ChestName; }
            set { this.ChestName_id = value == null ? string.Empty : value.id; this._ChestName = value; }
        }
        private Translation _ChestValueTranslation;
        [JsonIgnore]
        public Translation ChestValueTranslation
        {
            get { if(this._IsPropertyDirty(this._ChestValueTranslation, this.ChestValueTranslation_id)) this._ChestValueTranslation = GetDb<LangConfig>().GetTranslationById(this.ChestValueTranslation_id); return this._ChestValueTranslation; }
            set { this.ChestValueTranslation_id = value == null ? string.Empty : value.id; this._ChestValueTranslation = value; }
        }
    
    
        public ChestTemplate(RakshaRoot root) : base(root) {}
        public ChestTemplate() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                chestType = (ChestType)_input.ReadUint();
                break;
            case 3:
                // Only here is a factory, Reward.ReadAndCreate, passed to ReadObjects alongside
                // the element type.
                Rewards = (Reward[])_input.ReadObjects(typeof(Reward), Reward.ReadAndCreate);
                break;
            case 4:
                ChestName_id = _input.ReadString();
                break;
            case 5:
                ChestOpenSprite = _input.ReadString();
                break;
            case 6:
                ChestClosedSprite = _input.ReadString();
                break;
            case 7:
                ShowUnlockSequence = _input.ReadBool();
                break;
            case 8:
                ChestValueSprite = _input.ReadString();
                break;
            case 9:
                ChestValueAmount = _input.ReadInt();
                break;
            case 10:
                UIEnableGroup = _input.ReadString();
                break;
            case 11:
                prefab = _input.ReadString();
                break;
            case 12:
                ChestValueTranslation_id = _input.ReadString();
                break;
            case 13:
                Icon = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            // chestType is written only when it differs from All, and its absence on reload
            // restores All.
            if(chestType != ChestType.All)
            {
                _output.Write(2u, (uint)chestType);
            }
            if(Rewards != null)
            {
                _output.Write(3u, Rewards);
            }
            if(!string.IsNullOrEmpty(ChestName_id))
            {
                _output.Write(4u, ChestName_id);
            }
            if(!string.IsNullOrEmpty(ChestOpenSprite))
            {
                _output.Write(5u, ChestOpenSprite);
            }
            if(!string.IsNullOrEmpty(ChestClosedSprite))
            {
                _output.Write(6u, ChestClosedSprite);
            }
            _output.Write(7u, ShowUnlockSequence);
            if(!string.IsNullOrEmpty(ChestValueSprite))
            {
                _output.Write(8u, ChestValueSprite);
            }
            _output.Write(9u, ChestValueAmount);
            if(!string.IsNullOrEmpty(UIEnableGroup))
            {
                _output.Write(10u, UIEnableGroup);
            }
            if(!string.IsNullOrEmpty(prefab))
            {
                _output.Write(11u, prefab);
            }
            if(!string.IsNullOrEmpty(ChestValueTranslation_id))
            {
                _output.Write(12u, ChestValueTranslation_id);
            }
            if(!string.IsNullOrEmpty(Icon))
            {
                _output.Write(13u, Icon);
            }
        }
        /// <summary>
        /// Rewards.Length at the time _allRewards was last built; -1 marks it as never built, since
        /// no array has that length.
        /// </summary>
        int allRewardsRewardsLength = -1;
        /// <summary>
        /// Merged reward array cached by GetRewards; Read and SetRoot reset it to null.
        /// </summary>
        Reward[] _allRewards;
        /// <summary>
        /// Clears the merged cache before loading, so GetRewards rebuilds from the newly read
        /// Rewards even if their count is unchanged.
        /// </summary>
        public override void Read(ProtoInput input)
        {
            _allRewards = null;
            base.Read(input);
        }
        /// <summary>
        /// Changes the root only when it differs from the current one, clearing the merged cache
        /// first so the next GetRewards call gathers chest items again; returns this either way.
        /// </summary>
        public override RakshaItem SetRoot(RakshaRoot root)
        {
            if(root != _root)
            {
                _allRewards = null;
                base.SetRoot(root);
            }
            return this;
        }
        
        /// <summary>
        /// Returns this chest's own Rewards followed by each GameConfig ChestTemplateItems entry
        /// whose chest_id equals this id, in that order. It rebuilds only when the cache is null or
        /// Rewards.Length differs from the recorded count; for example 2 own rewards and 3 matching
        /// items give 5 entries and record 2. With another Rewards array of the same length, or
        /// changed ChestTemplateItems, it returns the earlier array until Read or SetRoot clears
        /// it.
        /// </summary>
        public Reward[] GetRewards()
        {
            if(_allRewards == null || allRewardsRewardsLength != Rewards.Length)
            {
                // Concat into a Reward array requires the ChestTemplateItems entries to be Reward
                // or a type derived from it.
                _allRewards = Rewards
                    .Concat(
                    GetDb<GameConfig>().ChestTemplateItems.Where(item => item.chest_id == this.id)
                    )
                    .ToArray();
    
                allRewardsRewardsLength = Rewards.Length;
            }
            return _allRewards;
        }
        /// <summary>
        /// The interface exposes prefab under the name PrefabResource; the other three members map
        /// to the same-named fields.
        /// </summary>
        string IRewardsSourceInfo.UIEnableGroup { get { return UIEnableGroup; } }
        string IRewardsSourceInfo.ChestOpenSprite { get { return ChestOpenSprite; } }
        string IRewardsSourceInfo.PrefabResource { get { return prefab; } }
        ChestType IRewardsSourceInfo.ChestType { get { return chestType; } }
    
        /// <summary>
        /// Interface callers get the same cached merged array as GetRewards.
        /// </summary>
        Reward[] IRewardsSourceInfo.GetPossibleRewards()
        {
            return GetRewards();
        }
    }
    
    /// <summary>
    /// A colour option with an optional unlock cost, a brightness and several texture and colour
    /// strings, stored under keys 2, 3 and 7 to 12; other keys go to Skip.
    /// </summary>
    public class ColorTemplate : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string name = string.Empty;
        [System.ComponentModel.DefaultValueAttribute(null)]
        public  Resource UnlockCost = null;
        [System.ComponentModel.DefaultValueAttribute(1f)]
        public  float Brightness = 1f;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string Livery = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string Specular = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ColorA = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ColorB = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string ColorC = string.Empty;
    
        public ColorTemplate(RakshaRoot root) : base(root) {}
        public ColorTemplate() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 2:
                name = _input.ReadString();
                break;
            case 3:
                UnlockCost = (Resource)_input.ReadObject(typeof(Resource));
                break;
            case 7:
                Brightness = _input.ReadFloat();
                break;
            case 8:
                Livery = _input.ReadString();
                break;
            case 9:
                Specular = _input.ReadString();
                break;
            case 10:
                ColorA = _input.ReadString();
                break;
            case 11:
                ColorB = _input.ReadString();
                break;
            case 12:
                ColorC = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(name))
            {
                _output.Write(2u, name);
            }
            if(UnlockCost != null)
            {
                // Each single nested object in this file is written with the extra true argument,
                // while arrays of objects use the two-argument form.
                _output.Write(3u, UnlockCost, true);
            }
            // Brightness is always written, so a stored 0 reloads as 0 rather than as the
            // initializer 1.
            _output.Write(7u, Brightness);
            if(!string.IsNullOrEmpty(Livery))
            {
                _output.Write(8u, Livery);
            }
            if(!string.IsNullOrEmpty(Specular))
            {
                _output.Write(9u, Specular);
            }
            if(!string.IsNullOrEmpty(ColorA))
            {
                _output.Write(10u, ColorA);
            }
            if(!string.IsNullOrEmpty(ColorB))
            {
                _output.Write(11u, ColorB);
            }
            if(!string.IsNullOrEmpty(ColorC))
            {
                _output.Write(12u, ColorC);
            }
        }
    }
    
    /// <summary>
    /// Pairs a crew logo id with a sprite name; both are left out of the output when empty.
    /// </summary>
    public class CrewLogoConfig : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string sprite = string.Empty;
    
        public CrewLogoConfig(RakshaRoot root) : base(root) {}
        public CrewLogoConfig() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                sprite = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id))
            {
                _output.Write(1u, id);
            }
            if(!string.IsNullOrEmpty(sprite))
            {
                _output.Write(2u, sprite);
            }
        }
    }
    
    /// <summary>
    /// Currency reward that exposes its Resource and level-scaling flag through ICurrencyReward,
    /// and database access through ISpecificRewardBase.
    /// </summary>
    public class CurrencyRewardTemplate : RakshaItem, ICurrencyReward, ISpecificRewardBase
    {
    
        [System.ComponentModel.DefaultValueAttribute(null)]
        public  Resource currency = null;
        [System.ComponentModel.DefaultValueAttribute(false)]
        public  bool scalesWithPlayerLevel = false;
    
        public CurrencyRewardTemplate(RakshaRoot root) : base(root) {}
        public CurrencyRewardTemplate() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                currency = (Resource)_input.ReadObject(typeof(Resource));
                break;
            case 2:
                scalesWithPlayerLevel = _input.ReadBool();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            if(currency != null)
            {
                _output.Write(1u, currency, true);
            }
            // The flag is always written, so false is stored explicitly rather than left to the
            // initializer.
            _output.Write(2u, scalesWithPlayerLevel);
        }
        Resource ICurrencyReward.Currency { get { return currency; } }
        bool ICurrencyReward.ScalesWithPlayerLevel { get { return scalesWithPlayerLevel; } }
        
        /// <summary>
        /// Always returns the constant group name CurrencyReward, whatever the currency.
        /// </summary>
        public string GetTrackingRewardItemGroup()
        {
            return "CurrencyReward";
        }
        
        /// <summary>
        /// Forwards the interface's generic GetDb to the item's own GetDb, so callers holding only
        /// ISpecificRewardBase reach the same database lookup.
        /// </summary>
        T ISpecificRewardBase.GetDb<T>() {  return this.GetDb<T>();  }
    }
    
    /// <summary>
    /// Links a scheme reference to a chest reward stored by id.
    /// </summary>
    public class DeeplinkReward : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string id = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string schemeRef = string.Empty;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string reward_id = string.Empty;
    
        private ChestTemplate _reward;
        [JsonIgnore]
        public ChestTemplate reward
        {
            // When _IsPropertyDirty returns true for the cache and reward_id, the getter looks the
            // id up with GameConfig.GetChestDatabaseById; the setter stores the chest's id, or
            // string.Empty for null, together with the chest.
            get { if(this._IsPropertyDirty(this._reward, this.reward_id)) this._reward = GetDb<GameConfig>().GetChestDatabaseById(this.reward_id); return this._reward; }
            set { this.reward_id = value == null ? string.Empty : value.id; this._reward = value; }
        }
    
    
        public DeeplinkReward(RakshaRoot root) : base(root) {}
        public DeeplinkReward() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                schemeRef = _input.ReadString();
                break;
            case 3:
                reward_id = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        /// <summary>
        /// All three strings are optional; each is skipped when empty and reloads as string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(id))
            {
                _output.Write(1u, id);
            }
            if(!string.IsNullOrEmpty(schemeRef))
            {
                _output.Write(2u, schemeRef);
            }
            if(!string.IsNullOrEmpty(reward_id))
            {
                _output.Write(3u, reward_id);
            }
        }
    }
    
    /// <summary>
    /// One destruction stage: a prefab name with a maximum and a minimum health threshold.
    /// </summary>
    public class DestructionItem : RakshaItem
    {
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float maxHealthThreshold = 0;
        [System.ComponentModel.DefaultValueAttribute(0f)]
        public  float minHealthThreshold = 0;
        [System.ComponentModel.DefaultValueAttribute("")]
        public  string prefab = string.Empty;
    
        public DestructionItem(RakshaRoot root) : base(root) {}
        public DestructionItem() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            // prefab is key 1 though declared last; the thresholds are keys 2 and 3.
            case 1:
                prefab = _input.ReadString();
                break;
            case 2:
                maxHealthThreshold = _input.ReadFloat();
                break;
            case 3:
                minHealthThreshold = _input.ReadFloat();
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(prefab))
            {
                _output.Write(1u, prefab);
            }
            // The thresholds are always written, the prefab only when it has text.
            _output.Write(2u, maxHealthThreshold);
            _output.Write(3u, minHealthThreshold);
        }
    }
    
    /// <summary>
    /// A destruction definition: an id and an array of DestructionItem stages read as nested
    /// objects under key 2.
    /// </summary>
    public class DestructionTemplate : RakshaItem
    {
        public  string id = string.Empty;
        public  DestructionItem[]   destructionLevels = new DestructionItem[0];
    
        public DestructionTemplate(RakshaRoot root) : base(root) {}
        public DestructionTemplate() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                destructionLevels = (DestructionItem[])_input.ReadObjects(typeof(DestructionItem));
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            if(destructionLevels != null)
            {
                _output.Write(2u, destructionLevels);
            }
        }
    }

    /// <summary>
    /// UI configuration keyed by id, holding device model strings, nested per-orientation settings
    /// and an optional AspectRatioMatcher.
    /// </summary>
    public class DeviceUiConfig : RakshaItem
    {
        
        public  string id = string.Empty;
        public  string[]   deviceModels = new string[0];
        public  DeviceUiScreenOrientationConfig[]   orientationConfig = new DeviceUiScreenOrientationConfig[0];
        [System.ComponentModel.DefaultValueAttribute(null)]
        public  AspectRatioMatcher aspectRatioMatcher = null;

        public DeviceUiConfig(RakshaRoot root) : base(root) {}
        public DeviceUiConfig() : base() {}
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key)
            {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                // Model names are read as a plain string array, not as nested records.
                deviceModels = _input.ReadStrings();
                break;
            case 3:
                orientationConfig = (DeviceUiScreenOrientationConfig[])_input.ReadObjects(typeof(DeviceUiScreenOrientationConfig));
                break;
            case 4:
                aspectRatioMatcher = (AspectRatioMatcher)_input.ReadObject(typeof(AspectRatioMatcher));
                break;
            default:
                _input.Skip();
                break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, id);
            _output.Write(2u, deviceModels);
            if(orientationConfig != null)
            {
                _output.Write(3u, orientationConfig);
            }
            // Only aspectRatioMatcher is a single nested object here; when null it is left out,
            // and a reload keeps the null initializer.
            if(aspectRatioMatcher != null)
            {
                _output.Write(4u, aspectRatioMatcher, true);
            }
        }
    }}
