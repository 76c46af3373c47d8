/*
 * Stat reward view: which stat, whether Amount sets or adds, and the amount itself.
 */
namespace com.torvinex.pangolin.config
{
	public interface IStatReward : ISpecificRewardBase
	{
		StatType Stat { get; }
		StatAwardType AwardType { get; }
		long Amount { get; }
	}
}
