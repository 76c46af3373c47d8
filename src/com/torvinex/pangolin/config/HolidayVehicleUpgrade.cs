/*
 * Describes one vehicle upgrade offered during a holiday event: a numeric id, the owning
 * HolidayMechanics, cost, upgrade type, level, stars, name and help texts, and an icon. The owner
 * is kept as holidayMechanics_id and resolved through GameConfig, while name and help resolve
 * through LangConfig translations. HolidayMechanics.GetVehicleUpgrades finds these records by
 * comparing holidayMechanics_id with its own id, so that field is what ties an upgrade to an
 * event. ReadKey and Write use keys 1 to 9.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class HolidayVehicleUpgrade : RakshaItem
	{
		/// <summary>
		/// A numeric id, unlike the string ids of the other holiday records; read with ReadUint and
		/// written as a uint.
		/// </summary>
		public uint id;

		private HolidayMechanics _holidayMechanics = null;
		[DefaultValue("")]
		public string holidayMechanics_id = String.Empty;
		[DefaultValue(null)]
		public Resource cost = null;
		[DefaultValue(UpgradeType.None)]
		public UpgradeType upgradeType = UpgradeType.None;
		[DefaultValue(0)]
		public int level = 0;
		[DefaultValue(0)]
		public int stars = 0;

		private Translation _name = null;
		[DefaultValue("")]
		public string name_id = String.Empty;
		private Translation _help = null;
		[DefaultValue("")]
		public string help_id = String.Empty;
		[DefaultValue("")]
		public string icon = String.Empty;


		public HolidayVehicleUpgrade(RakshaRoot root) : base(root)
		{
		}

		public HolidayVehicleUpgrade() : base()
		{
		}

		[JsonIgnore]
		public HolidayMechanics holidayMechanics
		{
			get
			{
				if(_IsPropertyDirty(this._holidayMechanics, this.holidayMechanics_id))
				{
					// Looks the owner up by id in GameConfig; the owner finds its upgrades the
					// opposite way, by scanning all upgrades for its id.
					this._holidayMechanics = GetDb<GameConfig>().GetHolidayMechanicById(this.holidayMechanics_id);
				}
				return this._holidayMechanics;
			}
			set
			{
				this.holidayMechanics_id=(value != null ? value.id : String.Empty);
				this._holidayMechanics = value;
			}
		}

		[JsonIgnore]
		public Translation name
		{
			get
			{
				if(_IsPropertyDirty(this._name, this.name_id))
				{
					// Translations come from the LangConfig database, not GameConfig.
					this._name = GetDb<LangConfig>().GetTranslationById(this.name_id);
				}
				return this._name;
			}
			set
			{
				this.name_id=(value != null ? value.id : String.Empty);
				this._name = value;
			}
		}

		[JsonIgnore]
		public Translation help
		{
			get
			{
				if(_IsPropertyDirty(this._help, this.help_id))
				{
					this._help = GetDb<LangConfig>().GetTranslationById(this.help_id);
				}
				return this._help;
			}
			set
			{
				this.help_id=(value != null ? value.id : String.Empty);
				this._help = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadUint();
				break;
			}
			case 2 : {
				this.holidayMechanics_id = _input.ReadString();
				break;
			}
			case 3 : {
				this.cost = (Resource)_input.ReadObject(typeof(Resource));
				break;
			}
			case 4 : {
				this.upgradeType = (UpgradeType)_input.ReadUint();
				break;
			}
			case 5 : {
				// level and stars use the plain int read, matching the plain Write calls for keys
				// 5 and 6.
				this.level = _input.ReadInt();
				break;
			}
			case 6 : {
				this.stars = _input.ReadInt();
				break;
			}
			case 7 : {
				this.name_id = _input.ReadString();
				break;
			}
			case 8 : {
				this.help_id = _input.ReadString();
				break;
			}
			case 9 : {
				this.icon = _input.ReadString();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, this.id);
			if(!String.IsNullOrEmpty(holidayMechanics_id)) {
				_output.Write(2, this.holidayMechanics_id);
			}
			if(this.cost != null) {
				_output.Write(3, this.cost, true);
			}
			// Omitted when None, which is also the initializer, so a record read back from a new
			// instance without key 4 ends with the same value.
			if(upgradeType!=UpgradeType.None) {
				_output.Write(4, (uint)this.upgradeType);
			}
			_output.Write(5, this.level);
			_output.Write(6, this.stars);
			if(!String.IsNullOrEmpty(name_id)) {
				_output.Write(7, this.name_id);
			}
			if(!String.IsNullOrEmpty(help_id)) {
				_output.Write(8, this.help_id);
			}
			if(!String.IsNullOrEmpty(icon)) {
				_output.Write(9, this.icon);
			}
		}
	}
}
