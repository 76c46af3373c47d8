/*
 * Describes one weighted entry of a loot table: a pickup reference resolved lazily through
 * GameConfig, an optional nested spawn restriction, and integer and float weightings. Keys start
 * at 2; key 1, like any other unknown key, is skipped on read.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LootItem : RakshaItem
	{
		[DefaultValue(0)]
		public int weighting = 0;

		[DefaultValue("")]
		public string pickup_id = string.Empty;

		private PickupTemplate _pickup;

		[JsonIgnore]
		public PickupTemplate pickup
		{
			get
			{
				// Looks up the pickup via GetPickupDatabaseById only when _IsPropertyDirty returns
				// true; otherwise the cached _pickup is returned.
				if (_IsPropertyDirty(_pickup, pickup_id))
				{
					_pickup = GetDb<GameConfig>().GetPickupDatabaseById(pickup_id);
				}
				return _pickup;
			}
			set
			{
				pickup_id = value != null ? value.id : string.Empty;
				_pickup = value;
			}
		}

		[DefaultValue(null)]
		public SpawnRestriction spawnRestriction;

		[DefaultValue(0f)]
		public float weightingPercent = 0;
		

		public LootItem(RakshaRoot root)
			: base(root)
		{
		}

		public LootItem()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
					weighting = _input.ReadInt();
					break;

				case 3:
					pickup_id = _input.ReadString();
					break;

				case 4:
					spawnRestriction = (SpawnRestriction)_input.ReadObject(typeof(SpawnRestriction));
					break;

				case 5:
					weightingPercent = _input.ReadFloat();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// weighting and weightingPercent are written unconditionally, zero included, while
			// pickup_id and spawnRestriction are omitted when empty or null.
			_output.Write(2, weighting);
			if (!string.IsNullOrEmpty(pickup_id))
			{
				_output.Write(3, pickup_id);
			}
			if (spawnRestriction != null)
			{
				_output.Write(4, spawnRestriction, true);
			}
			_output.Write(5, weightingPercent);
		}
	}
}
