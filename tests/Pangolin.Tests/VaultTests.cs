/*
 * Tests a vault currency's collectable rule and its source flags. It also checks that a vault
 * template built under a loaded root resolves its theme, shop item and requirements.
 */
using com.torvinex.pangolin.config;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class VaultTests
	{
		[Fact]
		public void AVaultCurrencyIsCollectableAndMatchesTheSourcesItNames()
		{
			var currency = new VaultCurrency { awardMultiplier = 1.5f, maximumStorable = 100, missionReward = true, videoAdReward = true };

			// A multiplier of 1.5, a storage cap and at least one source flag make the currency
			// collectable.
			Assert.True(currency.IsCollectable);
			Assert.True(currency.IsSourceMatch(RewardTerminal.Mission));
			Assert.True(currency.IsSourceMatch(RewardTerminal.VideoAd));
			// Only the sources whose flags are set match; EventMission, LevelUp and Holiday have
			// none set here.
			Assert.False(currency.IsSourceMatch(RewardTerminal.EventMission));
			Assert.False(currency.IsSourceMatch(RewardTerminal.LevelUp));
			Assert.False(currency.IsSourceMatch(RewardTerminal.Holiday));
			// With awardMultiplier left unset, a source flag is not enough; with a multiplier of 1
			// and no source flag it is not collectable either.
			Assert.False(new VaultCurrency { maximumStorable = 100, missionReward = true }.IsCollectable);
			Assert.False(new VaultCurrency { awardMultiplier = 1f, maximumStorable = 100 }.IsCollectable);
			// a currency collected only from race pickups matches that source
			var pickups = new VaultCurrency { awardMultiplier = 1f, maximumStorable = 100, racePickup = true };
			Assert.True(pickups.IsCollectable);
			Assert.True(pickups.IsSourceMatch(RewardTerminal.RacePickup));
		}

		[Fact]
		public void AVaultResolvesItsThemeShopItemAndRequirements()
		{
			RakshaRoot root = ConfigTests.Load(new GameConfig
			{
				VaultThemes = new[] { new VaultTheme { id = "pig" } },
				ShopItems = new[] { new ShopItemTemplate { Id = "open-vault" } },
				RequirementDatabase = new[] { new Requirement { id = "level" } },
			});
			// Built with the root rather than read, so its links resolve from the ids set here.
			var vault = new VaultTemplate(root) { theme_id = "pig", shopItem_id = "open-vault", requireAll_id = new[] { "level" } };

			Assert.Equal("pig", vault.theme.id);
			Assert.Equal("open-vault", vault.shopItem.Id);
			Assert.Equal("level", Assert.Single(vault.requireAll).id);
		}
	}
}
