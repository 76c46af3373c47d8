/*
 * Pairs a ResourceType with an integer amount and encodes them as fields 2 and 3; key 1 and any
 * other key are skipped on read.
 */
using System;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class Resource : RakshaItem {
   
   public ResourceType type = ResourceType.NA;
   public Int32 amount = 0;
   
   public Resource(RakshaRoot root)
      : base(root) {
   }
   
   public Resource()
      : base() {
   }
   
   #region Reading
   protected override void ReadKey(int _key, ProtoInput _input) {
      switch(_key) {
      case 2:
         // The unsigned value is cast straight to the enum, so numbers with no named member are
         // kept as they are.
         type = (ResourceType)_input.ReadUint();
         break;
      case 3:
         amount = _input.ReadInt();
         break;
      default:
         _input.Skip();
         break;
      }
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      _output.Write(2, (UInt32)type);
      _output.Write(3, amount);
   }
   #endregion
}
}
