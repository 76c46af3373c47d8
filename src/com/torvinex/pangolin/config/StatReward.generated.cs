/*
 * Serializes a stat reward on two levels like the requirement classes: base Reward keys outside,
 * and stat, amount and awardType in a sub-object under key 8, with _rwself steering ReadKey and
 * Write. It also exposes those fields read-only through the IStatReward interface and forwards
 * ISpecificRewardBase.GetDb to the base class.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class StatReward : Reward,IStatReward,ISpecificRewardBase {
   
   public StatType stat = StatType.None;
   [DefaultValue(0L)]
   public Int64 amount = 0L;
   [DefaultValue(StatAwardType.Set)]
   public StatAwardType awardType = StatAwardType.Set;
   
   public StatReward(RakshaRoot root)
      : base(root) {
   }
   
   public StatReward()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            stat = (StatType)_input.ReadUint();
            break;
         case 2:
            amount = _input.ReadLong();
            break;
         case 3:
            awardType = (StatAwardType)_input.ReadUint();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 8:
            // The nested read routes keys 1 to 3 here, and anything else inside the sub-object is
            // skipped.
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
         _output.Write(8, this, true);
         _rwself = false;
         return;
      }
      // Stat and amount are written even at None and 0; only awardType is dropped at its Set
      // default, which a fresh reader restores from the initializer.
      _output.Write(1, (UInt32)stat);
      _output.Write(2, amount);
      if(awardType != StatAwardType.Set) {
         _output.Write(3, (UInt32)awardType);
      }
   }
   #endregion
   
   
   #region ISpecificRewardBase
   public string GetTrackingRewardItemGroup() {
      // A fixed group name, the same for every stat reward instance.
      return "StatReward";
   }
   T ISpecificRewardBase.GetDb<T>() {
      return base.GetDb<T>();
   }

   #endregion
   
   #region IStatReward
   StatType IStatReward.Stat {
      get { return stat; }
   }

   StatAwardType IStatReward.AwardType {
      get {return awardType;}
   }

   long IStatReward.Amount {
      get { return amount; }
   }
   #endregion
}
}
