/*
 * Describes an unlock requirement on the player's level, stored as a single int under key 1.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public class VehicleUnlockRequirementPlayerLevel : RakshaItem, ILegacyVehicleRequirement
    {
        [DefaultValue(0)]
        public int level;
        public VehicleUnlockRequirementPlayerLevel(RakshaRoot root) : base(root) { }
        public VehicleUnlockRequirementPlayerLevel() : base() { }
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    level = _input.ReadInt();
                    break;
                default:
                    // Unknown keys are skipped, so extra fields are read past without error.
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // The level is written even when it is zero.
            _output.Write(1, level);
        }
    }
}
