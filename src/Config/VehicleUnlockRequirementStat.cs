/*
 * Stat-based unlock requirement that pairs a StatType with a long value and serializes them as
 * keys 1 and 3.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public class VehicleUnlockRequirementStat : RakshaItem, ILegacyVehicleRequirement
    {
        [DefaultValue(StatType.None)]
        public StatType stat = StatType.None;
        [DefaultValue(0L)]
        public long value;
        public VehicleUnlockRequirementStat(RakshaRoot root) : base(root) { }
        public VehicleUnlockRequirementStat() : base() { }
        /// <summary>
        /// Only keys 1 and 3 are read; key 2 and any other number go to Skip.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    stat = (StatType)_input.ReadUint();
                    break;
                case 3:
                    value = _input.ReadLong();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // stat is omitted when it is None, while value is always written, even at 0.
            if (stat != StatType.None)
            {
                _output.Write(1, (uint)stat);
            }
            _output.Write(3, value);
        }
    }
}
