/*
 * Reward view giving the currency resource and whether it scales with player level.
 */
namespace com.torvinex.pangolin.config
{
	public interface ICurrencyReward : ISpecificRewardBase
	{
		Resource Currency { get; }
		bool ScalesWithPlayerLevel { get; }
	}
}
