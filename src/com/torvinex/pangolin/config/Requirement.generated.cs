/*
 * Base of the requirement family. It owns the id at field 1 and maps each subtype to its own field
 * number, 2 through 12, in a shared oneof group. ReadAndCreate scans ahead for the first subtype
 * field to pick the class, rewinds, and reads the whole message into that instance; the instance's
 * ReadKey then handles its own field and hands the rest back here.
 */
using System;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config {
public class Requirement : RakshaItem,DerivedRakshaItem {
   
   public String id = "";
   
   public Requirement(RakshaRoot root)
      : base(root) {
   }
   
   public Requirement()
      : base() {
   }
   
   #region Reading
   protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
         id = _input.ReadString();
         break;
      case 2:
         // Keys 2 to 12 carry subtype payloads. At this level each nested message is read into
         // this same object rather than skipped.
         _input.ReadObject(this);
         break;
      case 3:
         _input.ReadObject(this);
         break;
      case 4:
         _input.ReadObject(this);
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
         _input.ReadObject(this);
         break;
      case 11:
         _input.ReadObject(this);
         break;
      case 12:
         _input.ReadObject(this);
         break;
      default:
         _input.Skip();
         break;
      }
   }
   public new static Requirement ReadAndCreate(ProtoInput _input) {
      var checkpoint = _input.StartCheckPoint();
      Requirement obj = null;
      while (obj == null) {
         // Headers before the first subtype key, such as the id at key 1, are skipped. Key 0 means
         // the message ended with no subtype field.
         int _key = _input.ReadFieldHeader();
         if (_key == 0) {
            break;
         }
         
         switch (_key) {
         case 2:
            obj = new StatRequirement();
            break;
         case 3:
            obj = new DateTimeRequirement();
            break;
         case 4:
            obj = new OrListRequirement();
            break;
         case 5:
            obj = new RegionRequirement();
            break;
         case 6:
            obj = new LanguageRequirement();
            break;
         case 7:
            obj = new DaysSincePurchaseRequirement();
            break;
         case 8:
            obj = new DaysSinceLoginRequirement();
            break;
         case 9:
            obj = new PurchaseLimitRequirement();
            break;
         case 10:
            obj = new EnvironmentRequirement();
            break;
         case 11:
            obj = new FeatureFlagRequirement();
            break;
         case 12:
            obj = new VehicleBodyRequirement();
            break;
         default:
            _input.Skip();
            break;
         }
      }
      // With no subtype field the result is a plain Requirement built with the input's Root,
      // whereas subtypes are built with their parameterless constructors.
      if(obj == null) {
         obj = new Requirement(_input.Root);
      }
      // Rewinding lets ReadObject see the fields already passed during the scan. For example, an
      // id at key 1 that came before a key 3 still ends up in the DateTimeRequirement's id.
      _input.RestoreCheckpoint(checkpoint);
      _input.ReadObject(obj);
      return obj;
   }
   #endregion
   
   #region Writing
   public override void Write(ProtoOutput _output) {
      _output.Write(1, id);
   }
   #endregion
}
}
