/*
 * Holds the list of resource entries, read and written as repeated ResourceConfig objects under
 * key 1.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class ResourcesConfig : RakshaItem {
   
   public ResourceConfig[] resources = new ResourceConfig[0];
   
   public ResourcesConfig(RakshaRoot root)
      : base(root) {
   }
   
   public ResourcesConfig()
      : base() {
   }
   
   #region Reading
   protected override void ReadKey(int _key, ProtoInput _input) {
      switch(_key) {
      case 1:
         resources = (ResourceConfig[])_input.ReadObjects(typeof(ResourceConfig));
         break;
      default:
         _input.Skip();
         break;
      }
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      // A null array writes nothing, and a config read without key 1 keeps the empty array from
      // the initializer.
      if(resources != null) {
         _output.Write(1, resources);
      }
   }
   #endregion
}
}
