/*
 * Round-trip tests for the binary format: every field kind of a template, enum arrays, skipping
 * unknown keys, and refusal of truncated input. Values are chosen at the edges of their types,
 * including negatives, int.MinValue, a value past 32 bits, non-ASCII text and empty array
 * elements.
 */
using com.torvinex.pangolin.config;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class RoundTripTests
	{
		[Fact]
		public void TemplateWithEveryFieldKindComesBackEqual()
		{
			var vehicle = new VehicleTemplate
			{
				id = "truck",
				name = "Trück",
				health = -5,
				pointsValue = 1L << 40,
				speed = 12.5f,
				zoom = true,
				healthType = HealthType.Fixed,
				defaultSkin_id = 7,
				unlockCost = new Resource { type = ResourceType.SoftCurrency1, amount = 250 },
				explodeSettings = new ExplodeSettings { MinDelayDamage = -3, MaxDelayDamage = int.MinValue },
				levelSystem = new LevelSystem { armorLevels = new[] { 1, -2, 300 }, buffLevels_id = new[] { "b1", "", "b2" } },
				Colors = new[] { new ColorTemplate { name = "red", Brightness = 0.5f }, new ColorTemplate { name = "blue" } },
			};

			VehicleTemplate copy = Wire.RoundTrip(vehicle);

			Assert.Equal("truck", copy.id);
			Assert.Equal("Trück", copy.name);
			Assert.Equal(-5, copy.health);
			Assert.Equal(1L << 40, copy.pointsValue);
			Assert.Equal(12.5f, copy.speed);
			Assert.True(copy.zoom);
			Assert.Equal(HealthType.Fixed, copy.healthType);
			Assert.Equal(7u, copy.defaultSkin_id);
			Assert.Equal(ResourceType.SoftCurrency1, copy.unlockCost.type);
			Assert.Equal(250, copy.unlockCost.amount);
			Assert.Equal(-3, copy.explodeSettings.MinDelayDamage);
			Assert.Equal(int.MinValue, copy.explodeSettings.MaxDelayDamage);
			Assert.Equal(new[] { 1, -2, 300 }, copy.levelSystem.armorLevels);
			Assert.Equal(new[] { "b1", "", "b2" }, copy.levelSystem.buffLevels_id);
			Assert.Equal(new[] { "red", "blue" }, System.Array.ConvertAll(copy.Colors, c => c.name));
			Assert.Equal(0.5f, copy.Colors[0].Brightness);
			// The second color never sets Brightness, so its default of 1 comes back.
			Assert.Equal(1f, copy.Colors[1].Brightness);
			// never written, so left at their defaults
			Assert.Equal(2, new VehicleTemplate().droneCount);
			Assert.Equal(2, copy.droneCount);
			Assert.Null(copy.requireStat);
			// A null defaultSkin_id must stay null rather than come back as 0.
			Assert.Null(Wire.RoundTrip(new VehicleTemplate()).defaultSkin_id);
		}

		[Fact]
		public void EnumArraysWrittenOneFieldPerElementComeBackWhole()
		{
			var mission = new MissionTemplate { id = "m", Tags = new[] { MissionTagType.LowHealth, MissionTagType.UsingBoost }, MaxLevel = 9 };
			var device = new DeviceUiScreenOrientationConfig { ScreenOrientation = new[] { UiConfigScreenOrientation.Portrait } };

			MissionTemplate copy = Wire.RoundTrip(mission);

			Assert.Equal(new[] { MissionTagType.LowHealth, MissionTagType.UsingBoost }, copy.Tags);
			Assert.Equal(9, copy.MaxLevel);
			Assert.Equal(new[] { UiConfigScreenOrientation.Portrait }, Wire.RoundTrip(device).ScreenOrientation);
		}

		[Fact]
		public void UnknownKeysOfEveryKindAreSkipped()
		{
			var output = new ProtoOutput();
			// Key 900 gives the header 900 << 3 | 2 = 7202, a two-byte varint, so the reader must
			// cope with multi-byte keys.
			output.Write(900U, "unknown");
			// −1L is cast to ulong and written as a ten-byte varint.
			output.Write(901U, -1L);
			// This field uses wire type 5, four fixed bytes with no length prefix.
			output.Write(902U, 3.5f);
			output.Write(903U, new Resource { amount = 9 }, true);
			output.Write(904U, new ProtoItem[] { new Resource(), new Resource() });
			output.Write(905U, new[] { "a", "b" });
			// Resource writes its own fields in between the unknown ones, so the reader must skip
			// the unknowns and still find type and amount.
			new Resource { type = ResourceType.PremiumCurrency, amount = 42 }.Write(output);
			// Packed zigzag values: −1 becomes 1 and 2 becomes 4, one byte each, inside a
			// length-delimited field.
			output.WriteZ(906U, new long[] { -1, 2 });

			var copy = new Resource();
			copy.Read(new ProtoInput(output.ToArray()));

			Assert.Equal(ResourceType.PremiumCurrency, copy.type);
			Assert.Equal(42, copy.amount);
		}

		[Fact]
		public void AMessageCutShortIsRefused()
		{
			byte[] bytes = Wire.Bytes(new Resource { amount = 300 });
			byte[] text = Wire.Bytes(new ColorTemplate { name = "red" });

			// Dropping the last byte leaves the final field incomplete, and the reader is expected
			// to throw FormatException rather than return partial values.
			Assert.Throws<System.FormatException>(() => new Resource().Read(new ProtoInput(bytes[..^1])));
			Assert.Throws<System.FormatException>(() => new ColorTemplate().Read(new ProtoInput(text[..^6])));
		}
	}
}
