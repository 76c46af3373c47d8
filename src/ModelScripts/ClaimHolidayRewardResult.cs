/*
 * Outcomes of a holiday reward claim; Unknown is 0, the default value.
 */
namespace com.torvinex.pangolin.commands
{
	public enum ClaimHolidayRewardResult
	{
		Unknown,
		Ok,
		LeaderboardNotFinalised,
		RewardsAlreadyClaimed,
		RewardsWithheld
	}
}
