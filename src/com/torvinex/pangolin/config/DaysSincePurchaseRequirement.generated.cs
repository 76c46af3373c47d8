/*
 * Carries a MinDays and MaxDays pair of floats and encodes them as a nested message at field 7 of
 * the Requirement encoding. It uses the same _rwself switch as the other requirement subtypes: the
 * outer pass handles base keys and field 7, and the nested pass handles fields 1 and 2.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class DaysSincePurchaseRequirement : Requirement {
   
   [DefaultValue(0f)]
   public Single MinDays = 0f;
   [DefaultValue(-1f)]
   public Single MaxDays = -1f;
   
   public DaysSincePurchaseRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public DaysSincePurchaseRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            MinDays = _input.ReadFloat();
            break;
         case 2:
            MaxDays = _input.ReadFloat();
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
      // Both bounds are written even at their defaults of 0 and -1, so a reader always receives
      // explicit values.
      _output.Write(1, MinDays);
      _output.Write(2, MaxDays);
   }
   #endregion
}
}
