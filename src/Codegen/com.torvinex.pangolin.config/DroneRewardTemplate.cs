/*
 * A reward entry that grants a drone. The drone is stored as drone_id and resolved through
 * GameConfig into a DroneTemplate when the drone property is read. The drone, its id, a tracking
 * group label and database access are exposed through explicit IDroneReward and
 * ISpecificRewardBase implementations, so those members are reachable only through an interface
 * reference.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DroneRewardTemplate : RakshaItem, IDroneReward, ISpecificRewardBase
	{
		private DroneTemplate _drone;
		[DefaultValue("")]
		public string drone_id = string.Empty;
		public DroneRewardTemplate(RakshaRoot root) : base(root) {}
		public DroneRewardTemplate() {}
		[JsonIgnore]
		public DroneTemplate drone
		{
			get
			{
				// The lookup runs only when _IsPropertyDirty flags the cached template against
				// drone_id.
				if (_IsPropertyDirty(_drone, drone_id))
					_drone = GetDb<GameConfig>().GetDroneDatabaseById(drone_id);
				return _drone;
			}
			set
			{
				drone_id = value?.id ?? string.Empty;
				_drone = value;
			}
		}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					drone_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// The id is written even when empty, because it is this reward's only field.
			_output.Write(1, drone_id);
		}
	    /// <summary>
	    /// Every drone reward reports the same group label, whatever drone it grants.
	    /// </summary>
	    string ISpecificRewardBase.GetTrackingRewardItemGroup()
	    {
	    	return "DroneReward";
	    }
        DroneTemplate IDroneReward.Drone
        {
            get { return drone; }
        }

        string IDroneReward.DroneId
        {
            get { return drone_id; }
        }

        /// <summary>
        /// Forwards to the inherited GetDb, so interface callers reach the same database as this
        /// item.
        /// </summary>
        T ISpecificRewardBase.GetDb<T>()
        {
            return GetDb<T>();
        }
	}
}
