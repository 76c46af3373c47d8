/*
 * Configures a vault: its id and enabled flag, a theme, the currencies it collects, a list of
 * requirements and a linked shop item. Referenced objects are stored as ids and resolved from the
 * GameConfig database through properties that cache the result and are left out of JSON.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
  public class VaultTemplate : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    private VaultTheme _theme;

    private Requirement[] _requireAll;

    private ShopItemTemplate _shopItem;

    [DefaultValue(false)]
    public bool enabled;

    public string id = string.Empty;

    [DefaultValue("")]
    public string theme_id = string.Empty;

    public VaultCurrency[] collectCurrencies = new VaultCurrency[0];

    public string[] requireAll_id = new string[0];

    [DefaultValue("")]
    public string shopItem_id = string.Empty;

    #endregion
    #region Constructors

    public VaultTemplate(RakshaRoot root) : base(root) {
    }

    public VaultTemplate() {
    }

    #endregion
    #region Properties

    [JsonIgnoreAttribute]
    public VaultTheme theme {
      get {
        // Looks the theme up again whenever the helper reports the cache out of step with
        // theme_id.
        if (_IsPropertyDirty(_theme, theme_id)) {
          _theme = GetDb<com.torvinex.pangolin.config.GameConfig>().GetVaultThemeById(theme_id);
        }
        return _theme;
      }
      set {
        theme_id = value != null ? value.id : string.Empty;
        _theme = value;
      }
    }

    [JsonIgnoreAttribute]
    public Requirement[] requireAll {
      get {
        // Unlike the single references, this cache is filled only while it is null. After the
        // first read, changing requireAll_id alone (for example when ReadKey handles key 5) does
        // not refresh it; assigning through the setter updates both.
        if (_requireAll == null) {
          _requireAll = GetDb<com.torvinex.pangolin.config.GameConfig>().GetRequirementDatabaseList(requireAll_id);
        }
        return _requireAll;
      }
      set {
        // Builds the id list from each requirement's id through the helper.
        requireAll_id = _GetListIds<Requirement>(value, o => o.id);
        _requireAll = value;
      }
    }

    [JsonIgnoreAttribute]
    public ShopItemTemplate shopItem {
      get {
        if (_IsPropertyDirty(_shopItem, shopItem_id)) {
          _shopItem = GetDb<com.torvinex.pangolin.config.GameConfig>().GetShopItemById(shopItem_id);
        }
        return _shopItem;
      }
      set {
        // ShopItemTemplate exposes its identifier as Id, unlike the other referenced types.
        shopItem_id = value != null ? value.Id : string.Empty;
        _shopItem = value;
      }
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        id = _input.ReadString();
        break;
      case 2:
        enabled = _input.ReadBool();
        break;
      case 3:
        theme_id = _input.ReadString();
        break;
      case 4:
        collectCurrencies = (VaultCurrency[]) _input.ReadObjects(typeof(VaultCurrency));
        break;
      case 5:
        requireAll_id = _input.ReadStrings();
        break;
      case 6:
        shopItem_id = _input.ReadString();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, id);
      _output.Write(2, enabled);
      if (!string.IsNullOrEmpty(theme_id)) {
        _output.Write(3, theme_id);
      }
      if (collectCurrencies != null) {
        _output.Write(4, collectCurrencies);
      }
      // requireAll_id is written even when empty, while the theme and shop item ids are skipped
      // when empty.
      _output.Write(5, requireAll_id);
      if (!string.IsNullOrEmpty(shopItem_id)) {
        _output.Write(6, shopItem_id);
      }
    }

    #endregion
  }

}
