/*
 * Skin reward view: the skin config plus a nullable numeric skin id.
 */
namespace com.torvinex.pangolin.config
{
	public interface ISkinReward : ISpecificRewardBase
	{
		SkinConfig Skin { get; }
		uint? SkinId { get; }
	}
}
