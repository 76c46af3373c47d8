/*
 * Wraps one StatCondition object, encoded as a nested message at field 2 of the Requirement
 * encoding. Inside it, the condition sits at field 1 as a further nested object.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class StatRequirement : Requirement {
   
   [DefaultValue(null)]
   public StatCondition StatCondition = null;
   
   public StatRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public StatRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            // The input builds the condition from its type rather than reading into an existing
            // instance, so any previous condition is replaced.
            this.StatCondition = (StatCondition)_input.ReadObject(typeof(StatCondition));
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 2:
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
         _output.Write(2, this, true);
         _rwself = false;
         return;
      }
      // A null condition writes nothing and reads back as null.
      if(this.StatCondition != null) {
         _output.Write(1, this.StatCondition, true);
      }
   }
   #endregion
}
}
