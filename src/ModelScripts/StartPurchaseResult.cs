/*
 * Outcomes of starting a purchase; Unknown is 0, the default value.
 */
namespace com.torvinex.pangolin.commands
{
	public enum StartPurchaseResult
	{
		Unknown,
		Ok,
		ChestNotAvailable,
		Blocked
	}
}
