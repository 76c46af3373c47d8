/*
 * Records one subscription purchase as a reward: an order id, the id of the SubscriptionConfig
 * bought, and start and expiry timestamps. The subscriptionConfig property resolves that id
 * through GameConfig, caching the result until it is judged stale. The explicit
 * ISubscriptionReward members expose the raw fields and the resolved config to code that sees only
 * the interface. ReadKey and Write pair the four fields on keys 1 to 4.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;
using System.Linq;

namespace com.torvinex.pangolin.config
{
	public class SubscriptionRewardTemplate : RakshaItem, ISubscriptionReward
	{
		[DefaultValue(0L)]
		public long subscriptionStartTimestamp = 0L;
		
		[DefaultValue(0L)]
		public long subscriptionExpiryTimestamp = 0L;
		
		[DefaultValue("")]
		public string orderId = string.Empty;
		
		[DefaultValue("")]
		public string subscriptionConfig_id = string.Empty;

		private SubscriptionConfig _subscriptionConfig;
		public SubscriptionRewardTemplate(RakshaRoot root) : base(root) { }
		public SubscriptionRewardTemplate() { }
		
		[JsonIgnore]
		public SubscriptionConfig subscriptionConfig {
			get {
				if(this._IsPropertyDirty(this._subscriptionConfig, this.subscriptionConfig_id))
					this._subscriptionConfig = this.GetDb<GameConfig>().GetSubscriptionConfigById(this.subscriptionConfig_id);
				return this._subscriptionConfig;
			}
			set {
				this.subscriptionConfig_id = value != null ? value.id : string.Empty;
				this._subscriptionConfig = value;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.orderId = _input.ReadString();
				break;
			case 2:
				this.subscriptionConfig_id = _input.ReadString();
				break;
			case 3:
				// Timestamps use ReadLongZ here and WriteZ in Write, so both sides must change
				// together.
				this.subscriptionStartTimestamp = _input.ReadLongZ();
				break;
			case 4:
				this.subscriptionExpiryTimestamp = _input.ReadLongZ();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(this.orderId)) {
				_output.Write(1, this.orderId);
			}
			// The config id is always written, even when empty, whereas an empty orderId is left
			// out.
			_output.Write(2, this.subscriptionConfig_id);
			_output.WriteZ(3, this.subscriptionStartTimestamp);
			_output.WriteZ(4, this.subscriptionExpiryTimestamp);
		}

		/// <summary>
		/// This fixed group name is returned for every subscription reward.
		/// </summary>
		string ISpecificRewardBase.GetTrackingRewardItemGroup() {
			return "SubscriptionReward";
		}

		long ISubscriptionReward.SubscriptionStartTimestamp {
			get {
				return this.subscriptionStartTimestamp;
			}
		}
		
		long ISubscriptionReward.SubscriptionExpiryTimestamp {
			get {
				return this.subscriptionExpiryTimestamp;
			}
		}
		
		string ISubscriptionReward.OrderId {
			get {
				return this.orderId;
			}
		}
		
		string ISubscriptionReward.SubscriptionConfigId {
			get {
				return this.subscriptionConfig_id;
			}
		}
		
		SubscriptionConfig ISubscriptionReward.SubscriptionConfig {
			get {
				// Goes through the caching property, so interface callers trigger the same lazy
				// lookup.
				return this.subscriptionConfig;
			}
		}

		/// <summary>
		/// Forwards to the base lookup, so callers holding only the interface reach the same
		/// databases.
		/// </summary>
		T ISpecificRewardBase.GetDb<T>() {
			return base.GetDb<T>();
		}
	}
}
