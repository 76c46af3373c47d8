/*
 * Tests how date fields convert to and from millisecond counts measured from the epoch, and that a
 * date requirement contains both of its bounds. It also checks that an or-list requirement in the
 * database resolves its requirement ids to the listed subclasses.
 */
using System;
using com.torvinex.pangolin.config;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class RequirementTests
	{
		[Fact]
		public void DateRequirementsContainTheirBoundsAndDatesComeFromMsecs()
		{
			var start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc);
			var requirement = Wire.RoundTrip(new DateTimeRequirement { StartDate = start, EndDate = start.AddDays(7) });

			// The same instant is expected as 1796083200 Unix seconds in VideoEventTests, which is
			// 1000 times smaller.
			Assert.Equal(1796083200000L, requirement.StartDateMsecs);
			// Both bounds count as inside, while one millisecond past either bound is outside.
			Assert.True(requirement.ContainsDate(start));
			Assert.True(requirement.ContainsDate(start.AddDays(7)));
			Assert.True(requirement.ContainsDate(start.AddDays(3)));
			Assert.False(requirement.ContainsDate(start.AddMilliseconds(-1)));
			Assert.False(requirement.ContainsDate(start.AddDays(7).AddMilliseconds(1)));

			var evt = new EventTemplate { StartDateMsecs = 86400000L, EndDateMsecs = 90000000L };
			// 86400000 ms is one day after the epoch; DateTime equality compares ticks, so the
			// Kind of the expected value does not matter.
			Assert.Equal(new DateTime(1970, 1, 2), evt.StartDate);
			// The difference 90000000 − 86400000 = 3600000 ms gives one hour.
			Assert.Equal(TimeSpan.FromHours(1), evt.EndDate - evt.StartDate);
			Assert.Equal(TimeSpan.FromMinutes(90), new HolidayTimings { preDurationMsecs = 5400000L }.preDuration);
			// Works in the setter direction: 2.5 s sets valueMsecs to 2500.
			Assert.Equal(2500L, new EnvironmentDuration { value = TimeSpan.FromSeconds(2.5) }.valueMsecs);
		}

		[Fact]
		public void AnOrListResolvesItsRequirements()
		{
			RakshaRoot root = ConfigTests.Load(new GameConfig
			{
				RequirementDatabase = new Requirement[]
				{
					new OrListRequirement { id = "either", Requirements_id = new[] { "dates", "flag" } },
					new DateTimeRequirement { id = "dates", EndDateMsecs = 10 },
					new FeatureFlagRequirement { id = "flag" },
				},
			});

			var either = (OrListRequirement)root.GetDb<GameConfig>().GetRequirementDatabaseById("either");

			Assert.IsType<DateTimeRequirement>(either.Requirements[0]);
			Assert.IsType<FeatureFlagRequirement>(either.Requirements[1]);
		}
	}
}
