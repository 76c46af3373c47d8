/*
 * Configures a drone's charge mechanic: an upgrade type, a stat type, a buff and a pickup
 * referenced by id, and a list of long charge values. The ids are the serialized form. The
 * chargeBuff and chargePickup properties resolve them through GameConfig, and their setters update
 * the id and the cached object together. Write omits each enum at None and each id that is empty.
 * It always writes the charge values.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DroneChargeSystem : RakshaItem
	{
		private BuffTemplate _chargeBuff;
		private PickupTemplate _chargePickup;
		[DefaultValue(UpgradeType.None)]
		public UpgradeType upgradeType = UpgradeType.None;
		[DefaultValue("")]
		public string chargeBuff_id = string.Empty;
		[DefaultValue(StatType.None)]
		public StatType chargeType = StatType.None;
		[DefaultValue("")]
		public string chargePickup_id = string.Empty;
		public long[] chargeValues = new long[0];
		public DroneChargeSystem(RakshaRoot root) : base(root) {}
		public DroneChargeSystem() {}
		[JsonIgnore]
		public BuffTemplate chargeBuff
		{
			get
			{
				// The database lookup happens only when _IsPropertyDirty flags the cached template
				// against chargeBuff_id. Otherwise the cached object is returned.
				if (_IsPropertyDirty(_chargeBuff, chargeBuff_id))
					_chargeBuff = GetDb<GameConfig>().GetBuffDatabaseById(chargeBuff_id);
				return _chargeBuff;
			}
			set
			{
				// Assigning null stores an empty id, which Write then leaves out of key 2.
				chargeBuff_id = value?.id ?? string.Empty;
				_chargeBuff = value;
			}
		}
		[JsonIgnore]
		public PickupTemplate chargePickup
		{
			get
			{
				// This uses the same cache check as chargeBuff, applied to the pickup id.
				if (_IsPropertyDirty(_chargePickup, chargePickup_id))
					_chargePickup = GetDb<GameConfig>().GetPickupDatabaseById(chargePickup_id);
				return _chargePickup;
			}
			set
			{
				chargePickup_id = value?.id ?? string.Empty;
				_chargePickup = value;
			}
		}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					upgradeType = unchecked((UpgradeType)_input.ReadUint());
					break;
				case 2:
					chargeBuff_id = _input.ReadString();
					break;
				case 3:
					chargeType = unchecked((StatType)_input.ReadUint());
					break;
				// No field uses key 4, so data under that key falls to the default branch and is
				// skipped.
				case 5:
					chargePickup_id = _input.ReadString();
					break;
				case 6:
					chargeValues = _input.ReadLongs();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (upgradeType != UpgradeType.None)
				_output.Write(1, unchecked((uint)upgradeType));
			if (!string.IsNullOrEmpty(chargeBuff_id))
				_output.Write(2, chargeBuff_id);
			if (chargeType != StatType.None)
				_output.Write(3, unchecked((uint)chargeType));
			if (!string.IsNullOrEmpty(chargePickup_id))
				_output.Write(5, chargePickup_id);
			// chargeValues has no null or empty check here, unlike the optional keys above.
			_output.Write(6, chargeValues);
		}
	}
}
