/*
 * Serves as the base of tutorial actions and picks the concrete subclass from the first type key
 * it meets in a message: 2 for StartRaceAction, 3 for OpenDialogAction.
 */
using raksha;

namespace com.torvinex.pangolin.config {
  public class TutorialPhaseAction : RakshaItem, DerivedRakshaItem {
    #pragma warning disable 67, 168, 219
    #region Constructors

    public TutorialPhaseAction(RakshaRoot root) : base(root) {
    }

    public TutorialPhaseAction() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      // StartRaceAction
      case 2:
        _input.ReadObject(this);
        break;
      // OpenDialogAction
      case 3:
        _input.ReadObject(this);
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public static new TutorialPhaseAction ReadAndCreate(ProtoInput _input) {
      // The scan consumes input, so the checkpoint lets the chosen item read the whole message
      // again from the start, base keys included.
      ProtoInput.CheckpointItem point = _input.StartCheckPoint();
      TutorialPhaseAction item = null;
      while (item == null) {
        var key = _input.ReadFieldHeader();
        // A zero header ends the scan; if no type key was found, the fallback below builds a plain
        // TutorialPhaseAction bound to the input's root.
        if (key == 0) {
          break;
        }
        switch (key) {
        // StartRaceAction
        case 2:
          item = new StartRaceAction();
          break;
        // OpenDialogAction
        case 3:
          item = new OpenDialogAction();
          break;
        default:
          _input.Skip();
          break;
        }
      }
      if (item == null) {
        item = new TutorialPhaseAction(_input.Root);
      }
      _input.RestoreCheckpoint(point);
      _input.ReadObject(item);
      return item;
    }

    /// <summary>
    /// Writes nothing because this class has no fields of its own; each subclass calls it before
    /// writing its own nested message.
    /// </summary>
    public override void Write(ProtoOutput _output) {
    }

    #endregion
  }


}
