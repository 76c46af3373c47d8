/*
 * Describes an upgrade: its type and category, level limit, unlock and per-level costs, star
 * scoring, display strings and icon, sound, and optional unlock requirements. In ReadKey and Write
 * each numbered key maps to exactly one field, and keys 30 to 34 hold the requirements, the
 * category and the sound. The two translation properties resolve their ids against the LangConfig
 * database on use and are left out of JSON, so only the ids are serialized.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
  public class UpgradeItem : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    private com.torvinex.sharedlang.Translation _locString;

    private com.torvinex.sharedlang.Translation _locDesc;

    [DefaultValue(UpgradeType.None)]
    public UpgradeType upgradeType = UpgradeType.None;

    [DefaultValue(0)]
    public int maxLevel;

    [DefaultValue((object)null)]
    public Resource unlockCost;

    /// <summary>
    /// Starts as an empty array, so when key 4 is absent, readers see zero level costs instead of
    /// null.
    /// </summary>
    public Resource[] levelCost = new Resource[0];

    [DefaultValue("")]
    public string locString_id = string.Empty;

    [DefaultValue("")]
    public string icon = string.Empty;

    [DefaultValue("")]
    public string locDesc_id = string.Empty;

    [DefaultValue(0)]
    public int stars;

    [DefaultValue(0)]
    public int levelsPerStar;

    [DefaultValue((object)null)]
    public VehicleUnlockRequirementOtherVehicle requireOtherVehicle;

    [DefaultValue((object)null)]
    public VehicleUnlockRequirementPlayerLevel requirePlayerLevel;

    [DefaultValue((object)null)]
    public VehicleUnlockRequirementStat requireStat;

    [DefaultValue(UpgradeCategoryType.NA)]
    public UpgradeCategoryType upgradeCategory;

    [DefaultValue("")]
    public string sfx = string.Empty;

    #endregion
    #region Constructors

    public UpgradeItem(RakshaRoot root) : base(root) {
    }

    public UpgradeItem() {
    }

    #endregion
    #region Properties

    [JsonIgnoreAttribute]
    public com.torvinex.sharedlang.Translation locString {
      get {
        // Reloads from LangConfig whenever the helper reports the cached translation out of step
        // with locString_id.
        if (_IsPropertyDirty(_locString, locString_id)) {
          _locString = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(locString_id);
        }
        return _locString;
      }
      set {
        // Setting null clears the id to empty, and Write then omits it.
        locString_id = value != null ? value.id : string.Empty;
        _locString = value;
      }
    }

    [JsonIgnoreAttribute]
    public com.torvinex.sharedlang.Translation locDesc {
      get {
        // Uses the same lazy lookup as locString, keyed by locDesc_id.
        if (_IsPropertyDirty(_locDesc, locDesc_id)) {
          _locDesc = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(locDesc_id);
        }
        return _locDesc;
      }
      set {
        locDesc_id = value != null ? value.id : string.Empty;
        _locDesc = value;
      }
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        // Enums are stored as unsigned integers and cast back, so a stored number with no matching
        // enum member still loads as that raw value.
        upgradeType = (UpgradeType) _input.ReadUint();
        break;
      case 2:
        maxLevel = _input.ReadInt();
        break;
      case 3:
        unlockCost = (Resource) _input.ReadObject(typeof(Resource));
        break;
      case 4:
        // Replaces the whole array with the list read for key 4.
        levelCost = (Resource[]) _input.ReadObjects(typeof(Resource));
        break;
      case 5:
        locString_id = _input.ReadString();
        break;
      case 6:
        icon = _input.ReadString();
        break;
      case 7:
        locDesc_id = _input.ReadString();
        break;
      case 8:
        stars = _input.ReadInt();
        break;
      case 9:
        levelsPerStar = _input.ReadInt();
        break;
      case 30:
        // Each requirement is read as its own nested object; if its key is left out, the field
        // stays null and Write then skips it.
        requireOtherVehicle = (VehicleUnlockRequirementOtherVehicle) _input.ReadObject(typeof(VehicleUnlockRequirementOtherVehicle));
        break;
      case 31:
        requirePlayerLevel = (VehicleUnlockRequirementPlayerLevel) _input.ReadObject(typeof(VehicleUnlockRequirementPlayerLevel));
        break;
      case 32:
        requireStat = (VehicleUnlockRequirementStat) _input.ReadObject(typeof(VehicleUnlockRequirementStat));
        break;
      case 33:
        upgradeCategory = (UpgradeCategoryType) _input.ReadUint();
        break;
      case 34:
        sfx = _input.ReadString();
        break;
      // Unknown keys are skipped, so data carrying keys this class does not know still loads.
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      if (upgradeType != UpgradeType.None) {
        _output.Write(1, (uint) upgradeType);
      }
      // maxLevel, stars and levelsPerStar are written even when zero; the other fields are written
      // only when set, non-null or non-empty.
      _output.Write(2, maxLevel);
      if (unlockCost != null) {
        _output.Write(3, unlockCost, true);
      }
      if (levelCost != null) {
        _output.Write(4, levelCost);
      }
      if (!string.IsNullOrEmpty(locString_id)) {
        _output.Write(5, locString_id);
      }
      if (!string.IsNullOrEmpty(icon)) {
        _output.Write(6, icon);
      }
      if (!string.IsNullOrEmpty(locDesc_id)) {
        _output.Write(7, locDesc_id);
      }
      _output.Write(8, stars);
      _output.Write(9, levelsPerStar);
      if (requireOtherVehicle != null) {
        _output.Write(30, requireOtherVehicle, true);
      }
      if (requirePlayerLevel != null) {
        _output.Write(31, requirePlayerLevel, true);
      }
      if (requireStat != null) {
        _output.Write(32, requireStat, true);
      }
      if (upgradeCategory != UpgradeCategoryType.NA) {
        _output.Write(33, (uint) upgradeCategory);
      }
      if (!string.IsNullOrEmpty(sfx)) {
        _output.Write(34, sfx);
      }
    }

    #endregion
  }

}
