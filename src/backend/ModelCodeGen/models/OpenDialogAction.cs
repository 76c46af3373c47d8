/*
 * Holds the dialog name for a tutorial action. It reads and writes the name as a nested message at
 * key 3 inside the TutorialPhaseAction envelope, with its own field at key 1 inside that message.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class OpenDialogAction : TutorialPhaseAction {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    /// <summary>
    /// Set only during a nested read or write, so that a re-entrant ReadKey or Write handles this
    /// class's own fields instead of the envelope.
    /// </summary>
    private bool _rwself;

    [DefaultValue("")]
    public string uiDialog = string.Empty;

    #endregion
    #region Constructors

    public OpenDialogAction(RakshaRoot root) : base(root) {
    }

    public OpenDialogAction() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
        case 1:
          uiDialog = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      } else if (_key == 3) {
        _rwself = true;
        _input.ReadObject(this);
        _rwself = false;
      } else {
        base.ReadKey(_key, _input);
      }
    }

    public override void Write(ProtoOutput _output) {
      if (!_rwself) {
        base.Write(_output);
        _rwself = true;
        _output.Write(3, this, true);
        _rwself = false;
        return;
      }
      // Fields
      if (!string.IsNullOrEmpty(uiDialog)) {
        _output.Write(1, uiDialog);
      }
    }

    #endregion
  }

}
