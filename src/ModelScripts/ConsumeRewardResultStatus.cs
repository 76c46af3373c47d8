/*
 * Status codes for consuming a reward; Unknown is 0, the default value.
 */
namespace com.torvinex.pangolin.commands
{
	public enum ConsumeRewardResultStatus
	{
		Unknown,
		Success,
		AlreadyApplied,
		Failed,
		NotFound
	}
}
