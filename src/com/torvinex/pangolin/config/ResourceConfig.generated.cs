/*
 * Reads and writes one resource entry as a flat message: key 1 is the resource type, keys 2 and 3
 * are the icon and blurred icon strings, and unknown keys are skipped.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class ResourceConfig : RakshaItem {
   
   [DefaultValue(ResourceType.NA)]
   public ResourceType resource = ResourceType.NA;
   [DefaultValue("")]
   public String icon = "";
   [DefaultValue("")]
   public String blurredIcon = "";
   
   public ResourceConfig(RakshaRoot root)
      : base(root) {
   }
   
   public ResourceConfig()
      : base() {
   }
   
   #region Reading
   protected override void ReadKey(int _key, ProtoInput _input) {
      switch(_key) {
      case 1:
         resource = (ResourceType)_input.ReadUint();
         break;
      case 2:
         icon = _input.ReadString();
         break;
      case 3:
         blurredIcon = _input.ReadString();
         break;
      default:
         _input.Skip();
         break;
      }
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      // Fields at their defaults are not written, so a new reading object keeps NA and ""; a null
      // icon is skipped too and reads back as "".
      if(resource != ResourceType.NA) {
         _output.Write(1, (UInt32)resource);
      }
      if(!String.IsNullOrEmpty(icon)) {
         _output.Write(2, icon);
      }
      if(!String.IsNullOrEmpty(blurredIcon)) {
         _output.Write(3, blurredIcon);
      }
   }
   #endregion
}
}
