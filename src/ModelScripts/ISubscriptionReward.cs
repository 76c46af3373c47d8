/*
 * Subscription reward view: start and expiry timestamps as longs, an order id, and the
 * subscription config by id and as an object.
 */
namespace com.torvinex.pangolin.config
{
	public interface ISubscriptionReward : ISpecificRewardBase
	{
		long SubscriptionStartTimestamp { get; }
		long SubscriptionExpiryTimestamp { get; }
		string OrderId { get; }

		string SubscriptionConfigId { get; }
		SubscriptionConfig SubscriptionConfig { get; }
	}
}
