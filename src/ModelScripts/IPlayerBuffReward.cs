/*
 * Reward view giving a player buff both as a template and as its string id.
 */
namespace com.torvinex.pangolin.config
{
	public interface IPlayerBuffReward : ISpecificRewardBase
	{
		PlayerBuffTemplate PlayerBuff { get; }
		string PlayerBuffId { get; }
	}
}
