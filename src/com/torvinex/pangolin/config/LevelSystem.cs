/*
 * Maps upgrade levels to armor values and buff templates and names the UpgradeType used for each
 * of the two tracks. buffLevels is resolved lazily from buffLevels_id through GameConfig. ReadKey
 * and Write share keys 1 to 4.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class LevelSystem : RakshaItem
	{
		/// <summary>
		/// One int per level, read and written as an int array under key 1.
		/// </summary>
		public int[] armorLevels = new int[0];
		private BuffTemplate[] _buffLevels = null;
		public string[] buffLevels_id = new string[0];
		[DefaultValue(UpgradeType.Buff)]
		public UpgradeType buffUpgrade = UpgradeType.Buff;
		[DefaultValue(UpgradeType.Armor)]
		public UpgradeType armorUpgrade = UpgradeType.Armor;


		public LevelSystem(RakshaRoot root) : base(root)
		{
		}

		public LevelSystem() : base()
		{
		}

		[JsonIgnore]
		public BuffTemplate[] buffLevels
		{
			get
			{
				// Filled once while null; later edits to buffLevels_id alone do not reload it.
				if(this._buffLevels == null)
				{
					this._buffLevels = GetDb<GameConfig>().GetBuffDatabaseList(this.buffLevels_id);
				}
				return this._buffLevels;
			}
			set
			{
				this.buffLevels_id=_GetListIds<BuffTemplate>(value, o=>o.id);
				this._buffLevels = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.armorLevels = _input.ReadInts();
				break;
			}
			case 2 : {
				this.buffLevels_id = _input.ReadStrings();
				break;
			}
			case 3 : {
				this.buffUpgrade = (UpgradeType)_input.ReadUint();
				break;
			}
			case 4 : {
				this.armorUpgrade = (UpgradeType)_input.ReadUint();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, this.armorLevels);
			_output.Write(2, this.buffLevels_id);
			// Written only when different from the initializer (Buff here, Armor below), so a new
			// instance read without the key keeps that default.
			if(buffUpgrade!=UpgradeType.Buff) {
				_output.Write(3, (uint)this.buffUpgrade);
			}
			if(armorUpgrade!=UpgradeType.Armor) {
				_output.Write(4, (uint)this.armorUpgrade);
			}
		}
	}
}
