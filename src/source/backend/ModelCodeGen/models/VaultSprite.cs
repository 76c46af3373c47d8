/*
 * Pairs a vault image name with a minimum fill percentage, serialized as a float at key 1 and a
 * string at key 2.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class VaultSprite : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(0f)]
    public float minimumPercentFull;

    [DefaultValue("")]
    public string image = string.Empty;

    #endregion
    #region Constructors

    public VaultSprite(RakshaRoot root) : base(root) {
    }

    public VaultSprite() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        minimumPercentFull = _input.ReadFloat();
        break;
      case 2:
        image = _input.ReadString();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    /// <summary>
    /// The percentage is always written, the image only when non-empty; on read, a missing key 2
    /// leaves image as an empty string.
    /// </summary>
    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, minimumPercentFull);
      if (!string.IsNullOrEmpty(image)) {
        _output.Write(2, image);
      }
    }

    #endregion
  }

}
