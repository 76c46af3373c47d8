/*
 * Horizontal pickup motion modes; Physics is 0, the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum HorizontalPickupMotionType
	{
		Physics,
		Fixed,
		Curve
	}
}
