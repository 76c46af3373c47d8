/*
 * Outcomes of a final holiday leaderboard position query; Unknown is 0, the default.
 */
namespace com.torvinex.pangolin.commands
{
	public enum FinalHolidayLeaderboardPositionResult
	{
		Unknown,
		Ok,
		HolidayLeaderboardNotFinished,
		RewardsWithheld
	}
}
