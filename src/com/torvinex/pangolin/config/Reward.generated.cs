/*
 * Base of the reward family. It reads and writes the shared fields Id, quantity, Weighting and
 * chest_id at keys 1, 4, 10 and 11, while keys 2, 3, 5 to 9 and 12 each select a subtype.
 * ReadAndCreate picks the subtype from the first such key, rewinds, and reads the full message
 * into it. The IRewardProxy members let callers reach subtype data through casts that return null
 * when the object is not of that kind.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
/// <remarks>
/// Rewards and Requirements have their own oneof groups. The "Reward" subclasses have field IDs
/// relative to the "Reward" base class, likewise with the "Requirement" subclasses.
/// </remarks>
public class Reward : RakshaItem,DerivedRakshaItem,IRewardProxy {
   #region DbItem accessors
   private ChestTemplate _chest = null;
   [JsonIgnore]
   public ChestTemplate chest {
      get {
         if(this._IsPropertyDirty(this._chest, this.chest_id)) {
            // The chest is fetched from GameConfig by chest_id when _IsPropertyDirty reports the
            // cache stale; otherwise the cached value is returned.
            this._chest = this.GetDb<GameConfig>().GetChestDatabaseById(this.chest_id);
         }
         return this._chest;
      }
      set {
         this.chest_id = value != null ? value.id : "";
         this._chest = value;
      }
   }
   #endregion
   /// <remarks>
   /// Optional item-level ID.
   /// </remarks>
   [DefaultValue("")]
   public String Id = "";
   [DefaultValue(1)]
   public Int32 quantity = 1;
   [DefaultValue(0)]
   public Int32 Weighting = 0;
   [DefaultValue("")]
   public String chest_id = "";
   
   public Reward(RakshaRoot root)
      : base(root) {
   }
   
   public Reward()
      : base() {
   }
   
   #region Reading
   protected override void ReadKey(int _key, ProtoInput _input) {
      switch(_key) {
      case 1:
         Id = _input.ReadString();
         break;
      case 2:
         // At this level a subtype payload is read into this same object. A subclass intercepts
         // its own key in its ReadKey before the key can reach here.
         _input.ReadObject(this);
         break;
      case 3:
         _input.ReadObject(this);
         break;
      case 4:
         quantity = _input.ReadInt();
         break;
      case 5:
         _input.ReadObject(this);
         break;
      case 6:
         _input.ReadObject(this);
         break;
      case 7:
         _input.ReadObject(this);
         break;
      case 8:
         _input.ReadObject(this);
         break;
      case 9:
         _input.ReadObject(this);
         break;
      case 10:
         Weighting = _input.ReadInt();
         break;
      case 11:
         chest_id = _input.ReadString();
         break;
      case 12:
         _input.ReadObject(this);
         break;
      default:
         _input.Skip();
         break;
      }
   }
   public new static Reward ReadAndCreate(ProtoInput _input) {
      var checkpoint = _input.StartCheckPoint();
      Reward obj = null;
      while (obj == null) {
         // Keys not tied to a subtype are skipped during the scan, including the base fields at 1,
         // 4, 10 and 11; key 0 ends the scan.
         int _key = _input.ReadFieldHeader();
         if (_key == 0) {
            break;
         }
         
         switch (_key) {
         case 2:
            obj = new PlayerBuffReward();
            break;
         case 3:
            obj = new CurrencyReward();
            break;
         case 5:
            obj = new DroneReward();
            break;
         case 6:
            obj = new SkinReward();
            break;
         case 7:
            obj = new SubscriptionReward();
            break;
         case 8:
            obj = new StatReward();
            break;
         case 9:
            obj = new VaultUnlockReward();
            break;
         case 12:
            obj = new VehicleBodyReward();
            break;
         default:
            _input.Skip();
            break;
         }
      }
      // With no subtype key the message becomes a plain Reward built with the input's Root.
      if(obj == null) {
         obj = new Reward(_input.Root);
      }
      _input.RestoreCheckpoint(checkpoint);
      _input.ReadObject(obj);
      return obj;
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      if(!String.IsNullOrEmpty(Id)) {
         _output.Write(1, Id);
      }
      // quantity and Weighting are always written, even at their defaults of 1 and 0, while empty
      // ids are omitted.
      _output.Write(4, quantity);
      _output.Write(10, Weighting);
      if(!String.IsNullOrEmpty(chest_id)) {
         _output.Write(11, chest_id);
      }
   }
   #endregion
   
   
   #region IRewardProxy
   public int Quantity {
      get { return quantity; }
   }
   public ICurrencyReward AsCurrencyReward() {
      // This method casts to the CurrencyReward class, while the others cast to their interfaces.
      // Each returns null when the cast fails.
      return this as CurrencyReward;
   }

   public IPlayerBuffReward AsPlayerBuffReward() {
      return this as IPlayerBuffReward;
   }

   public IDroneReward AsDroneReward() {
      return this as IDroneReward;
   }
   public ISkinReward AsSkinReward() {
      return this as ISkinReward;
   }

   public ISubscriptionReward AsSubscriptionReward() {
      return this as ISubscriptionReward;
   }
   public IStatReward AsStatReward() {
      return this as IStatReward;
   }
   public IVaultUnlockReward AsVaultUnlockReward() {
      return this as IVaultUnlockReward;
   }

   public IVehicleBodyReward AsVehicleBodyReward() {
      return this as IVehicleBodyReward;
   }

   public string GetRewardItemGroup() {
      // Subtypes implementing ISpecificRewardBase supply a fixed group name; for example,
      // SubscriptionReward returns "SubscriptionReward". Any other object falls back to its
      // runtime class name, such as "Reward".
      var specificRewardBase = this as ISpecificRewardBase;
      if(specificRewardBase != null) {
         return specificRewardBase.GetTrackingRewardItemGroup();
      }
      return this.GetType().Name;
   }
   #endregion
}
}
