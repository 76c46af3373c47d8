/*
 * Refers to a vehicle body by a nullable unsigned id and carries a requireNotHave flag, encoded as
 * a nested message at field 12 of the Requirement encoding. The body property resolves the id
 * through GameConfig and caches the result.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class VehicleBodyRequirement : Requirement {
   #region DbItem accessors
   private VehicleBodyConfig _body = null;
   [JsonIgnore]
   public VehicleBodyConfig body {
      get {
         if(this._IsPropertyDirty(this._body, this.body_id)) {
            // A null id yields a null body without a lookup.
            this._body = this.body_id != null ? this.GetDb<GameConfig>().GetVehicleBodyConfigById(this.body_id.Value) : null;
         }
         return this._body;
      }
      set {
         this.body_id = value != null ? (UInt32?)value.id : null;
         this._body = value;
      }
   }
   #endregion
   /// <summary>
   /// See <see cref="VehicleBodyConfig.id"/>.
   /// </summary>
   [DefaultValue(0)]
   public UInt32? body_id;
   [DefaultValue(false)]
   public Boolean requireNotHave = false;
   
   public VehicleBodyRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public VehicleBodyRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            // A key 1 that is present always yields a non-null id.
            body_id = _input.ReadUint();
            break;
         case 2:
            requireNotHave = _input.ReadBool();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 12:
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
         _output.Write(12, this, true);
         _rwself = false;
         return;
      }
      // Both null and 0 are left out, so an id of 0 is not written and a freshly read object keeps
      // body_id as null.
      if(body_id != null && body_id != 0) {
         _output.Write(1, body_id.Value);
      }
      // requireNotHave is written even when false.
      _output.Write(2, requireNotHave);
   }
   #endregion
}
}
