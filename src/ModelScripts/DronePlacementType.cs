/*
 * Drone placement mode, Linear (0, the default) or Orbit (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum DronePlacementType
	{
		Linear,
		Orbit
	}
}
