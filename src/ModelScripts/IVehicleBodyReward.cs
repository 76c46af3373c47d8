/*
 * Vehicle body reward view: the body config plus a nullable numeric body id.
 */
namespace com.torvinex.pangolin.config
{
	public interface IVehicleBodyReward : ISpecificRewardBase
	{
		VehicleBodyConfig Body { get; }
		uint? BodyId { get; }
	}
}
