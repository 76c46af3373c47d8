/*
 * Health mode; Scaling is 0, the default, DPSMultiplier 1 and Fixed 2.
 */
namespace com.torvinex.pangolin.config
{
	public enum HealthType
	{
		Scaling,
		DPSMultiplier,
		Fixed
	}
}
