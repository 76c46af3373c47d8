/*
 * Reward sources; AutomaticRecharge is 11 and Init is pinned to 13, so 12 is unnamed, later
 * members count on to HolidayGarage at 25, and Cheat sits apart at 1024.
 */
namespace com.torvinex.pangolin.config
{
	public enum RewardTerminal
	{
		Unknown,
		RacePickup,
		RaceResources,
		VideoAd,
		Mission,
		EventMission,
		LevelUp,
		Iap,
		ShopPurchase,
		Tutorial,
		RaceCost,
		AutomaticRecharge,
		Init = 13,
		CreateAlliance,
		Garage,
		MissionRank,
		League,
		RateGame,
		Server,
		AppleMusic,
		DeepLink,
		Subscription,
		Vault,
		Holiday,
		HolidayGarage,
		Cheat = 1024
	}
}
