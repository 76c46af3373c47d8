/*
 * Targeting modes, from Fixed (0) through the three homing kinds to Random (5).
 */
namespace com.torvinex.pangolin.config
{
	public enum TargetType
	{
		Fixed,
		Input,
		HomingNearest,
		HomingFurthest,
		HomingRandom,
		Random
	}
}
