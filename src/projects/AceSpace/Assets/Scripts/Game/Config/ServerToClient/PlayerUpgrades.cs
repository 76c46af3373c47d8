/*
 * Groups the upgrade options offered under one id, stored as an array of UpgradeItem and
 * serialized on keys 1 and 2. Unknown keys are skipped on read, and a null option array is not
 * written.
 */
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PlayerUpgrades : RakshaItem
	{
		public string id = string.Empty;
		public UpgradeItem[] upgradeOptions = new UpgradeItem[0];
		public PlayerUpgrades(RakshaRoot root) : base(root) { }
		public PlayerUpgrades() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					upgradeOptions = (UpgradeItem[])_input.ReadObjects(typeof(UpgradeItem));
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// The id is always written, even when it is empty.
			_output.Write( 1, id );
			if(upgradeOptions != null) { _output.Write( 2, upgradeOptions ); }
		}
	}
}
