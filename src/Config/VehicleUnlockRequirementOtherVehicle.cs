/*
 * Describes an unlock requirement that names another vehicle. Only the vehicle id is stored and
 * serialized, under key 1. The vehicle template is looked up in the game config database when it
 * is read, and only when _IsPropertyDirty reports the cached template out of step with vehicle_id.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public class VehicleUnlockRequirementOtherVehicle : RakshaItem, ILegacyVehicleRequirement
    {
        [DefaultValue("")]
        public string vehicle_id = string.Empty;
        VehicleTemplate _vehicle;
        [JsonIgnore]
        public VehicleTemplate vehicle
        {
            get
            {
                if (_IsPropertyDirty(_vehicle, vehicle_id))
                {
                    _vehicle = GetDb<GameConfig>().GetPlayerVehicleDatabaseById(vehicle_id);
                }
                return _vehicle;
            }
            set
            {
                // Setting null clears the id to empty, so Write then leaves key 1 out.
                vehicle_id = value != null ? value.id : string.Empty;
                _vehicle = value;
            }
        }
        public VehicleUnlockRequirementOtherVehicle(RakshaRoot root) : base(root) { }
        public VehicleUnlockRequirementOtherVehicle() : base() { }
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    vehicle_id = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // An empty id is not written, so reading it back leaves vehicle_id at its empty
            // default.
            if (!string.IsNullOrEmpty(vehicle_id))
            {
                _output.Write(1, vehicle_id);
            }
        }
    }
}
