/*
 * Reward view giving a drone both as a template and as its string id.
 */
namespace com.torvinex.pangolin.config
{
	public interface IDroneReward : ISpecificRewardBase
	{
		DroneTemplate Drone { get; }
		string DroneId { get; }
	}
}
