/*
 * Tests that arrays typed as a base class, such as requirements, rewards, tutorial actions and
 * persisted commands, come back from the wire as their subclasses with their own fields. Items go
 * through Wire.RoundTrip, optionally under a root. The commands are written directly with
 * ProtoOutput and read with ProtoInput.ReadObjects and a factory.
 */
using com.torvinex.pangolin.commands;
using com.torvinex.pangolin.config;
using com.torvinex.pangolin.model;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class DerivedItemTests
	{
		[Fact]
		public void RequirementsAndTutorialActionsComeBackAsTheirSubclasses()
		{
			// Mixes three subclasses and a plain Requirement in one array, so each element's
			// concrete type must survive the round trip.
			var flow = new OnboardingFlowTemplate
			{
				id = "intro",
				requirements = new Requirement[]
				{
					new DateTimeRequirement { id = "dates", StartDateMsecs = 1000, EndDateMsecs = 2000 },
					new OrListRequirement { id = "any", Requirements_id = new[] { "dates", "stat" } },
					new StatRequirement { id = "stat", StatCondition = new StatCondition { Stat = StatType.ShotsFired, Id = "c" } },
					new Requirement { id = "plain" },
				},
			};
			// A single linked requirement field, not an array, must also keep its subclass.
			var flag = new FeatureFlag { id = "f", enabled = true, requirement = new DateTimeRequirement { id = "d", EndDateMsecs = 5 } };
			var phase = new TutorialPhaseTemplate { id = "p", OnCloseAction = new StartRaceAction { zoneTemplate_id = "desert" } };

			Requirement[] copy = Wire.RoundTrip(flow).requirements;

			var dates = Assert.IsType<DateTimeRequirement>(copy[0]);
			Assert.Equal(new object[] { "dates", 1000L, 2000L }, new object[] { dates.id, dates.StartDateMsecs, dates.EndDateMsecs });
			var any = Assert.IsType<OrListRequirement>(copy[1]);
			Assert.Equal(new[] { "dates", "stat" }, any.Requirements_id);
			var stat = Assert.IsType<StatRequirement>(copy[2]);
			Assert.Equal(StatType.ShotsFired, stat.StatCondition.Stat);
			Assert.Equal("c", stat.StatCondition.Id);
			Assert.Equal("plain", Assert.IsType<Requirement>(copy[3]).id);
			FeatureFlag flagCopy = Wire.RoundTrip(flag);
			Assert.True(flagCopy.enabled);
			Assert.Equal(5L, Assert.IsType<DateTimeRequirement>(flagCopy.requirement).EndDateMsecs);
			Assert.Equal("desert", Assert.IsType<StartRaceAction>(Wire.RoundTrip(phase).OnCloseAction).zoneTemplate_id);
		}

		[Fact]
		public void RewardsComeBackAsTheirSubclassesUnderTheInputsRoot()
		{
			var chest = new ChestTemplate
			{
				id = "chest",
				Rewards = new Reward[]
				{
					new CurrencyReward { quantity = 3, Currency = new Resource { type = ResourceType.PremiumCurrency, amount = 50 } },
					new SkinReward { Skin_id = 12, Weighting = 4 },
					new DroneReward { Drone_id = "drone" },
					new Reward { Id = "plain", quantity = 2 },
				},
			};
			var root = new RakshaRoot();

			// Passing a root makes every read reward belong to it; the last assert checks this for
			// each element.
			Reward[] copy = Wire.RoundTrip(chest, root).Rewards;

			var currency = Assert.IsType<CurrencyReward>(copy[0]);
			Assert.Equal(3, currency.quantity);
			Assert.Equal(50, currency.Currency.amount);
			var skin = Assert.IsType<SkinReward>(copy[1]);
			Assert.Equal(12u, skin.Skin_id);
			Assert.Equal(4, skin.Weighting);
			Assert.Equal("drone", Assert.IsType<DroneReward>(copy[2]).Drone_id);
			// A plain Reward keeps its Id and quantity without turning into a subclass.
			Assert.Equal(new object[] { "plain", 2 }, new object[] { Assert.IsType<Reward>(copy[3]).Id, copy[3].quantity });
			Assert.All(copy, reward => Assert.Same(root, reward.Root));
		}

		[Fact]
		public void PersistedCommandsComeBackAsTheirSubclasses()
		{
			// A negative id checks that a negative long round-trips; a nested profile and a reward
			// array sit inside the command.
			var consume = new PersistedConsumeRewards
			{
				id = -7,
				gameConfigVersion = "g1",
				rewards = new Reward[] { new CurrencyReward { quantity = 5 } },
				backupProfile = new UserProfileTO { Name = "backup" },
			};
			var start = new PersistedStartEventMission { id = 8, eventId = "e", missionId = "m" };
			var output = new ProtoOutput();
			// Writes both commands as one length-delimited field with key 1, so the header is the
			// varint 1 << 3 | 2 = 10, then the total length, then each command with its own
			// length.
			output.Write(1U, new ProtoItem[] { consume, start });
			var input = new ProtoInput(output.ToArray());
			// Reads the key-1 header first so that ReadObjects starts at the array body that
			// follows it.
			input.ReadFieldHeader();

			// The factory BaseCommsPersistence.ReadAndCreate is expected to pick each element's
			// subclass; the result is cast to the base array type that was passed.
			var copy = (BaseCommsPersistence[])input.ReadObjects(typeof(BaseCommsPersistence), BaseCommsPersistence.ReadAndCreate);

			var consumeCopy = Assert.IsType<PersistedConsumeRewards>(copy[0]);
			Assert.Equal(-7L, consumeCopy.id);
			Assert.Equal("g1", consumeCopy.gameConfigVersion);
			Assert.Equal(5, Assert.IsType<CurrencyReward>(Assert.Single(consumeCopy.rewards)).quantity);
			Assert.Equal("backup", consumeCopy.backupProfile.Name);
			var startCopy = Assert.IsType<PersistedStartEventMission>(copy[1]);
			Assert.Equal(new object[] { 8L, "e", "m" }, new object[] { startCopy.id, startCopy.eventId, startCopy.missionId });
		}
	}
}
