/*
 * Describes one entry in an obstacle sequence: where and when it spawns, how it tracks the player,
 * and which obstacle and vehicle it uses. It has a keyed binary read and write that mirror each
 * other. The obstacle template and NPC vehicle are stored as string ids and resolved lazily from
 * GameConfig by JsonIgnore properties that cache the looked-up object.
 */
namespace com.torvinex.pangolin.config
{
    using System.ComponentModel;
    using JsonFx.Json;
    using raksha;
    
    public class ObstacleSequenceItem : RakshaItem
    {
        public ObstacleSequenceItem(RakshaRoot root) : 
                base(root)
        {
        }
        
        public ObstacleSequenceItem()
        {
        }
        
        [DefaultValue(0F)]
        public float spawnLane;
        
        [DefaultValue(0F)]
        public float followPlayerSpeed;
        
        [DefaultValue(0F)]
        public float distanceDelay;
        
        private ObstacleTemplate _template;
        
        [DefaultValue("")]
        public string template_id = string.Empty;
        
        [DefaultValue(0F)]
        public float timeDelay;
        
        [DefaultValue(false)]
        public bool clampToLane;
        
        /// <summary>
        /// Write omits key 8 for FixedPosition. An absent key 8 therefore reads back as
        /// FixedPosition only through this initializer, so the two must stay equal.
        /// </summary>
        [DefaultValue(ObstacleSpawnType.FixedPosition)]
        public ObstacleSpawnType spawnPositionType = ObstacleSpawnType.FixedPosition;
        
        private VehicleTemplate _vehicle;
        
        [DefaultValue("")]
        public string vehicle_id = string.Empty;
        
        [JsonIgnore]
        public ObstacleTemplate template
        {
            get
            {
                if (this._IsPropertyDirty(this._template, this.template_id))
                {
                    // Queries GetObstacleDatabaseById only when _IsPropertyDirty reports the cache
                    // stale for template_id.
                    this._template = this.GetDb<GameConfig>().GetObstacleDatabaseById(this.template_id);;
                }
                return this._template;
            }
            set
            {
                // Setting null clears template_id to empty, which Write then leaves out.
                this.template_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._template = value;
            }
        }
        
        [JsonIgnore]
        public VehicleTemplate vehicle
        {
            get
            {
                if (this._IsPropertyDirty(this._vehicle, this.vehicle_id))
                {
                    // Resolves vehicle_id through GameConfig's NPC vehicle lookup and caches the
                    // result.
                    this._vehicle = this.GetDb<GameConfig>().GetNpcVehicleDatabaseById(this.vehicle_id);;
                }
                return this._vehicle;
            }
            set
            {
                this.vehicle_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._vehicle = value;
            }
        }

        /// <summary>
        /// Keys 4 and any unknown key have no case and are skipped, so their values never reach a
        /// field.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    spawnLane = _input.ReadFloat();
                    break;
                
                case 2:
                    followPlayerSpeed = _input.ReadFloat();
                    break;
                
                case 3:
                    distanceDelay = _input.ReadFloat();
                    break;
                
                case 5:
                    template_id = _input.ReadString();
                    break;
                
                case 6:
                    timeDelay = _input.ReadFloat();
                    break;
                
                case 7:
                    clampToLane = _input.ReadBool();
                    break;
                
                case 8:
                    // Casts the stored unsigned number to ObstacleSpawnType; Write stores it with
                    // the matching uint cast.
                    spawnPositionType = ((ObstacleSpawnType)(_input.ReadUint()));
                    break;
                
                case 9:
                    vehicle_id = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;

            }
        }

        /// <summary>
        /// All floats and clampToLane are written every time. Ids are written only when non-empty,
        /// and the spawn type only when it is not FixedPosition.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, spawnLane);
            _output.Write(2, followPlayerSpeed);
            _output.Write(3, distanceDelay);
            if ((!string.IsNullOrEmpty(template_id)))
            {
                _output.Write(5, template_id);
            }
            _output.Write(6, timeDelay);
            _output.Write(7, clampToLane);
            if ((this.spawnPositionType != ObstacleSpawnType.FixedPosition))
            {
                _output.Write(8, ((uint)(this.spawnPositionType)));
            }
            if ((!string.IsNullOrEmpty(vehicle_id)))
            {
                _output.Write(9, vehicle_id);
            }
        }
    }
}
