/*
 * Describes a tutorial action that names a zone template by id, stored as a nested message at key
 * 2 of the TutorialPhaseAction envelope. It resolves that id to a ZoneTemplate from the GameConfig
 * database on demand. Only the id field is serialized; the zoneTemplate property just caches the
 * object it looked up.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
  public class StartRaceAction : TutorialPhaseAction {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    private ZoneTemplate _zoneTemplate;
    private bool _rwself;

    [DefaultValue("")]
    public string zoneTemplate_id = string.Empty;

    #endregion
    #region Constructors

    public StartRaceAction(RakshaRoot root) : base(root) {
    }

    public StartRaceAction() {
    }

    #endregion
    #region Properties

    [JsonIgnoreAttribute]
    public ZoneTemplate zoneTemplate {
      get {
        // Looks the template up again whenever the helper reports the cache out of step with
        // zoneTemplate_id, so changing the id alone is enough to point the property at another
        // template.
        if (_IsPropertyDirty(_zoneTemplate, zoneTemplate_id)) {
          _zoneTemplate = GetDb<com.torvinex.pangolin.config.GameConfig>().GetZoneDatabaseById(zoneTemplate_id);
        }
        return _zoneTemplate;
      }
      set {
        // A null value clears the id to empty, so both fields stay in step.
        zoneTemplate_id = value != null ? value.id : string.Empty;
        _zoneTemplate = value;
      }
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      if (_rwself) {
        switch (_key) {
        case 1:
          zoneTemplate_id = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
        }
      } else if (_key == 2) {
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
        _output.Write(2, this, true);
        _rwself = false;
        return;
      }
      // Fields
      if (!string.IsNullOrEmpty(zoneTemplate_id)) {
        _output.Write(1, zoneTemplate_id);
      }
    }

    #endregion
  }

}
