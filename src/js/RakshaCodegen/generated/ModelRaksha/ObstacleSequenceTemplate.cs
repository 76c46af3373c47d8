/*
 * Describes an obstacle sequence as an id, spawn distances, a weighting, a nested array of
 * ObstacleSequenceItem entries and five lane flags, all moved through a keyed stream. ReadKey
 * fills one field per key and decodes key 6 as an array of nested items, and Write emits the same
 * keys in ascending order. Keys that are never read keep their initializers, so flippable and the
 * lane flags stay true unless the stream says otherwise.
 */
namespace com.torvinex.pangolin.config
{
    using System.ComponentModel;
    using raksha;
    
    public class ObstacleSequenceTemplate : RakshaItem
    {
        public ObstacleSequenceTemplate(RakshaRoot root) : 
                base(root)
        {
        }
        
        public ObstacleSequenceTemplate()
        {
        }
        
        /// <summary>
        /// Unlike the other fields, this one has no DefaultValue attribute, and Write sends it
        /// under key 1 without checking whether it is empty.
        /// </summary>
        public string id = string.Empty;

        [DefaultValue(0F)]
        public float disableVehicleSpawningDistance;

        [DefaultValue(0F)]
        public float minSpawnCooldownDistance;

        [DefaultValue(0F)]
        public float maxSpawnCooldownDistance;
        
        /// <summary>
        /// Starts as an empty array rather than null, so after a stream without key 6, code reading
        /// it sees zero items.
        /// </summary>
        public ObstacleSequenceItem[] obstacles = new ObstacleSequenceItem[0];

        [DefaultValue(0F)]
        public float minDistance;

        [DefaultValue(0F)]
        public float weighting;

        [DefaultValue(true)]
        public bool flippable = true;

        [DefaultValue(true)]
        public bool disableLane1 = true;

        [DefaultValue(true)]
        public bool disableLane2 = true;

        [DefaultValue(true)]
        public bool disableLane3 = true;

        [DefaultValue(true)]
        public bool disableLane4 = true;

        [DefaultValue(true)]
        public bool disableLane5 = true;

        /// <summary>
        /// Floats are read with ReadFloat and flags with ReadBool. Keys 2 and 10 through 19 have no
        /// case.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                
                case 3:
                    disableVehicleSpawningDistance = _input.ReadFloat();
                    break;
                
                case 4:
                    minSpawnCooldownDistance = _input.ReadFloat();
                    break;
                
                case 5:
                    maxSpawnCooldownDistance = _input.ReadFloat();
                    break;
                
                case 6:
                    // The result is cast to ObstacleSequenceItem[]. A null result passes the cast
                    // and leaves obstacles null, and Write then omits key 6.
                    obstacles = ((ObstacleSequenceItem[])(_input.ReadObjects(typeof(ObstacleSequenceItem))));
                    break;
                
                case 7:
                    minDistance = _input.ReadFloat();
                    break;
                
                case 8:
                    weighting = _input.ReadFloat();
                    break;
                
                case 9:
                    flippable = _input.ReadBool();
                    break;
                
                case 20:
                    disableLane1 = _input.ReadBool();
                    break;
                
                case 21:
                    disableLane2 = _input.ReadBool();
                    break;
                
                case 22:
                    disableLane3 = _input.ReadBool();
                    break;
                
                case 23:
                    disableLane4 = _input.ReadBool();
                    break;
                
                case 24:
                    disableLane5 = _input.ReadBool();
                    break;

                // Unknown keys go to Skip and leave every field as it was.
                default:
                    _input.Skip();
                    break;

            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, id);
            _output.Write(3, disableVehicleSpawningDistance);
            _output.Write(4, minSpawnCooldownDistance);
            _output.Write(5, maxSpawnCooldownDistance);
            // Only null is excluded here, so the initial empty array is still passed to Write
            // under key 6.
            if ((this.obstacles != null))
            {
                _output.Write(6, this.obstacles);
            }
            _output.Write(7, minDistance);
            _output.Write(8, weighting);
            // Bools are written even when they hold their default of true, so flippable and all
            // five lane flags appear in every output.
            _output.Write(9, flippable);
            _output.Write(20, disableLane1);
            _output.Write(21, disableLane2);
            _output.Write(22, disableLane3);
            _output.Write(23, disableLane4);
            _output.Write(24, disableLane5);
        }
    }
}
