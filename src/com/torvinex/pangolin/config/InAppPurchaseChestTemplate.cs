/*
 * Links an in-app purchase SKU to the chest it grants, plus an optional stat to raise on success.
 * The SKU and chest are held as ids and resolved lazily through GameConfig. ReadKey and Write use
 * keys 1 to 4.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class InAppPurchaseChestTemplate : RakshaItem
	{
		public string id = String.Empty;

		private InAppPurchaseSkuTemplate _sku = null;
		[DefaultValue("")]
		public string sku_id = String.Empty;
		private ChestTemplate _chest = null;
		[DefaultValue("")]
		public string chest_id = String.Empty;
		[DefaultValue(StatType.None)]
		public StatType increaseStatOnSuccess = StatType.None;


		public InAppPurchaseChestTemplate(RakshaRoot root) : base(root)
		{
		}

		public InAppPurchaseChestTemplate() : base()
		{
		}

		[JsonIgnore]
		public InAppPurchaseSkuTemplate sku
		{
			get
			{
				// Fetched again only when _IsPropertyDirty returns true for the cached SKU and
				// sku_id.
				if(_IsPropertyDirty(this._sku, this.sku_id))
				{
					this._sku = GetDb<GameConfig>().GetInAppPurchaseSkuDatabaseById(this.sku_id);
				}
				return this._sku;
			}
			set
			{
				this.sku_id=(value != null ? value.id : String.Empty);
				this._sku = value;
			}
		}

		[JsonIgnore]
		public ChestTemplate chest
		{
			get
			{
				// Uses the same chest table as HolidayRewardTier.chest.
				if(_IsPropertyDirty(this._chest, this.chest_id))
				{
					this._chest = GetDb<GameConfig>().GetChestDatabaseById(this.chest_id);
				}
				return this._chest;
			}
			set
			{
				this.chest_id=(value != null ? value.id : String.Empty);
				this._chest = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.sku_id = _input.ReadString();
				break;
			}
			case 3 : {
				this.chest_id = _input.ReadString();
				break;
			}
			case 4 : {
				this.increaseStatOnSuccess = (StatType)_input.ReadUint();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, id);
			// sku_id and chest_id are written even when empty, unlike the other id fields in these
			// records, so an empty id still appears in the output.
			_output.Write(2, this.sku_id);
			_output.Write(3, this.chest_id);
			// None is the initializer, so leaving key 4 out reads back as None on a new instance.
			if(increaseStatOnSuccess!=StatType.None) {
				_output.Write(4, (uint)this.increaseStatOnSuccess);
			}
		}
	}
}
