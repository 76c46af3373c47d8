/*
 * Defines an obstacle type's movement, foreshadow, damage, health and reward values, plus its
 * linked buffs, loot table, portal zone and weapon hardpoints, and serializes them as numbered
 * keys. ReadKey and Write share one key table. Write omits strings, references and the three enums
 * when they hold their defaults, so the field initializers must match what Write treats as
 * default. Buff, loot table and zone references are kept as string ids and resolved lazily from
 * GameConfig through cached JsonIgnore properties.
 */
namespace com.torvinex.pangolin.config
{
    using System.ComponentModel;
    using JsonFx.Json;
    using raksha;
    
    public class ObstacleTemplate : RakshaItem
    {
        public ObstacleTemplate(RakshaRoot root) : 
                base(root)
        {
        }
        
        public ObstacleTemplate()
        {
        }
        
        /// <summary>
        /// Always written under key 1, even when empty.
        /// </summary>
        public string id = string.Empty;
        
        [DefaultValue(0F)]
        public float movementSpeed;
        
        [DefaultValue("")]
        public string prefab = string.Empty;
        
        [DefaultValue("")]
        public string foreshadowPrefab = string.Empty;
        
        [DefaultValue(0F)]
        public float startDistance;
        
        /// <summary>
        /// Screen is the value Write omits, so an absent key 9 reads back as Screen only because of
        /// this initializer.
        /// </summary>
        [DefaultValue(ForeshadowType.Screen)]
        public ForeshadowType foreshadowType = ForeshadowType.Screen;
        
        [DefaultValue(0F)]
        public float worldSize;
        
        [DefaultValue(0F)]
        public float foreshadowWorldSize;
        
        [DefaultValue(0F)]
        public float foreshadowOffset;
        
        [DefaultValue(false)]
        public bool speedRelativeToRoad;
        
        [DefaultValue(0F)]
        public float damage;
        
        private BuffTemplate _activeBuff;
        
        [DefaultValue("")]
        public string activeBuff_id = string.Empty;
        
        private LootTableTemplate _lootTable;
        
        [DefaultValue("")]
        public string lootTable_id = string.Empty;
        
        private BuffTemplate _onHitBuff;
        
        [DefaultValue("")]
        public string onHitBuff_id = string.Empty;
        
        [DefaultValue(0F)]
        public float lockOffset;
        
        [DefaultValue("")]
        public string explosionPrefab = string.Empty;
        
        [DefaultValue(0F)]
        public float boundingHeight;
        
        /// <summary>
        /// Read and written as a signed int, unlike the enum fields, which travel as uint.
        /// </summary>
        [DefaultValue(0)]
        public int health;
        
        /// <summary>
        /// Scaling is the omitted default for key 24; this initializer and the check in Write must
        /// stay equal.
        /// </summary>
        [DefaultValue(HealthType.Scaling)]
        public HealthType healthType = HealthType.Scaling;
        
        private ZoneTemplate _portalDestination;
        
        [DefaultValue("")]
        public string portalDestination_id = string.Empty;
        
        /// <summary>
        /// Empty by default; Write sends key 26 whenever the array is not null, including when it
        /// is empty.
        /// </summary>
        public WeaponHardpointItem[] weaponHardpoints = new WeaponHardpointItem[0];
        
        /// <summary>
        /// Write leaves out None, and this initializer restores it on read.
        /// </summary>
        [DefaultValue(StatType.None)]
        public StatType DodgedStat = StatType.None;
        
        [DefaultValue(0L)]
        public long pointsValue;
        
        /// <summary>
        /// Defaults to 0.5. Key 29 is always written, so a stored value replaces it, and a read
        /// without key 29 keeps 0.5.
        /// </summary>
        [DefaultValue(0.5F)]
        public float DodgeAwardDelay = 0.5F;
        
        [JsonIgnore]
        public BuffTemplate activeBuff
        {
            get
            {
                // Looks the buff up only when the base-class _IsPropertyDirty check flags the
                // cache for activeBuff_id.
                if (this._IsPropertyDirty(this._activeBuff, this.activeBuff_id))
                {
                    this._activeBuff = this.GetDb<GameConfig>().GetBuffDatabaseById(this.activeBuff_id);;
                }
                return this._activeBuff;
            }
            set
            {
                // A null value clears activeBuff_id to empty, and Write then skips key 15.
                this.activeBuff_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._activeBuff = value;
            }
        }
        
        [JsonIgnore]
        public LootTableTemplate lootTable
        {
            get
            {
                if (this._IsPropertyDirty(this._lootTable, this.lootTable_id))
                {
                    // Resolves lootTable_id through GameConfig's loot table lookup and caches the
                    // result.
                    this._lootTable = this.GetDb<GameConfig>().GetLootTableDatabaseById(this.lootTable_id);;
                }
                return this._lootTable;
            }
            set
            {
                this.lootTable_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._lootTable = value;
            }
        }
        
        [JsonIgnore]
        public BuffTemplate onHitBuff
        {
            get
            {
                // Uses the same buff lookup as activeBuff but a separate id and cache, so the two
                // can name different buffs.
                if (this._IsPropertyDirty(this._onHitBuff, this.onHitBuff_id))
                {
                    this._onHitBuff = this.GetDb<GameConfig>().GetBuffDatabaseById(this.onHitBuff_id);;
                }
                return this._onHitBuff;
            }
            set
            {
                this.onHitBuff_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._onHitBuff = value;
            }
        }
        
