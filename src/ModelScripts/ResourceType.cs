/*
 * Resource kinds in numbered blocks: NA to MaxSoftCurrency2 take 0–7, boosts start at 10, pickups
 * at 20, event and holiday resources at 30, so HolidayFuel is 32.
 */
namespace com.torvinex.pangolin.config
{
	public enum ResourceType
	{
		NA,
		PremiumCurrency,
		SoftCurrency1,
		Level,
		Xp,
		SoftCurrency2,
		MissionStars,
		MaxSoftCurrency2,
		BoostInitialNitro = 10,
		BoostXpIncrease,
		BoostPickupTimeIncrease,
		BoostExtraBullet,
		PickupCurrency1 = 20,
		EventCurrency1 = 30,
		HolidaySoftCurrency,
		HolidayFuel,
		HolidayFuelPersistent,
	}
}
