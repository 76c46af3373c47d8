/*
 * Obstacle spawn position modes; FixedPosition is 0, the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum ObstacleSpawnType
	{
		FixedPosition,
		PlayerPosition,
		RandomPosition
	}
}
