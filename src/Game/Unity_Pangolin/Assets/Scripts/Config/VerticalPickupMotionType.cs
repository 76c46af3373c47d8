namespace com.torvinex.pangolin.config
{
	public enum VerticalPickupMotionType
	{
		Physics,  // physics motion. Focus mode unavailable.
		Relative, // fluctuates around the center of the path
		Fixed,    // exactly on the center of the path
	}
}
