/*
 * Holds an on/off switch and a tolerance for a validation check identified by id, serialized under
 * keys 1 to 3.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class ValidationControl : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    public bool enabled;

    [DefaultValue(0L)]
    public long tolerance;

    public string id = string.Empty;

    #endregion
    #region Constructors

    public ValidationControl(RakshaRoot root) : base(root) {
    }

    public ValidationControl() {
    }

    #endregion
    #region Proto processors

    /// <summary>
    /// By key number the stored order is id, enabled, tolerance, which differs from the order in
    /// which the fields are declared.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        id = _input.ReadString();
        break;
      case 2:
        enabled = _input.ReadBool();
        break;
      case 3:
        tolerance = _input.ReadLong();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    /// <summary>
    /// All three fields are always written, including an empty id and a zero tolerance.
    /// </summary>
    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, id);
      _output.Write(2, enabled);
      _output.Write(3, tolerance);
    }

    #endregion
  }

}
