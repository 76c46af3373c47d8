/*
 * Tests the type queries on rewards and reward templates: the As* casts, Quantity and the group
 * name. It also checks that a chest's rewards combine its own list with the config's
 * ChestTemplateItems that name that chest.
 */
using com.torvinex.pangolin.config;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class RewardTests
	{
		[Fact]
		public void RewardsAndRewardTemplatesAnswerForTheirKind()
		{
			RakshaRoot root = ConfigTests.Load(new GameConfig
			{
				ChestDatabase = new[] { new ChestTemplate { id = "gold", Rewards = new Reward[] { new CurrencyReward { quantity = 4 }, new StatReward { stat = StatType.ShotsFired, amount = 3 } } } },
				HolidayRewards = new[] { new RewardTemplate { id = "skin", skinReward = new SkinRewardTemplate() }, new RewardTemplate { id = "empty" } },
			});
			var game = root.GetDb<GameConfig>();
			Reward[] rewards = game.GetChestDatabaseById("gold").Rewards;

			Assert.Equal(4, rewards[0].Quantity);
			Assert.NotNull(rewards[0].AsCurrencyReward());
			Assert.Null(rewards[0].AsStatReward());
			// The group is expected to be the subclass name, with "Reward" for a plain reward.
			Assert.Equal("CurrencyReward", rewards[0].GetRewardItemGroup());
			Assert.Equal(3L, rewards[1].AsStatReward().Amount);
			Assert.Equal("StatReward", rewards[1].GetRewardItemGroup());
			Assert.Equal("Reward", new Reward().GetRewardItemGroup());
			RewardTemplate[] templates = game.GetHolidayRewardsList(new[] { "skin", "empty" });
			// A template with a skinReward part answers as a skin reward and reports a Quantity of
			// 1 that was never set. The empty template falls back to "Reward".
			Assert.NotNull(templates[0].AsSkinReward());
			Assert.Null(templates[0].AsCurrencyReward());
			Assert.Equal(1, templates[0].Quantity);
			Assert.Equal("SkinReward", templates[0].GetRewardItemGroup());
			Assert.Equal("Reward", templates[1].GetRewardItemGroup());
		}

		[Fact]
		public void AChestsRewardsAddTheConfigsItemsForThatChest()
		{
			RakshaRoot root = ConfigTests.Load(new GameConfig
			{
				ChestDatabase = new[] { new ChestTemplate { id = "gold", Rewards = new Reward[] { new Reward { Id = "own" } } } },
				ChestTemplateItems = new Reward[] { new SkinReward { Id = "extra", chest_id = "gold" }, new Reward { Id = "other", chest_id = "silver" } },
			});
			ChestTemplate chest = root.GetDb<GameConfig>().GetChestDatabaseById("gold");

			// The chest's own reward comes first, then "extra", the item whose chest_id is "gold";
			// "other" names "silver" and is left out.
			Reward[] all = chest.GetRewards();
			Assert.Equal(new[] { "own", "extra" }, System.Array.ConvertAll(all, r => r.Id));
			Assert.IsType<SkinReward>(all[1]);
			// The interface is expected to return the very same array instance as GetRewards.
			Assert.Same(all, ((IRewardsSourceInfo)chest).GetPossibleRewards());

			// After Rewards is replaced, GetRewards is expected to reflect the new list and still
			// append "extra".
			chest.Rewards = new Reward[] { new Reward { Id = "a" }, new Reward { Id = "b" } };
			Assert.Equal(new[] { "a", "b", "extra" }, System.Array.ConvertAll(chest.GetRewards(), r => r.Id));
		}
	}
}
