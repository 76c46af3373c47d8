/*
 * Holds the costs of an upgrade, a condition, an unlock cost and one cost per level, and converts
 * them to and from a keyed binary stream through ReadKey and Write.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class UpgradeRanks : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue((object)null)]
    public StatCondition condition;

    [DefaultValue((object)null)]
    public Resource unlockCost;

    /// <summary>
    /// Starts empty rather than null; Write skips key 3 only when this has been set to null.
    /// </summary>
    public Resource[] levelCosts = new Resource[0];

    #endregion
    #region Constructors

    public UpgradeRanks(RakshaRoot root) : base(root) {
    }

    public UpgradeRanks() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        condition = (StatCondition) _input.ReadObject(typeof(StatCondition));
        break;
      case 2:
        unlockCost = (Resource) _input.ReadObject(typeof(Resource));
        break;
      case 3:
        // Key 3 replaces the whole array with the objects read.
        levelCosts = (Resource[]) _input.ReadObjects(typeof(Resource));
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      if (condition != null) {
        _output.Write(1, condition, true);
      }
      if (unlockCost != null) {
        _output.Write(2, unlockCost, true);
      }
      if (levelCosts != null) {
        _output.Write(3, levelCosts);
      }
    }

    #endregion
  }

}
