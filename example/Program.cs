/*
 * Builds a small game config and a language config in memory and writes each to bytes with
 * ProtoOutput. It then reads those bytes into fresh instances tied to one RakshaRoot. Lookups go
 * through that root: the game config by type, a vehicle, zone and event by id, and the event's
 * name in the language that the language config selects.
 */
using System;
using System.Linq;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;

namespace Example
{
	/// <summary> Builds a small game and language config, writes both to bytes, loads them into a new root and looks things up. </summary>
	public static class Program
	{
		public static void Main()
		{
			var game = new GameConfig
			{
				version = "1",
				PlayerVehicleDatabase = new[] { new VehicleTemplate { id = "truck", name = "Monster Truck", health = 120, lootTable_id = "coins" } },
				LootTableDatabase = new[] { new LootTableTemplate { id = "coins", quantity = 3 } },
				RoadChunkDatabase = new[] { new RoadChunkTemplate { id = "dunes", length = 40 }, new RoadChunkTemplate { id = "canyon", length = 65 } },
				ZoneDatabase = new[] { new ZoneTemplate { id = "desert", chunks_id = new[] { "dunes", "canyon" } } },
				EventDatabase = new[] { new EventTemplate { id = "rally", Name_id = "event.rally" } },
			};
			var lang = new LangConfig
			{
				selectedLanguage_id = "de",
				languages = new[] { new LanguageConfig { id = "en", nativeName = "English" }, new LanguageConfig { id = "de", nativeName = "Deutsch" } },
				translations = new[]
				{
					new Translation
					{
						id = "event.rally",
						translations = new[] { new LangStrings { key = "en", value = "Desert Rally" }, new LangStrings { key = "de", value = "Wüstenrallye" } },
					},
				},
			};
			byte[] gameBytes = ToBytes(game);
			byte[] langBytes = ToBytes(lang);

			var root = new RakshaRoot();
			// The input carries the root, so the loaded items can reach it and resolve their ids;
			// the objects built above serve only for writing.
			new GameConfig(root).Read(new ProtoInput(gameBytes, root));
			new LangConfig(root).Read(new ProtoInput(langBytes, root));
			GameConfig loaded = root.GetDb<GameConfig>();
			LanguageConfig language = root.GetDb<LangConfig>().selectedLanguage;

			VehicleTemplate truck = loaded.GetPlayerVehicleDatabaseById("truck");
			Console.WriteLine("Vehicle {0}: {1}, health {2}", truck.id, truck.name, truck.health);
			Console.WriteLine("Its loot table: {0}, {1} items", truck.lootTable.id, truck.lootTable.quantity);
			Console.WriteLine("Zone desert chunks: {0}", string.Join(", ", loaded.GetZoneDatabaseById("desert").chunks.Select(c => c.id + " (" + c.length + ")")));
			EventTemplate rally = loaded.GetEventDatabaseById("rally");
			// First throws if no translation has the selected language's id as its key.
			string name = rally.Name.translations.First(s => s.key == language.id).value;
			Console.WriteLine("Event {0} in {1}: {2}", rally.id, language.nativeName, name);
		}

		/// <summary>
		/// Each call uses its own ProtoOutput, so the game and language bytes come out as separate
		/// messages.
		/// </summary>
		private static byte[] ToBytes(ProtoItem item)
		{
			var output = new ProtoOutput();
			item.Write(output);
			return output.ToArray();
		}
	}
}
