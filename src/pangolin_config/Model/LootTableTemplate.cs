/*
 * Defines a loot table as an id, a quantity and an array of LootItem entries, serialised under
 * keys 1 to 3.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LootTableTemplate : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue(0)]
		public int quantity = 0;

		public LootItem[] lootItems = new LootItem[0];

		public LootTableTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public LootTableTemplate()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;

				case 2:
					quantity = _input.ReadInt();
					break;

				case 3:
					// Each element is decoded as a LootItem; a missing key 3 leaves the
					// empty-array initializer.
					lootItems = (LootItem[])_input.ReadObjects(typeof(LootItem));
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			_output.Write(2, quantity);
			// id and quantity are always written; lootItems is skipped only when null.
			if (lootItems != null)
			{
				_output.Write(3, lootItems);
			}
		}
	}
}
