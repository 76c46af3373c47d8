/*
 * Carries an order id, a SubscriptionConfig id, and start and expiry timestamps, encoded as a
 * nested message at field 7 of the Reward encoding after the base reward fields. The
 * subscriptionConfig property resolves the id through GameConfig. The ISubscriptionReward and
 * ISpecificRewardBase members expose the stored values to code that holds only those interfaces.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class SubscriptionReward : Reward,ISubscriptionReward,ISpecificRewardBase {
   #region DbItem accessors
   private SubscriptionConfig _subscriptionConfig = null;
   [JsonIgnore]
   public SubscriptionConfig subscriptionConfig {
      get {
         if(this._IsPropertyDirty(this._subscriptionConfig, this.subscriptionConfig_id)) {
            this._subscriptionConfig = this.GetDb<GameConfig>().GetSubscriptionConfigById(this.subscriptionConfig_id);
         }
         return this._subscriptionConfig;
      }
      set {
         this.subscriptionConfig_id = value != null ? value.id : "";
         this._subscriptionConfig = value;
      }
   }
   #endregion
   [DefaultValue("")]
   public String orderId = "";
   [DefaultValue("")]
   public String subscriptionConfig_id = "";
   [DefaultValue(0L)]
   public Int64 subscriptionStartTimestamp = 0L;
   [DefaultValue(0L)]
   public Int64 subscriptionExpiryTimestamp = 0L;
   
   public SubscriptionReward(RakshaRoot root)
      : base(root) {
   }
   
   public SubscriptionReward()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            orderId = _input.ReadString();
            break;
         case 2:
            subscriptionConfig_id = _input.ReadString();
            break;
         case 3:
            // The timestamps use the Z read and write variants on both sides, and the two sides
            // must stay matched for the values to decode correctly.
            subscriptionStartTimestamp = _input.ReadLongZ();
            break;
         case 4:
            subscriptionExpiryTimestamp = _input.ReadLongZ();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 7:
            _rwself = true;
            _input.ReadObject(this);
            _rwself = false;
            break;
         default:
            base.ReadKey(_key, _input);
            break;
         }
      }
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      if(!_rwself) {
         base.Write(_output);
         _rwself = true;
         _output.Write(7, this, true);
         _rwself = false;
         return;
      }
      // orderId is omitted when empty, but subscriptionConfig_id is written even when empty.
      if(!String.IsNullOrEmpty(orderId)) {
         _output.Write(1, orderId);
      }
      _output.Write(2, subscriptionConfig_id);
      _output.WriteZ(3, subscriptionStartTimestamp);
      _output.WriteZ(4, subscriptionExpiryTimestamp);
   }
   #endregion
   
   
   #region ISpecificRewardBase
   /// <summary>
   /// Returns a fixed group name, which Reward.GetRewardItemGroup reports for this type in place of
   /// the class name.
   /// </summary>
   string ISpecificRewardBase.GetTrackingRewardItemGroup() {
      return "SubscriptionReward";
   }

   /// <summary>
   /// These explicit implementations are reachable only through ISubscriptionReward, for example
   /// via Reward.AsSubscriptionReward.
   /// </summary>
   long ISubscriptionReward.SubscriptionStartTimestamp {
      get { return subscriptionStartTimestamp; }
   }

   long ISubscriptionReward.SubscriptionExpiryTimestamp {
      get { return subscriptionExpiryTimestamp; }
   }

   string ISubscriptionReward.OrderId {
      get { return orderId; }
   }

   string ISubscriptionReward.SubscriptionConfigId {
      get { return subscriptionConfig_id; }
   }

   /// <summary>
   /// Goes through the caching subscriptionConfig property, so reading it may trigger a GameConfig
   /// lookup.
   /// </summary>
   SubscriptionConfig ISubscriptionReward.SubscriptionConfig {
      get { return subscriptionConfig; }
   }
   /// <summary>
   /// Forwards to the inherited GetDb so the interface can reach the database.
   /// </summary>
   T ISpecificRewardBase.GetDb<T>() {
      return base.GetDb<T>();
   }
   #endregion
}
}
