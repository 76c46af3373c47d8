/*
 * Holds one vehicle's configuration record and moves it to and from a keyed binary stream: ReadKey
 * assigns one field per numbered key, and Write emits the same numbers in ascending order.
 * References to other config records are stored as id strings, or as a nullable uint for the skin.
 * Each id has a paired JsonIgnore property that resolves it through a GetDb<GameConfig>() lookup
 * and caches the object. Each setter writes both the cache and the id, so the two stay in step,
 * and only the id is serialized. Nested records, arrays and enums come back through ReadObject,
 * ReadObjects and ReadUint casts.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    /// <summary>
    /// Field initializers act as the defaults for any key the stream never supplies, because
    /// ReadKey only touches the field for the key it is given. For example, droneCount stays 2 and
    /// handlingMultiplier stays 1 when keys 36 and 30 are absent.
    /// </summary>
    public class VehicleTemplate : RakshaItem
    {
        /// <summary>
        /// Write emits id as key 1 with no emptiness check, unlike every other string field, so an
        /// empty id is still stored.
        /// </summary>
        public string id = string.Empty;
        /// <summary>
        /// DefaultValue attributes only record metadata. The starting value comes from the
        /// initializer, here string.Empty, or from the type's zero value when there is none.
        /// </summary>
        [DefaultValue("")]
        public string name = string.Empty;
        [DefaultValue(0)]
        public int collisionDamage;
        [DefaultValue(0)]
        public int health;
        [DefaultValue("")]
        public string prefab = string.Empty;
        [DefaultValue("")]
        public string explosionPrefab = string.Empty;
        [DefaultValue("")]
        public string lootTable_id = string.Empty;
        /// <summary>
        /// Cache for the resolved loot table. Write never stores it; only lootTable_id goes to the
        /// stream, and the getter rebuilds this field from it.
        /// </summary>
        LootTableTemplate _lootTable;
        /// <summary>
        /// JsonIgnore keeps the resolved object out of JSON output, so JSON carries only
        /// lootTable_id, as the binary form does.
        /// </summary>
        [JsonIgnore]
        public LootTableTemplate lootTable
        {
            get
            {
                // The database lookup runs only when _IsPropertyDirty returns true for the cached
                // object and the current id. Otherwise the previously cached result is returned as
                // is.
                if (_IsPropertyDirty(_lootTable, lootTable_id))
                {
                    _lootTable = GetDb<GameConfig>().GetLootTableDatabaseById(lootTable_id);
                }
                return _lootTable;
            }
            set
            {
                // Assigning null clears the id to string.Empty, which makes Write skip key 7.
                // Assigning a template copies its id, so the next Write stores the same reference
                // the cache holds.
                lootTable_id = value != null ? value.id : string.Empty;
                _lootTable = value;
            } 
        }
        [DefaultValue(0f)]
        public float worldSize;
        [DefaultValue(0f)]
        public float speed;
        /// <summary>
        /// Arrays start empty rather than null, so they can be iterated before any read. Write
        /// skips key 20 only if Colors has been set to null.
        /// </summary>
        public ColorTemplate[] Colors = new ColorTemplate[0];
        /// <summary>
        /// Nested records start null, and Write emits each one only when it has been set.
        /// </summary>
        [DefaultValue(null)]
        public Resource unlockCost;
        public UpgradeItem[] upgradeOptions = new UpgradeItem[0];
        [DefaultValue(0L)]
        public long pointsValue;
        [DefaultValue(0f)]
        public float level;
        [DefaultValue("")]
        public string moveSequence_id = string.Empty;
        /// <summary>
        /// Same id-plus-cache pattern as the loot table, resolved through
        /// GetMoveSequenceDatabaseById.
        /// </summary>
        MoveSequenceTemplate _moveSequence;
        [JsonIgnore]
        public MoveSequenceTemplate moveSequence
        {
            get
            {
                if (_IsPropertyDirty(_moveSequence, moveSequence_id))
                {
                    _moveSequence = GetDb<GameConfig>().GetMoveSequenceDatabaseById(moveSequence_id);
                }
                return _moveSequence;
            }
            set 
            {
                // A null sequence leaves moveSequence_id empty, so key 17 is left out of the
                // stream.
                moveSequence_id = value != null ? value.id : string.Empty;
                _moveSequence = value;
            }
        }
        [DefaultValue("")]
        public string destruction_id = string.Empty;
        /// <summary>
        /// Same pattern again, with destruction_id stored as key 18.
        /// </summary>
        DestructionTemplate _destruction;
        [JsonIgnore]
        public DestructionTemplate destruction
        {
            get
            {
                if (_IsPropertyDirty(_destruction, destruction_id))
                {
                    _destruction = GetDb<GameConfig>().GetDestructionDatabaseById(destruction_id);
                }
                return _destruction;
            }
            set
            {
                destruction_id = value != null ? value.id : string.Empty;
                _destruction = value;
            }
        }
        [DefaultValue(0f)]
        public float weighting;
        [DefaultValue(null)]
        public ExplodeSettings explodeSettings;
        [DefaultValue(0f)]
        public float minDistance;
        [DefaultValue(0f)]
        public float nextSpawnDelay;
        /// <summary>
        /// HealthType.Scaling is the one member Write leaves out for key 27. Any other member is
        /// written as its uint value.
        /// </summary>
        [DefaultValue(HealthType.Scaling)]
        public HealthType healthType;
        /// <summary>
        /// HandlingType.Fixed is likewise omitted from key 28; other members are written.
        /// </summary>
        [DefaultValue(HandlingType.Fixed)]
        public HandlingType handlingType;
        [DefaultValue(0f)]
        public float handlingPosition;
        /// <summary>
        /// Initialized to 1 and always written as key 30, so an explicit 0 survives a round trip,
        /// while a missing key leaves 1.
        /// </summary>
        [DefaultValue(1f)]
        public float handlingMultiplier = 1f;
        [DefaultValue(null)]
        public VehicleUnlockRequirementOtherVehicle requireOtherVehicle;
        [DefaultValue(null)]
        public VehicleUnlockRequirementPlayerLevel requirePlayerLevel;
        [DefaultValue(null)]
        public VehicleUnlockRequirementStat requireStat;
        [DefaultValue("")]
        public string forcedZoneChange_id = string.Empty;
        /// <summary>
        /// Zone reference cache, resolved from forcedZoneChange_id via GetZoneDatabaseById and
        /// cleared to an empty id by a null assignment.
        /// </summary>
        ZoneTemplate _forcedZoneChange;
        [JsonIgnore]
        public ZoneTemplate forcedZoneChange
        {
            get
            {
                if (_IsPropertyDirty(_forcedZoneChange, forcedZoneChange_id))
                {
                    _forcedZoneChange = GetDb<GameConfig>().GetZoneDatabaseById(forcedZoneChange_id);
                }
                return _forcedZoneChange;
            }
            set
            {
                forcedZoneChange_id = value != null ? value.id : string.Empty;
                _forcedZoneChange = value;
            }
        }
        [DefaultValue("")]
        public string activeBuff_id = string.Empty;
        /// <summary>
        /// Buff reference cache, resolved from activeBuff_id via GetBuffDatabaseById. Only
        /// activeBuff_id is written, as key 35.
        /// </summary>
        BuffTemplate _activeBuff;
        [JsonIgnore]
        public BuffTemplate activeBuff
        {
            get
            {
                if (_IsPropertyDirty(_activeBuff, activeBuff_id))
                {
                    _activeBuff = GetDb<GameConfig>().GetBuffDatabaseById(activeBuff_id);
                }
                return _activeBuff;
            }
            set
            {
                activeBuff_id = value != null ? value.id : string.Empty;
                _activeBuff = value;
            }
        }
        /// <summary>
        /// Always written as key 36, so any stored value, including 0, replaces the initial 2 on
        /// read.
        /// </summary>
        [DefaultValue(2)]
        public int droneCount = 2;
        [DefaultValue(0f)]
        public float duration;
        /// <summary>
        /// Starts true and is always written as key 38, so false is kept explicitly rather than
        /// falling back to the initializer.
        /// </summary>
        [DefaultValue(true)]
        public bool permanent = true;
        [DefaultValue(0f)]
        public float playerDriveDistance;
        [DefaultValue(false)]
        public bool zoom;
        /// <summary>
        /// HandlingDirection.Horizontal is omitted from key 41 and MissionTagType.NA from key 42;
        /// other members are written as uint.
        /// </summary>
        [DefaultValue(HandlingDirection.Horizontal)]
        public HandlingDirection handlingDirection;
        [DefaultValue(MissionTagType.NA)]
        public MissionTagType missionTag;
        [DefaultValue("")]
        public string explosionSfx = string.Empty;
        [DefaultValue("")]
        public string SFXLoop = string.Empty;
        [DefaultValue(0f)]
        public float weightingScalingFactor;
        [DefaultValue(null)]
        public SpawnRestriction spawnRestriction;
        [DefaultValue(1f)]
        public float distanceScoreMultiplier = 1f;
        /// <summary>
        /// Written as key 51 only when not StatType.None, so an unset stat stays None on read.
        /// </summary>
        [DefaultValue(StatType.None)]
        public StatType DodgedStat = StatType.None;
        /// <summary>
        /// Starts at 0.5 and is always written as key 52.
        /// </summary>
        [DefaultValue(0.5f)]
        public float DodgeAwardDelay = 0.5f;
        [DefaultValue(null)]
        public WeaponSystem weaponSystem;
        [DefaultValue(null)]
        public LevelSystem levelSystem;
        [DefaultValue(0f)]
        public float handlingDelay;
        /// <summary>
        /// hasLaneRestriction and laneRestriction are written independently as keys 56 and 57; this
        /// class does not check one against the other.
        /// </summary>
        [DefaultValue(false)]
        public bool hasLaneRestriction;
        [DefaultValue(0f)]
        public float laneRestriction;
        [DefaultValue("")]
        public string armorPrefab = string.Empty;
        [DefaultValue("")]
        public string shieldPrefab = string.Empty;
        [DefaultValue(false)]
        public bool tierFlagship;
        /// <summary>
        /// Key 61 array. Like Colors, it starts empty and is skipped by Write only when null.
        /// </summary>
        public VehicleLiveryTemplate[] liveries = new VehicleLiveryTemplate[0];
        [DefaultValue("")]
        public string defaultSkinOld = string.Empty;
        [DefaultValue(LiverySlot.None)]
        public LiverySlot defaultLivery;
        [DefaultValue("")]
        public string specular = string.Empty;
        [DefaultValue(EventPrefabOverrideType.None)]
        public EventPrefabOverrideType eventPrefabOverride = EventPrefabOverrideType.None;
        [DefaultValue("")]
        public string Tag_id = string.Empty;
        /// <summary>
        /// Tag cache, resolved through GetTagById rather than a …DatabaseById lookup, and stored as
        /// Tag_id under key 66.
        /// </summary>
        Tag _Tag;
        [JsonIgnore]
        public Tag Tag
        {
            get
            {
                if (_IsPropertyDirty(_Tag, Tag_id))
                {
                    _Tag = GetDb<GameConfig>().GetTagById(Tag_id);
                }
                return _Tag;
            }
            set
            {
                Tag_id = value != null ? value.id : string.Empty;
                _Tag = value;
            }
        }
        /// <summary>
        /// Unlike the string ids, the skin reference is a nullable uint, so "no skin" is null
        /// rather than an empty string.
        /// </summary>
        [DefaultValue(0)]
        public uint? defaultSkin_id;
        SkinConfig _defaultSkin;
        [JsonIgnore]
        public SkinConfig defaultSkin
        {
            get
            {
                if (_IsPropertyDirty(_defaultSkin, defaultSkin_id))
                {
                    // A null id short-circuits to a null skin without any lookup. Any value,
                    // including 0, goes to GetSkinConfigById.
                    _defaultSkin = defaultSkin_id.HasValue ? GetDb<GameConfig>().GetSkinConfigById(defaultSkin_id.Value) : null;
                }
                return _defaultSkin;
            }
            set
            {
                // The cast to uint? lets a null template store null rather than 0.
                defaultSkin_id = value != null ? (uint?)value.id : null;
                _defaultSkin = value;
            }
        }
        [DefaultValue("")]
        public string uiMaterial = string.Empty;
        /// <summary>
        /// The root-taking constructor hands the RakshaRoot to the base class; the parameterless
        /// one uses the base default.
        /// </summary>
        public VehicleTemplate(RakshaRoot root) : base(root) { }
        public VehicleTemplate() : base() { }
        /// <summary>
        /// Receives one key number per call and reads exactly one value of the type Write used for
        /// that number. Numbers absent from the switch, such as 8, 11, 14, 16, 25, 26, 43, 47, 48
        /// and 67, fall to the default branch.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    collisionDamage = _input.ReadInt();
                    break;
                case 4:
                    health = _input.ReadInt();
                    break;
                case 5:
                    prefab = _input.ReadString();
                    break;
                case 6:
                    explosionPrefab = _input.ReadString();
                    break;
                case 7:
                    // Only the id is read here. The lootTable object is resolved later by its
                    // getter, not during the read.
                    lootTable_id = _input.ReadString();
                    break;
                case 9:
                    worldSize = _input.ReadFloat();
                    break;
                case 10:
                    speed = _input.ReadFloat();
                    break;
                case 12:
                    // ReadObject returns an object that is cast to the nested type for this key;
                    // every nested-record key follows this pattern.
                    unlockCost = (Resource)_input.ReadObject(typeof(Resource));
                    break;
                case 13:
                    pointsValue = _input.ReadLong();
                    break;
                case 15:
                    level = _input.ReadFloat();
                    break;
                case 17:
                    moveSequence_id = _input.ReadString();
                    break;
                case 18:
                    destruction_id = _input.ReadString();
                    break;
                case 19:
                    weighting = _input.ReadFloat();
                    break;
                case 20:
                    // ReadObjects yields an array that is cast to ColorTemplate[] and replaces the
                    // initial empty array.
                    Colors = (ColorTemplate[])_input.ReadObjects(typeof(ColorTemplate));
                    break;
                case 21:
                    explodeSettings = (ExplodeSettings)_input.ReadObject(typeof(ExplodeSettings));
                    break;
                case 22:
                    upgradeOptions = (UpgradeItem[])_input.ReadObjects(typeof(UpgradeItem));
                    break;
                case 23:
                    minDistance = _input.ReadFloat();
                    break;
                case 24:
                    nextSpawnDelay = _input.ReadFloat();
                    break;
                case 27:
                    // Enum keys are read as uint and cast. A C# enum cast does not check range, so
                    // a number with no named member is stored as is.
                    healthType = (HealthType)_input.ReadUint();
                    break;
                case 28:
                    handlingType = (HandlingType)_input.ReadUint();
                    break;
                case 29:
                    handlingPosition = _input.ReadFloat();
                    break;
                case 30:
                    handlingMultiplier = _input.ReadFloat();
                    break;
                case 31:
                    requireOtherVehicle = (VehicleUnlockRequirementOtherVehicle)_input.ReadObject(typeof(VehicleUnlockRequirementOtherVehicle));
                    break;
                case 32:
                    requirePlayerLevel = (VehicleUnlockRequirementPlayerLevel)_input.ReadObject(typeof(VehicleUnlockRequirementPlayerLevel));
                    break;
                case 33:
                    requireStat = (VehicleUnlockRequirementStat)_input.ReadObject(typeof(VehicleUnlockRequirementStat));
                    break;
                case 34:
                    forcedZoneChange_id = _input.ReadString();
                    break;
                case 35:
                    activeBuff_id = _input.ReadString();
                    break;
                case 36:
                    droneCount = _input.ReadInt();
                    break;
                case 37:
                    duration = _input.ReadFloat();
                    break;
                case 38:
                    permanent = _input.ReadBool();
                    break;
                case 39:
                    playerDriveDistance = _input.ReadFloat();
                    break;
                case 40:
                    zoom = _input.ReadBool();
                    break;
                case 41:
                    handlingDirection = (HandlingDirection)_input.ReadUint();
                    break;
                case 42:
                    missionTag = (MissionTagType)_input.ReadUint();
                    break;
                case 44:
                    weightingScalingFactor = _input.ReadFloat();
                    break;
                case 45:
                    explosionSfx = _input.ReadString();
                    break;
                case 46:
                    SFXLoop = _input.ReadString();
                    break;
                case 49:
                    spawnRestriction = (SpawnRestriction)_input.ReadObject(typeof(SpawnRestriction));
                    break;
                case 50:
                    distanceScoreMultiplier = _input.ReadFloat();
                    break;
                case 51:
                    DodgedStat = (StatType)_input.ReadUint();
                    break;
                case 52:
                    DodgeAwardDelay = _input.ReadFloat();
                    break;
                case 53:
                    weaponSystem = (WeaponSystem)_input.ReadObject(typeof(WeaponSystem));
                    break;
                case 54:
                    levelSystem = (LevelSystem)_input.ReadObject(typeof(LevelSystem));
                    break;
                case 55:
                    handlingDelay = _input.ReadFloat();
                    break;
                case 56:
                    hasLaneRestriction = _input.ReadBool();
                    break;
                case 57:
                    laneRestriction = _input.ReadFloat();
                    break;
                case 58:
                    armorPrefab = _input.ReadString();
                    break;
                case 59:
                    shieldPrefab = _input.ReadString();
                    break;
                case 60:
                    tierFlagship = _input.ReadBool();
                    break;
                case 61:
                    liveries = (VehicleLiveryTemplate[])_input.ReadObjects(typeof(VehicleLiveryTemplate));
                    break;
                case 62:
                    defaultSkinOld = _input.ReadString();
                    break;
                case 63:
                    defaultLivery = (LiverySlot)_input.ReadUint();
                    break;
                case 64:
                    specular = _input.ReadString();
                    break;
                case 65:
                    eventPrefabOverride = (EventPrefabOverrideType)_input.ReadUint();
                    break;
                case 66:
                    Tag_id = _input.ReadString();
                    break;
                case 68:
                    // The uint from ReadUint converts implicitly to uint?, so a present key 68
                    // always yields a value, never null.
                    defaultSkin_id = _input.ReadUint();
                    break;
                case 69:
                    uiMaterial = _input.ReadString();
                    break;
                default:
                    // Any key not handled above is passed to Skip, and no field changes.
                    _input.Skip();
                    break;
            }
        }
        /// <summary>
        /// Numbers and bools are always written. Strings are written only when non-empty, objects
        /// and arrays only when non-null, enums only when they differ from their DefaultValue
        /// member, and the skin id only when non-null and non-zero. An omitted key leaves the
        /// reader's initializer in place: an empty name writes nothing for key 2 and reads back as
        /// string.Empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, id);
            if (!string.IsNullOrEmpty(name))
            {
                _output.Write(2, name);
            }
            // collisionDamage and health go out even at 0, so zero is stored explicitly instead of
            // being implied.
            _output.Write(3, collisionDamage);
            _output.Write(4, health);
            if (!string.IsNullOrEmpty(prefab))
            {
                _output.Write(5, prefab);
            }
            if (!string.IsNullOrEmpty(explosionPrefab))
            {
                _output.Write(6, explosionPrefab);
            }
            // Only the id is written; an unresolved or null loot table is represented by the empty
            // id being left out.
            if (!string.IsNullOrEmpty(lootTable_id))
            {
                _output.Write(7, lootTable_id);
            }
            _output.Write(9, worldSize);
            _output.Write(10, speed);
            if (unlockCost != null)
            {
                // The third argument true is passed for every single nested record in this method,
                // never for the arrays at keys 20, 22 and 61.
                _output.Write(12, unlockCost, true);
            }
            _output.Write(13, pointsValue);
            _output.Write(15, level);
            if (!string.IsNullOrEmpty(moveSequence_id))
            {
                _output.Write(17, moveSequence_id);
            }
            if (!string.IsNullOrEmpty(destruction_id))
            {
                _output.Write(18, destruction_id);
            }
            _output.Write(19, weighting);
            if (Colors != null)
            {
                _output.Write(20, Colors);
            }
            if (explodeSettings != null)
            {
                _output.Write(21, explodeSettings, true);
            }
            if (upgradeOptions != null)
            {
                _output.Write(22, upgradeOptions);
            }
            _output.Write(23, minDistance);
            _output.Write(24, nextSpawnDelay);
            // Each enum is compared against the member named in its DefaultValue attribute, and
            // only a different member is written.
            if (healthType != HealthType.Scaling)
            {
                _output.Write(27, (uint)healthType);
            }
            if (handlingType != HandlingType.Fixed)
            {
                _output.Write(28, (uint)handlingType);
            }
            _output.Write(29, handlingPosition);
            _output.Write(30, handlingMultiplier);
            if (requireOtherVehicle != null)
            {
                _output.Write(31, requireOtherVehicle, true);
            }
            if (requirePlayerLevel != null)
            {
                _output.Write(32, requirePlayerLevel, true);
            }
            if (requireStat != null)
            {
                _output.Write(33, requireStat, true);
            }
            if (!string.IsNullOrEmpty(forcedZoneChange_id))
            {
                _output.Write(34, forcedZoneChange_id);
            }
            if (!string.IsNullOrEmpty(activeBuff_id))
            {
                _output.Write(35, activeBuff_id);
            }
            // droneCount, duration, permanent, playerDriveDistance and zoom are written
            // unconditionally, so their zero, false or initial values are all stored.
            _output.Write(36, droneCount);
            _output.Write(37, duration);
            _output.Write(38, permanent);
            _output.Write(39, playerDriveDistance);
            _output.Write(40, zoom);
            if (handlingDirection != HandlingDirection.Horizontal)
            {
                _output.Write(41, (uint)handlingDirection);
            }
            if (missionTag != MissionTagType.NA)
            {
                _output.Write(42, (uint)missionTag);
            }
            _output.Write(44, weightingScalingFactor);
            if (!string.IsNullOrEmpty(explosionSfx))
            {
                _output.Write(45, explosionSfx);
            }
            if (!string.IsNullOrEmpty(SFXLoop))
            {
                _output.Write(46, SFXLoop);
            }
            if (spawnRestriction != null)
            {
                _output.Write(49, spawnRestriction, true);
            }
            _output.Write(50, distanceScoreMultiplier);
            if (DodgedStat != StatType.None)
            {
                _output.Write(51, (uint)DodgedStat);
            }
            _output.Write(52, DodgeAwardDelay);
            if (weaponSystem != null)
            {
                _output.Write(53, weaponSystem, true);
            }
            if (levelSystem != null)
            {
                _output.Write(54, levelSystem, true);
            }
            _output.Write(55, handlingDelay);
            _output.Write(56, hasLaneRestriction);
            _output.Write(57, laneRestriction);
            if (!string.IsNullOrEmpty(armorPrefab))
            {
                _output.Write(58, armorPrefab);
            }
            if (!string.IsNullOrEmpty(shieldPrefab))
            {
                _output.Write(59, shieldPrefab);
            }
            _output.Write(60, tierFlagship);
            if (liveries != null)
            {
                _output.Write(61, liveries);
            }
            if (!string.IsNullOrEmpty(defaultSkinOld))
            {
                _output.Write(62, defaultSkinOld);
            }
            if (defaultLivery != LiverySlot.None)
            {
                _output.Write(63, (uint)defaultLivery);
            }
            if (!string.IsNullOrEmpty(specular))
            {
                _output.Write(64, specular);
            }
            if (eventPrefabOverride != EventPrefabOverrideType.None)
            {
                _output.Write(65, (uint)eventPrefabOverride);
            }
            if (!string.IsNullOrEmpty(Tag_id))
            {
                _output.Write(66, Tag_id);
            }
            // A skin id of 0 is treated like no skin. With defaultSkin_id = 0, nothing is written
            // for key 68, and a fresh instance reading the result keeps defaultSkin_id null, so
            // the getter returns null without a lookup.
            if (defaultSkin_id.HasValue && defaultSkin_id.Value != 0)
            {
                _output.Write(68, defaultSkin_id.Value);
            }
            // uiMaterial is the last key, 69, and like the other strings it is left out when
            // empty.
            if (!string.IsNullOrEmpty(uiMaterial))
            {
                _output.Write(69, uiMaterial);
            }
        }
    }
}
