/*
 * Round-trips a request, a response enum and a sync response that carries a full user profile,
 * then checks each field. The values sit at the edges of their types so that sign and width
 * handling of the varint encoding is exercised.
 */
using com.torvinex.pangolin.commands;
using com.torvinex.pangolin.config;
using com.torvinex.pangolin.model;
using Xunit;

namespace Pangolin.Tests
{
	public class MessageTests
	{
		[Fact]
		public void RequestsResponsesAndTheProfileComeBackEqual()
		{
			var request = new SyncReq { deviceId = "device", language = "de", clientVersion = "1.2" };
			var purchase = new StartPurchaseResp { result = StartPurchaseResult.ChestNotAvailable };
			// ulong.MaxValue is a ten-byte varint, since WriteVarint emits 7 bits per byte and 64
			// bits need ten bytes.
			var profile = new UserProfileTO
			{
				Name = "Ana",
				LeagueTier = 4,
				SendId = ulong.MaxValue,
				LastLoginTimes = new[] { 1700000000000L, -1L },
				UnlockedSkins = new uint[] { 3, 4000000000 },
				Resources = new[] { new Resource { type = ResourceType.SoftCurrency1, amount = 10 } },
				Stats = new[] { new StatEntryTO { Stat = StatType.ShotsFired, Amount = 99 } },
				VideoEvents = new[] { new VideoEntryTO { Cooldown = 30, ActiveEvent = "ev" } },
			};
			var sync = new SyncResp { userProfile = profile, rewards = new Reward[] { new CurrencyReward { quantity = 2 } }, isLegend = true };

			SyncReq requestCopy = Wire.RoundTrip(request);
			SyncResp syncCopy = Wire.RoundTrip(sync);
			UserProfileTO profileCopy = syncCopy.userProfile;

			Assert.Equal(new[] { "device", "de", "1.2" }, new[] { requestCopy.deviceId, requestCopy.language, requestCopy.clientVersion });
			Assert.Equal(StartPurchaseResult.ChestNotAvailable, Wire.RoundTrip(purchase).result);
			Assert.True(syncCopy.isLegend);
			Assert.IsType<CurrencyReward>(Assert.Single(syncCopy.rewards));
			Assert.Equal("Ana", profileCopy.Name);
			Assert.Equal(4, profileCopy.LeagueTier);
			Assert.Equal(ulong.MaxValue, profileCopy.SendId);
			Assert.Equal(new[] { 1700000000000L, -1L }, profileCopy.LastLoginTimes);
			Assert.Equal(new uint[] { 3, 4000000000 }, profileCopy.UnlockedSkins);
			Assert.Equal(10, Assert.Single(profileCopy.Resources).amount);
			Assert.Equal(99L, Assert.Single(profileCopy.Stats).Amount);
			VideoEntryTO video = Assert.Single(profileCopy.VideoEvents);
			Assert.Equal(30, video.Cooldown);
			Assert.Equal("ev", video.ActiveEvent);
			// Vault is never set, so it is expected to stay null after the round trip.
			Assert.Null(profileCopy.Vault);
		}
	}
}