        [JsonIgnore]
        public ZoneTemplate portalDestination
        {
            get
            {
                if (this._IsPropertyDirty(this._portalDestination, this.portalDestination_id))
                {
                    // Resolves portalDestination_id to a ZoneTemplate through GameConfig's zone
                    // lookup.
                    this._portalDestination = this.GetDb<GameConfig>().GetZoneDatabaseById(this.portalDestination_id);;
                }
                return this._portalDestination;
            }
            set
            {
                this.portalDestination_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._portalDestination = value;
            }
        }

        /// <summary>
        /// Keys 2, 4, 5, 20, 21 and any unknown key have no case and are skipped. Fields whose key
        /// is absent keep their initializers.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                
                case 3:
                    movementSpeed = _input.ReadFloat();
                    break;
                
                case 6:
                    prefab = _input.ReadString();
                    break;
                
                case 7:
                    foreshadowPrefab = _input.ReadString();
                    break;
                
                case 8:
                    startDistance = _input.ReadFloat();
                    break;
                
                case 9:
                    // The unsigned number is cast straight to ForeshadowType; Write uses the
                    // matching uint cast.
                    foreshadowType = ((ForeshadowType)(_input.ReadUint()));
                    break;
                
                case 10:
                    worldSize = _input.ReadFloat();
                    break;
                
                case 11:
                    foreshadowWorldSize = _input.ReadFloat();
                    break;
                
                case 12:
                    foreshadowOffset = _input.ReadFloat();
                    break;
                
                case 13:
                    speedRelativeToRoad = _input.ReadBool();
                    break;
                
                case 14:
                    damage = _input.ReadFloat();
                    break;
                
                case 15:
                    activeBuff_id = _input.ReadString();
                    break;
                
                case 16:
                    lootTable_id = _input.ReadString();
                    break;
                
                case 17:
                    onHitBuff_id = _input.ReadString();
                    break;
                
                case 18:
                    lockOffset = _input.ReadFloat();
                    break;
                
                case 19:
                    explosionPrefab = _input.ReadString();
                    break;
                
                case 22:
                    boundingHeight = _input.ReadFloat();
                    break;
                
                case 23:
                    health = _input.ReadInt();
                    break;
                
                case 24:
                    healthType = ((HealthType)(_input.ReadUint()));
                    break;
                
                case 25:
                    portalDestination_id = _input.ReadString();
                    break;
                
                case 26:
                    // Replaces weaponHardpoints with the decoded array rather than adding to it.
                    weaponHardpoints = ((WeaponHardpointItem[])(_input.ReadObjects(typeof(WeaponHardpointItem))));
                    break;
                
                case 27:
                    DodgedStat = ((StatType)(_input.ReadUint()));
                    break;
                
                case 28:
                    pointsValue = _input.ReadLong();
                    break;
                
                case 29:
                    DodgeAwardDelay = _input.ReadFloat();
                    break;

                default:
                    _input.Skip();
                    break;

            }
        }

        /// <summary>
        /// Writes keys in ascending order. Floats, bools, health and pointsValue go out every time,
        /// while strings and ids are skipped when empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, id);
            _output.Write(3, movementSpeed);
            if ((!string.IsNullOrEmpty(prefab)))
            {
                _output.Write(6, prefab);
            }
            if ((!string.IsNullOrEmpty(foreshadowPrefab)))
            {
                _output.Write(7, foreshadowPrefab);
            }
            _output.Write(8, startDistance);
            // Each enum is written only when it differs from its initializer, here Screen;
            // healthType and DodgedStat below follow the same rule.
            if ((this.foreshadowType != ForeshadowType.Screen))
            {
                _output.Write(9, ((uint)(this.foreshadowType)));
            }
            _output.Write(10, worldSize);
            _output.Write(11, foreshadowWorldSize);
            _output.Write(12, foreshadowOffset);
            _output.Write(13, speedRelativeToRoad);
            _output.Write(14, damage);
            if ((!string.IsNullOrEmpty(activeBuff_id)))
            {
                _output.Write(15, activeBuff_id);
            }
            if ((!string.IsNullOrEmpty(lootTable_id)))
            {
                _output.Write(16, lootTable_id);
            }
            if ((!string.IsNullOrEmpty(onHitBuff_id)))
            {
                _output.Write(17, onHitBuff_id);
            }
            _output.Write(18, lockOffset);
            if ((!string.IsNullOrEmpty(explosionPrefab)))
            {
                _output.Write(19, explosionPrefab);
            }
            // Key numbers jump from 19 to 22 here, matching the gap in ReadKey.
            _output.Write(22, boundingHeight);
            _output.Write(23, health);
            if ((this.healthType != HealthType.Scaling))
            {
                _output.Write(24, ((uint)(this.healthType)));
            }
            if ((!string.IsNullOrEmpty(portalDestination_id)))
            {
                _output.Write(25, portalDestination_id);
            }
            if ((this.weaponHardpoints != null))
            {
                _output.Write(26, this.weaponHardpoints);
            }
            if ((this.DodgedStat != StatType.None))
            {
                _output.Write(27, ((uint)(this.DodgedStat)));
            }
            _output.Write(28, pointsValue);
            _output.Write(29, DodgeAwardDelay);
        }
    }
}
