/*
 * Holds a single percentage threshold for a vault dialog, stored as a float at key 1.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class VaultDialogTriggerThreshold : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(0f)]
    public float percentThreshold;

    #endregion
    #region Constructors

    public VaultDialogTriggerThreshold(RakshaRoot root) : base(root) {
    }

    public VaultDialogTriggerThreshold() {
    }

    #endregion
    #region Proto processors

    /// <summary>
    /// Without key 1 in the input, percentThreshold keeps its zero default.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        percentThreshold = _input.ReadFloat();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    /// <summary>
    /// Writes the threshold every time, including zero, so a written item always carries key 1.
    /// </summary>
    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, percentThreshold);
    }

    #endregion
  }

}
