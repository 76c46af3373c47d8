/*
 * Describes a subscription: its id, a chest granted per period, how often and how many times it
 * can be redeemed, a localized name and a player buff. The chest, name and buff are stored as id
 * strings. Properties resolve them lazily through GameConfig or LangConfig and keep the result
 * until _IsPropertyDirty reports the cached object stale. ReadKey and Write pair the six fields on
 * keys 1 to 6.
 */
using System.Linq;

using com.torvinex.sharedlang;
using JsonFx.Json;

using raksha;
using System.ComponentModel;

namespace com.torvinex.pangolin.config
{
	public class SubscriptionConfig : RakshaItem
	{
		public string id = string.Empty;
		
		[DefaultValue("")]
		public string periodChest_id = string.Empty;
		
		/// <summary>
		/// 24 * 60 * 60 evaluates to 86400. This value and periodRedeemLimit go through ReadIntZ
		/// and WriteZ, so reader and writer must keep using the same variant.
		/// </summary>
		public int redeemPeriod = 24 * 60 * 60;
		
		public int periodRedeemLimit = 1;
		
		/// <summary>
		/// This description of the offer.  The string should
		/// be localized to the desired language.
		///
		/// This field is required.
		///
		/// Max length = 80.
		/// </summary>
		[DefaultValue("")]
		public string name_id = string.Empty;
		
		[DefaultValue("")]
		public string playerBuff_id = string.Empty;
		
		private ChestTemplate _periodChest;
		private Translation _name;
		private PlayerBuffTemplate _playerBuff;
		public SubscriptionConfig(RakshaRoot root) : base(root) { }
		public SubscriptionConfig() { }
		
		[JsonIgnore]
		public ChestTemplate periodChest {
			get {
				// The database lookup runs only when the cache is judged stale, so repeated reads
				// reuse the cached chest.
				if(this._IsPropertyDirty(this._periodChest, this.periodChest_id))
					this._periodChest = this.GetDb<GameConfig>().GetChestDatabaseById(this.periodChest_id);
				return this._periodChest;
			}
			set {
				// Assigning null resets the id to empty, and both the id and the cache change
				// together so they cannot disagree.
				this.periodChest_id = value != null ? value.id : string.Empty;
				this._periodChest = value;
			}
		}
		
		[JsonIgnore]
		public Translation name {
			get {
				if(this._IsPropertyDirty(this._name, this.name_id))
					this._name = this.GetDb<LangConfig>().GetTranslationById(this.name_id);
				return this._name;
			}
			set {
				this.name_id = value != null ? value.id : string.Empty;
				this._name = value;
			}
		}
		
		[JsonIgnore]
		public PlayerBuffTemplate playerBuff {
			get {
				if(this._IsPropertyDirty(this._playerBuff, this.playerBuff_id))
					this._playerBuff = this.GetDb<GameConfig>().GetPlayerBuffTemplateById(this.playerBuff_id);
				return this._playerBuff;
			}
			set {
				// PlayerBuffTemplate exposes its id as Id, unlike the lowercase id used by the
				// other templates.
				this.playerBuff_id = value != null ? value.Id : string.Empty;
				this._playerBuff = value;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.periodChest_id = _input.ReadString();
				break;
			case 3:
				this.redeemPeriod = _input.ReadIntZ();
				break;
			case 4:
				this.periodRedeemLimit = _input.ReadIntZ();
				break;
			case 5:
				this.name_id = _input.ReadString();
				break;
			case 6:
				this.playerBuff_id = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// The id is written even when empty, while the optional ids below are omitted when
			// empty.
			_output.Write(1, this.id);
			if(!string.IsNullOrEmpty(this.periodChest_id)) {
				_output.Write(2, this.periodChest_id);
			}
			// WriteZ mirrors the ReadIntZ calls in ReadKey on keys 3 and 4.
			_output.WriteZ(3, this.redeemPeriod);
			_output.WriteZ(4, this.periodRedeemLimit);
			if(!string.IsNullOrEmpty(this.name_id)) {
				_output.Write(5, this.name_id);
			}
			if(!string.IsNullOrEmpty(this.playerBuff_id)) {
				_output.Write(6, this.playerBuff_id);
			}
		}
	}
}
