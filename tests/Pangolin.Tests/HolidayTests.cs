/*
 * Tests that a HolidayConfig built directly under a loaded root resolves its timings, flavour and
 * mechanics from ids. It also checks that the mechanics find their vehicle upgrades and that a
 * reward tier resolves its chest and rewards. Both GameConfig and LangConfig are loaded, because
 * the flavour's name is a translation.
 */
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class HolidayTests
	{
		[Fact]
		public void AHolidayResolvesItsPartsAndItsMechanicsUpgradesAndRewards()
		{
			RakshaRoot root = ConfigTests.Load(
				new GameConfig
				{
					HolidayTimings = new[] { new HolidayTimings { id = "week", postDurationMsecs = 60000 } },
					HolidayFlavours = new[] { new HolidayFlavour { id = "winter", name_id = "holiday.winter" } },
					HolidayMechanics = new[]
					{
						new HolidayMechanics
						{
							// Upgrades 1 and 3 name this mechanics and upgrade 2 names "other", so
							// GetVehicleUpgrades is expected to return 1 and 3 in array order.
							id = "race",
							rewardTiers = new[] { new HolidayRewardTier { rankTop = 1, chest_id = "gold", rewards_id = new[] { "coins" } } },
						},
					},
					holidayVehicleUpgrades = new[]
					{
						new HolidayVehicleUpgrade { id = 1, holidayMechanics_id = "race" },
						new HolidayVehicleUpgrade { id = 2, holidayMechanics_id = "other" },
						new HolidayVehicleUpgrade { id = 3, holidayMechanics_id = "race" },
					},
					ChestDatabase = new[] { new ChestTemplate { id = "gold" } },
					HolidayRewards = new[] { new RewardTemplate { id = "coins" } },
				},
				new LangConfig { translations = new[] { new Translation { id = "holiday.winter" } } });
			// This config is never read from bytes: constructed with the root, it resolves its
			// links from the ids set here.
			var holiday = new HolidayConfig(root) { timings_id = "week", flavour_id = "winter", mechanics_id = "race" };

			Assert.Equal(60000L, holiday.timings.postDurationMsecs);
			Assert.Equal("winter", holiday.flavour.id);
			// ChestName is reached through the interface and resolves the flavour's name_id to the
			// Translation in LangConfig.
			Assert.Equal("holiday.winter", ((IRewardsSourceInfo)holiday).ChestName.id);
			HolidayMechanics mechanics = holiday.mechanics;
			Assert.Equal(new uint[] { 1, 3 }, System.Array.ConvertAll(mechanics.GetVehicleUpgrades(), u => u.id));
			HolidayRewardTier tier = mechanics.rewardTiers[0];
			Assert.Equal("gold", tier.chest.id);
			Assert.Equal("coins", Assert.Single(tier.rewards).id);
		}
	}
}
