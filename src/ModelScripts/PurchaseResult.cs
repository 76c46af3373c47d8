/*
 * AlreadyConsumed is pinned to 3, so value 2 names no member.
 */
namespace com.torvinex.pangolin.commands
{
	public enum PurchaseResult
	{
		Rejected,
		Accepted,
		AlreadyConsumed = 3
	}
}
