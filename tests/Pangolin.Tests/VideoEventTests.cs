/*
 * Tests the video event counters and cooldowns kept on a VideoEntryTO, and the conversion of a
 * DateTime to Unix seconds.
 */
using System;
using com.torvinex.pangolin.config;
using com.torvinex.pangolin.model;
using TorviNex.Linq;
using Xunit;

namespace Pangolin.Tests
{
	public class VideoEventTests
	{
		[Fact]
		public void TriggeredEventsAreCountedAndCoolDown()
		{
			var bonus = new VideoEventTemplate { id = "bonus", EventCooldown = 3600 };
			var spin = new VideoEventTemplate { id = "spin", EventCooldown = 0 };
			var entry = new VideoEntryTO();

			entry.VideoEventTriggered(bonus);
			entry.VideoEventTriggered(bonus);
			entry.VideoEventTriggered(spin);

			// Three triggers over two distinct ids give one counter per id: bonus counts 2 and
			// spin counts 1.
			Assert.Equal(2, entry.eventCounters.Length);
			Assert.Equal(2, entry.GetEventCount(bonus));
			Assert.Equal(1, entry.GetEventCount(spin));
			Assert.Equal(0, entry.GetEventCount(new VideoEventTemplate { id = "never" }));
			Assert.True(entry.IsOnCooldown(bonus));
			// A cooldown of 0 is never active, and an event that was never triggered is not on
			// cooldown.
			Assert.False(entry.IsOnCooldown(spin));
			Assert.False(entry.IsOnCooldown(new VideoEventTemplate { id = "never" }));

			entry.ClearEventCount();
			Assert.Equal(0, entry.GetEventCount(bonus));
			// Clearing the counts leaves the cooldown active, so the cooldown is kept apart from
			// the counts.
			Assert.True(entry.IsOnCooldown(bonus));
		}

		[Fact]
		public void UnixSecondsCountFromTheEpoch()
		{
			Assert.Equal(0L, DateUtils.DateTimeToUnixSecs(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
			// The same instant is given as 1796083200000 ms in RequirementTests.
			Assert.Equal(1796083200L, DateUtils.DateTimeToUnixSecs(new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc)));
		}
	}
}
