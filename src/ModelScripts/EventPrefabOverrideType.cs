/*
 * Event prefab override; None is last at 2, so NormalVehicle is the default.
 */
namespace com.torvinex.pangolin.config
{
	public enum EventPrefabOverrideType
	{
		NormalVehicle,
		BigVehicle,
		None
	}
}
