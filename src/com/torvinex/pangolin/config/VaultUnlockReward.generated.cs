/*
 * Marks a reward that carries no data of its own beyond the base Reward fields. Its nested message
 * at field 9 is empty and serves only to select this type in Reward.ReadAndCreate.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class VaultUnlockReward : Reward,IVaultUnlockReward,ISpecificRewardBase {
   
   
   public VaultUnlockReward(RakshaRoot root)
      : base(root) {
   }
   
   public VaultUnlockReward()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         // With no fields of its own, every key inside the nested message is skipped.
         switch(_key) {
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 9:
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
         // Writes an empty nested message, because the nested pass adds nothing after the flag
         // check.
         _output.Write(9, this, true);
         _rwself = false;
         return;
      }
   }
   #endregion
   
   
   #region ISpecificRewardBase
   public string GetTrackingRewardItemGroup() {
      return "VaultUnlockReward";
   }
   T ISpecificRewardBase.GetDb<T>() {
      return base.GetDb<T>();
   }
   #endregion
}
}
