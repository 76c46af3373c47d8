/*
 * Holds a single leaderboard kind, Global, which is value zero and the default.
 */
namespace com.torvinex.pangolin.model
{
	public enum LeaderboardType
	{
		Global,
	}
}
