/*
 * Describes a drone's upgrade type and its list of charge buffs. The buffs are stored and
 * serialized as id strings, and the chargeBuff property resolves them through the GameConfig
 * database into BuffTemplate objects.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DroneBuffSystem : RakshaItem
	{
		private BuffTemplate[] _chargeBuff;
		[DefaultValue(UpgradeType.None)]
		public UpgradeType upgradeType = UpgradeType.None;
		public string[] chargeBuff_id = new string[0];
		public DroneBuffSystem(RakshaRoot root) : base(root) {}
		public DroneBuffSystem() {}
		[JsonIgnore]
		public BuffTemplate[] chargeBuff
		{
			get
			{
				// The lookup runs only while the cache is null. After that, the cached array is
				// returned as it is, even if chargeBuff_id is reassigned later.
				if (_chargeBuff == null)
					_chargeBuff = GetDb<GameConfig>().GetBuffDatabaseList(chargeBuff_id);
				return _chargeBuff;
			}
			set
			{
				// The setter stores the templates' ids together with the objects, so Write
				// serializes exactly what was assigned.
				chargeBuff_id = _GetListIds(value, o => o.id);
				_chargeBuff = value;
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
					chargeBuff_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// None is the initial value, so it is left out of the output, and a read without key 1
			// keeps None.
			if (upgradeType != UpgradeType.None)
				_output.Write(1, unchecked((uint)upgradeType));
			_output.Write(2, chargeBuff_id);
		}
	}
}
