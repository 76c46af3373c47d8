/*
 * Serializes a purchase-limit requirement on the same two levels: base Requirement keys outside,
 * and MaxPurchases and ItemType in a sub-object under key 9. The _rwself flag chooses which level
 * ReadKey and Write handle.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class PurchaseLimitRequirement : Requirement {
   
   [DefaultValue(0)]
   public Int32 MaxPurchases = 0;
   [DefaultValue(PurchaseRecordType.ShopItemId)]
   public PurchaseRecordType ItemType = PurchaseRecordType.ShopItemId;
   
   public PurchaseLimitRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public PurchaseLimitRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            MaxPurchases = _input.ReadInt();
            break;
         case 2:
            // ItemType arrives as an unsigned integer and is cast straight to the enum.
            ItemType = (PurchaseRecordType)_input.ReadUint();
            break;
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
         // Passing this re-enters Write with _rwself set, which writes keys 1 and 2 into the
         // nested object.
         _output.Write(9, this, true);
         _rwself = false;
         return;
      }
      _output.Write(1, MaxPurchases);
      // ShopItemId is left out, because a reader that finds no key 2 keeps the field's ShopItemId
      // initializer.
      if(ItemType != PurchaseRecordType.ShopItemId) {
         _output.Write(2, (UInt32)ItemType);
      }
   }
   #endregion
}
}
