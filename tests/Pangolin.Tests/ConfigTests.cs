/*
 * Tests that configs loaded under one root find their templates by id and resolve linked items
 * through that root's databases. Each test builds configs in memory, passes them through Load, and
 * then fetches a config with root.GetDb. Links are checked both ways: setting an *_id re-resolves
 * the linked item, and setting the item updates its id.
 */
using System.Linq;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
using Xunit;

namespace Pangolin.Tests
{
	public class ConfigTests
	{
		/// <summary> Writes both configs and loads the bytes into a new root, as the example does. </summary>
		internal static RakshaRoot Load(GameConfig game, LangConfig lang = null)
		{
			var root = new RakshaRoot();
			// Building each config with root registers it when that constructor passes root on to
			// RakshaDatabase, which calls AddDb; Read only calls SetRoot when the input's root
			// differs from the item's.
			new GameConfig(root).Read(new ProtoInput(Wire.Bytes(game), root));
			// A LangConfig is loaded even when none is given, so GetDb<LangConfig> finds one in
			// every loaded root.
			new LangConfig(root).Read(new ProtoInput(Wire.Bytes(lang ?? new LangConfig()), root));
			return root;
		}

		[Fact]
		public void TemplatesAreFoundByIdAndLinksResolveThroughTheRoot()
		{
			RakshaRoot root = Load(new GameConfig
			{
				version = "7",
				PlayerVehicleDatabase = new[] { new VehicleTemplate { id = "truck", lootTable_id = "coins", defaultSkin_id = 5 } },
				LootTableDatabase = new[] { new LootTableTemplate { id = "coins", quantity = 3 }, new LootTableTemplate { id = "gems", quantity = 1 } },
				SkinConfigs = new[] { new SkinConfig { id = 5, oldId = "chrome" } },
				RequirementDatabase = new Requirement[] { new DateTimeRequirement { id = "dates" }, new Requirement { id = "plain" } },
			});
			var game = root.GetDb<GameConfig>();

			VehicleTemplate truck = game.GetPlayerVehicleDatabaseById("truck");
			Assert.Equal("7", game.GetVersion());
			// The truck gets this root from reading the input, which is how its links can reach
			// GameConfig.
			Assert.Same(root, truck.Root);
			Assert.Equal(3, truck.lootTable.quantity);
			Assert.Equal("chrome", truck.defaultSkin.oldId);
			// Expects the list to keep the order of the ids, give null for an unknown id, and keep
			// the DateTimeRequirement subclass.
			Requirement[] list = game.GetRequirementDatabaseList(new[] { "plain", "missing", "dates" });
			Assert.Equal("plain", list[0].id);
			Assert.Null(list[1]);
			Assert.IsType<DateTimeRequirement>(list[2]);
			Assert.Null(game.GetPlayerVehicleDatabaseById("missing"));
			Assert.Null(game.GetLootTableDatabaseById(null));

			// Changing the id makes the cached loot table stale, because its id no longer matches,
			// so the next get looks it up again: "gems" gives quantity 1, and "missing" gives
			// null.
			truck.lootTable_id = "gems";
			Assert.Equal(1, truck.lootTable.quantity);
			truck.lootTable_id = "missing";
			Assert.Null(truck.lootTable);

			// Assigning the linked item is expected to write its id back into lootTable_id.
			truck.lootTable = game.GetLootTableDatabaseById("coins");
			Assert.Equal("coins", truck.lootTable_id);
			var or = new OrListRequirement(root) { Requirements = list.Where(r => r != null).ToArray() };
			// Requirements_id is expected to follow the assigned array, taking the ids in order.
			Assert.Equal(new[] { "plain", "dates" }, or.Requirements_id);
		}

		[Fact]
		public void ALookupSeesADatabaseArrayThatWasReplaced()
		{
			RakshaRoot root = Load(new GameConfig { Tags = new[] { new Tag { id = "old" } } });
			var game = root.GetDb<GameConfig>();
			Assert.NotNull(game.GetTagById("old"));

			// Replaces the whole array after a lookup has already run; the asserts below expect
			// later lookups to search the new array.
			game.Tags = new[] { new Tag { id = "new" } };

			Assert.Null(game.GetTagById("old"));
			Assert.NotNull(game.GetTagById("new"));
		}

		[Fact]
		public void TranslationsLanguagesAndTranslatedTextsResolveThroughLangConfig()
		{
			RakshaRoot root = Load(
				new GameConfig { EventDatabase = new[] { new EventTemplate { id = "rally", Name_id = "event.rally" } } },
				new LangConfig
				{
					selectedLanguage_id = "de",
					languages = new[] { new LanguageConfig { id = "en" }, new LanguageConfig { id = "de", nativeName = "Deutsch" } },
					translations = new[]
					{
						new Translation { id = "event.rally", translations = new[] { new LangStrings { key = "de", value = "Wüstenrallye" } } },
						new Translation { id = "ok", doNotTranlate = true },
					},
				});
			var lang = root.GetDb<LangConfig>();

			Assert.True(lang.GetTranslationById("ok").doNotTranlate);
			Assert.Equal(new[] { "ok", null }, lang.GetTranslationsList(new[] { "ok", "missing" }).Select(t => t?.id));
			Assert.Equal("en", lang.GetLanguageById("en").id);
			// selectedLanguage resolves from selectedLanguage_id "de" to the LanguageConfig that
			// has the native name.
			Assert.Equal("Deutsch", lang.selectedLanguage.nativeName);
			// The event lives in GameConfig, but its Name_id resolves to a Translation held in
			// LangConfig under the same root.
			Translation name = root.GetDb<GameConfig>().GetEventDatabaseById("rally").Name;
			Assert.Equal("Wüstenrallye", name.translations.Single(s => s.key == lang.selectedLanguage.id).value);

			// Changing the id is expected to re-resolve selectedLanguage to "en".
			lang.selectedLanguage_id = "en";
			Assert.Equal("en", lang.selectedLanguage.id);
		}
	}
}
