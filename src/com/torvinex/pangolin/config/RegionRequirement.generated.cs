/*
 * Holds a single region string, encoded as a nested message at field 5 of the Requirement
 * encoding. The outer pass writes the base id, then the nested pass writes field 1.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class RegionRequirement : Requirement {
   
   [DefaultValue("")]
   public String Region = "";
   
   public RegionRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public RegionRequirement()
      : base() {
   }
   
   #region Reading
   /// <summary>
   /// Set only for the span of the nested read or write, so that key 1 inside (Region) is not
   /// confused with key 1 outside (id).
   /// </summary>
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            Region = _input.ReadString();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 5:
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
         _output.Write(5, this, true);
         _rwself = false;
         return;
      }
      // Null and empty regions are omitted, so both read back as the empty default.
      if(!String.IsNullOrEmpty(Region)) {
         _output.Write(1, Region);
      }
   }
   #endregion
}
}
