/*
 * Exposes a reward's quantity, one As accessor per reward kind returning that kind's typed view,
 * and the reward's item group name.
 */
namespace com.torvinex.pangolin.config
{
	public interface IRewardProxy
	{
		int Quantity { get; }  
		
		ICurrencyReward AsCurrencyReward();
		IPlayerBuffReward AsPlayerBuffReward();
		IDroneReward AsDroneReward();
		ISkinReward AsSkinReward();
		ISubscriptionReward AsSubscriptionReward();
		IStatReward AsStatReward();
		IVaultUnlockReward AsVaultUnlockReward();
		IVehicleBodyReward AsVehicleBodyReward();

		string GetRewardItemGroup();
	}
}
