/*
 * Describes one purchasable item: an id, one SKU string per store, a value in US cents and three
 * flags. Each field is bound to a fixed key from 1 to 7, and ReadKey and Write must use the same
 * numbers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class InAppPurchaseSkuTemplate : RakshaItem
	{
		public string id = String.Empty;
		public string googlePlaySku = String.Empty;
		public string appStoreSku = String.Empty;
		/// <summary>
		/// This field has no initializer or DefaultValue attribute, so it stays 0 unless key 4 is
		/// read.
		/// </summary>
		public int nominalUsdCentsValue;
		[DefaultValue(false)]
		public bool isSubscription = false;
		[DefaultValue(false)]
		public bool isPermanent = false;
		/// <summary>
		/// Starts as true, so a stream that lacks key 7 leaves the item active.
		/// </summary>
		[DefaultValue(true)]
		public bool active = true;


		public InAppPurchaseSkuTemplate(RakshaRoot root) : base(root)
		{
		}

		public InAppPurchaseSkuTemplate() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.googlePlaySku = _input.ReadString();
				break;
			}
			case 3 : {
				this.appStoreSku = _input.ReadString();
				break;
			}
			case 4 : {
				this.nominalUsdCentsValue = _input.ReadInt();
				break;
			}
			case 5 : {
				this.isSubscription = _input.ReadBool();
				break;
			}
			case 6 : {
				this.isPermanent = _input.ReadBool();
				break;
			}
			case 7 : {
				this.active = _input.ReadBool();
				break;
			}
			// Unknown keys are skipped rather than rejected, so a stream may carry extra fields.
			default: {
				_input.Skip();
				break;
			}
			}
		}

		/// <summary>
		/// All seven fields are written whatever their values, including empty strings and false
		/// flags.
		/// </summary>
		public override void Write(ProtoOutput _output) {
			_output.Write(1, id);
			_output.Write(2, this.googlePlaySku);
			_output.Write(3, this.appStoreSku);
			_output.Write(4, this.nominalUsdCentsValue);
			_output.Write(5, this.isSubscription);
			_output.Write(6, this.isPermanent);
			_output.Write(7, this.active);
		}
	}
}
