/*
 * Holds one tutorial phase's configuration and converts it to and from a keyed binary stream:
 * ReadKey is called with one key and its value at a time and fills the matching field, while Write
 * emits the fields under the same keys. Three references, the content and title translations and
 * the race zone override, are stored as id strings. They are resolved into objects through the
 * root's language and game databases only when their properties are read. Setting one of those
 * properties keeps the id and the cached object in step, so Write, which emits only the ids, sees
 * the change.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
  public class TutorialPhaseTemplate : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    /// <summary>
    /// Cache for the Content property; the persisted value is Content_id, never this object.
    /// </summary>
    private com.torvinex.sharedlang.Translation _Content;

    private com.torvinex.sharedlang.Translation _Title;

    private ZoneTemplate _RaceZoneOverride;

    [DefaultValue(0f)]
    public float yOffset;

    [DefaultValue(UIStates.None)]
    public UIStates requiredUIState;

    [DefaultValue((object)null)]
    public TutorialPhaseAction OnCloseAction;

    [DefaultValue(false)]
    public bool ClickAnywhereToClose;

    [DefaultValue(false)]
    public bool ClickTutorialObjectToClose;

    [DefaultValue(false)]
    public bool IsCheckpoint;

    [DefaultValue(false)]
    public bool ShowSocialSignIn;

    /// <summary>
    /// Written under key 1 on every Write, even when empty, unlike the other strings, which are
    /// omitted when empty.
    /// </summary>
    public string id = string.Empty;

    [DefaultValue("")]
    public string uiPrefab = string.Empty;

    [DefaultValue("")]
    public string CharacterSprite = string.Empty;

    public string[] TutorialObjects = new string[0];

    [DefaultValue("")]
    public string Content_id = string.Empty;

    [DefaultValue("")]
    public string Title_id = string.Empty;

    [DefaultValue("")]
    public string RaceZoneOverride_id = string.Empty;

    /// <summary>
    /// Starts true, and Write always emits it under key 19, as it does ShowRadio, so a false value
    /// is carried in the stream rather than falling back to this initializer on read.
    /// </summary>
    [DefaultValue(true)]
    public bool ShowResources = true;

    [DefaultValue(true)]
    public bool ShowRadio = true;

    #endregion
    #region Constructors

    public TutorialPhaseTemplate(RakshaRoot root) : base(root) {
    }

    public TutorialPhaseTemplate() {
    }

    #endregion
    #region Properties

    [JsonIgnoreAttribute]
    public com.torvinex.sharedlang.Translation Content {
      // When _IsPropertyDirty reports true for the cached object and Content_id, the id is looked
      // up in the language database and the result cached; otherwise the cached object is returned
      // as is.
      get {
        if (_IsPropertyDirty(_Content, Content_id)) {
          _Content = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(Content_id);
        }
        return _Content;
      }
      set {
        // A null value clears the id to empty, which makes Write omit key 11.
        Content_id = value != null ? value.id : string.Empty;
        _Content = value;
      }
    }

    [JsonIgnoreAttribute]
    public com.torvinex.sharedlang.Translation Title {
      get {
        if (_IsPropertyDirty(_Title, Title_id)) {
          _Title = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(Title_id);
        }
        return _Title;
      }
      set {
        Title_id = value != null ? value.id : string.Empty;
        _Title = value;
      }
    }

    [JsonIgnoreAttribute]
    public ZoneTemplate RaceZoneOverride {
      get {
        // Resolved through the game config's zone database rather than the language database used
        // by Content and Title.
        if (_IsPropertyDirty(_RaceZoneOverride, RaceZoneOverride_id)) {
          _RaceZoneOverride = GetDb<com.torvinex.pangolin.config.GameConfig>().GetZoneDatabaseById(RaceZoneOverride_id);
        }
        return _RaceZoneOverride;
      }
      set {
        RaceZoneOverride_id = value != null ? value.id : string.Empty;
        _RaceZoneOverride = value;
      }
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      // Keys not listed, such as 4, 5, 8, 9 and 13, are skipped, so a stream carrying them still
      // loads; a field whose key never appears keeps its initializer.
      switch (_key) {
      case 1:
        id = _input.ReadString();
        break;
      case 2:
        uiPrefab = _input.ReadString();
        break;
      case 3:
        yOffset = _input.ReadFloat();
        break;
      case 6:
        CharacterSprite = _input.ReadString();
        break;
      case 7:
        TutorialObjects = _input.ReadStrings();
        break;
      case 10:
        requiredUIState = (UIStates) _input.ReadUint();
        break;
      case 11:
        Content_id = _input.ReadString();
        break;
      case 12:
        Title_id = _input.ReadString();
        break;
      case 14:
        OnCloseAction = TutorialPhaseAction.ReadAndCreate(_input);
        break;
      case 15:
        ClickAnywhereToClose = _input.ReadBool();
        break;
      case 16:
        ClickTutorialObjectToClose = _input.ReadBool();
        break;
      case 17:
        IsCheckpoint = _input.ReadBool();
        break;
      case 18:
        RaceZoneOverride_id = _input.ReadString();
        break;
      case 19:
        ShowResources = _input.ReadBool();
        break;
      case 20:
        ShowRadio = _input.ReadBool();
        break;
      case 21:
        ShowSocialSignIn = _input.ReadBool();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, id);
      if (!string.IsNullOrEmpty(uiPrefab)) {
        _output.Write(2, uiPrefab);
      }
      _output.Write(3, yOffset);
      if (!string.IsNullOrEmpty(CharacterSprite)) {
        _output.Write(6, CharacterSprite);
      }
      _output.Write(7, TutorialObjects);
      // Omitted when None; a reader that sees no key 10 then leaves requiredUIState as a fresh
      // instance has it.
      if (requiredUIState != UIStates.None) {
        _output.Write(10, (uint) requiredUIState);
      }
      if (!string.IsNullOrEmpty(Content_id)) {
        _output.Write(11, Content_id);
      }
      if (!string.IsNullOrEmpty(Title_id)) {
        _output.Write(12, Title_id);
      }
      // A null action is left out entirely; reading then leaves OnCloseAction null, its declared
      // default.
      if (OnCloseAction != null) {
        _output.Write(14, OnCloseAction, true);
      }
      _output.Write(15, ClickAnywhereToClose);
      _output.Write(16, ClickTutorialObjectToClose);
      _output.Write(17, IsCheckpoint);
      if (!string.IsNullOrEmpty(RaceZoneOverride_id)) {
        _output.Write(18, RaceZoneOverride_id);
      }
      _output.Write(19, ShowResources);
      _output.Write(20, ShowRadio);
      _output.Write(21, ShowSocialSignIn);
    }

    #endregion
  }

}
