/*
 * Holds debug and release flags plus a list of excluded environment names, encoded as a nested
 * message at field 10 of the Requirement encoding. ReadKey sends field 10 into a nested read of
 * this same object with _rwself set, where keys 1 to 3 fill the fields and any other key is
 * skipped.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class EnvironmentRequirement : Requirement {
   
   [DefaultValue(false)]
   public Boolean requireDebug = false;
   [DefaultValue(false)]
   public Boolean requireRelease = false;
   public String[] excludeEnvironments = new String[0];
   
   public EnvironmentRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public EnvironmentRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            requireDebug = _input.ReadBool();
            break;
         case 2:
            requireRelease = _input.ReadBool();
            break;
         case 3:
            // Assigns the decoded array in place of the old one rather than appending, so if key 3
            // appears twice only the last list is kept.
            excludeEnvironments = _input.ReadStrings();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 10:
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
         _output.Write(10, this, true);
         _rwself = false;
         return;
      }
      _output.Write(1, requireDebug);
      _output.Write(2, requireRelease);
      _output.Write(3, excludeEnvironments);
   }
   #endregion
}
}
