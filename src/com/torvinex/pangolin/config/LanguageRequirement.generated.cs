/*
 * Holds a single language string, encoded as a nested message at field 6 of the Requirement
 * encoding using the _rwself switch shared by Write and ReadKey.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class LanguageRequirement : Requirement {
   
   [DefaultValue("")]
   public String Language = "";
   
   public LanguageRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public LanguageRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            Language = _input.ReadString();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         // Field 6 is also the key that selects LanguageRequirement in Requirement.ReadAndCreate.
         case 6:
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
         _output.Write(6, this, true);
         _rwself = false;
         return;
      }
      // An empty or null Language writes nothing, so the nested message is empty and a freshly
      // read object keeps the default empty string.
      if(!String.IsNullOrEmpty(Language)) {
         _output.Write(1, Language);
      }
   }
   #endregion
}
}
