/*
 * Refers to a FeatureFlag by its id string and carries a requireFeatureOff switch, encoded as a
 * nested message at field 11 of the Requirement encoding. The featureFlag property resolves the id
 * through the GameConfig database and caches the result, while only featureFlag_id and
 * requireFeatureOff are serialized.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class FeatureFlagRequirement : Requirement {
   #region DbItem accessors
   private FeatureFlag _featureFlag = null;
   [JsonIgnore]
   public FeatureFlag featureFlag {
      get {
         // Refreshes the cached flag whenever _IsPropertyDirty, given the cache and the current
         // id, reports it. Otherwise the earlier lookup is returned.
         if(this._IsPropertyDirty(this._featureFlag, this.featureFlag_id)) {
            this._featureFlag = this.GetDb<GameConfig>().GetFeatureFlagDatabaseById(this.featureFlag_id);
         }
         return this._featureFlag;
      }
      set {
         // A null flag stores an empty id, which Write then omits from the output.
         this.featureFlag_id = value != null ? value.id : "";
         this._featureFlag = value;
      }
   }
   #endregion
   [DefaultValue("")]
   public String featureFlag_id = "";
   [DefaultValue(false)]
   public Boolean requireFeatureOff = false;
   
   public FeatureFlagRequirement(RakshaRoot root)
      : base(root) {
   }
   
   public FeatureFlagRequirement()
      : base() {
   }
   
   #region Reading
   private bool _rwself;
   protected override void ReadKey(int _key, ProtoInput _input) {
      if(_rwself) {
         switch(_key) {
         case 1:
            featureFlag_id = _input.ReadString();
            break;
         case 2:
            requireFeatureOff = _input.ReadBool();
            break;
         default:
            _input.Skip();
            break;
         }
      } else {
         switch(_key) {
         case 11:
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
         _output.Write(11, this, true);
         _rwself = false;
         return;
      }
      if(!String.IsNullOrEmpty(featureFlag_id)) {
         _output.Write(1, featureFlag_id);
      }
      // requireFeatureOff is written even when false.
      _output.Write(2, requireFeatureOff);
   }
   #endregion
}
}
