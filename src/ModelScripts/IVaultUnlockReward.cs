/*
 * Extends ISpecificRewardBase without adding any members of its own.
 */
namespace com.torvinex.pangolin.config
{
	public interface IVaultUnlockReward : ISpecificRewardBase
	{
	}
}
