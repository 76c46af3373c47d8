/*
 * Stores a start and end time as millisecond counts from RakshaConstants.Epoch and encodes them as
 * a nested message at field 3 of the Requirement encoding, placed after the base id. Write and
 * ReadKey share the _rwself flag, so the same object acts as both the outer message and the nested
 * one.
 */
using System;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public partial class DateTimeRequirement : Requirement {
   
   public Int64 StartDateMsecs = 0;
   public Int64 EndDateMsecs = 0;
   
   public DateTimeRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public DateTimeRequirement()
      : base() {
   }
   
   public DateTime StartDate {
      get {
         return RakshaConstants.Epoch.AddMilliseconds(StartDateMsecs);
      }
      set {
         // The cast truncates toward zero, so a value 1.7 ms past Epoch stores 1 and reads back as
         // 1 ms past it.
         StartDateMsecs = (Int64)(value - RakshaConstants.Epoch).TotalMilliseconds;
      }
   }
   
   public DateTime EndDate {
      get {
         return RakshaConstants.Epoch.AddMilliseconds(EndDateMsecs);
      }
      set {
         EndDateMsecs = (Int64)(value - RakshaConstants.Epoch).TotalMilliseconds;
      }
   }
   
   #region Reading
   /// <summary>
   /// True only during the nested pass. It switches ReadKey and Write from base-level keys to this
   /// type's own keys 1 and 2.
   /// </summary>
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            StartDateMsecs = _input.ReadLong();
            break;
         case 2:
            EndDateMsecs = _input.ReadLong();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 3:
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
         _output.Write(3, this, true);
         _rwself = false;
         return;
      }
      _output.Write(1, StartDateMsecs);
      _output.Write(2, EndDateMsecs);
   }
   #endregion
}
}
