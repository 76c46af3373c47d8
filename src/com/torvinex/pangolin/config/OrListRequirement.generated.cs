/*
 * Holds a list of Requirement ids, encoded as a nested message at field 4 of the Requirement
 * encoding. The resolved Requirement objects are available through a lazily filled property.
 */
using System;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class OrListRequirement : Requirement {
   #region DbItem accessors
   private Requirement[] _Requirements = null;
   [JsonIgnore]
   public Requirement[] Requirements {
      get {
         // Unlike the single-item accessors, the list is looked up only while the cache is null.
         // Once it has been loaded, later direct edits to Requirements_id are not reflected here.
         if(this._Requirements == null) {
            this._Requirements = this.GetDb<GameConfig>().GetRequirementDatabaseList(this.Requirements_id);
         }
         return this._Requirements;
      }
      set {
         this.Requirements_id = this._GetListIds<Requirement>(value, (o) => o.id);
         this._Requirements = value;
      }
   }
   #endregion
   public String[] Requirements_id = new String[0];
   
   public OrListRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public OrListRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         // The id list uses key 2 inside the nested message; key 1 falls to the default and is
         // skipped.
         case 2:
            Requirements_id = _input.ReadStrings();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 4:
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
         _output.Write(4, this, true);
         _rwself = false;
         return;
      }
      // The id array is written even when it is empty.
      _output.Write(2, Requirements_id);
   }
   #endregion
}
}
