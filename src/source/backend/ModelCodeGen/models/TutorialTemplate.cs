/*
 * Holds a tutorial's settings, including a stat, an amount and an EqualityType test, as plain
 * fields and converts them to and from a keyed binary stream: ReadKey fills one field per key and
 * Write emits them under the same keys.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class TutorialTemplate : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(EqualityType.EqualTo)]
    public EqualityType Test;

    [DefaultValue(0L)]
    public long Amount;

    public string id = string.Empty;

    [DefaultValue("")]
    public string Title = string.Empty;

    [DefaultValue("")]
    public string Content = string.Empty;

    [DefaultValue("")]
    public string CharacterSprite = string.Empty;

    [DefaultValue(StatType.None)]
    public StatType Stat = StatType.None;

    [DefaultValue(true)]
    public bool OnceOnly = true;

    #endregion
    #region Constructors

    public TutorialTemplate(RakshaRoot root) : base(root) {
    }

    public TutorialTemplate() {
    }

    #endregion
    #region Proto processors

    /// <summary>
    /// Key 6 and any key above 9 fall to Skip, so such entries are ignored and the matching field
    /// keeps its initializer.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        id = _input.ReadString();
        break;
      case 2:
        Title = _input.ReadString();
        break;
      case 3:
        Content = _input.ReadString();
        break;
      case 4:
        CharacterSprite = _input.ReadString();
        break;
      case 5:
        Stat = (StatType) _input.ReadUint();
        break;
      case 7:
        Test = (EqualityType) _input.ReadUint();
        break;
      case 8:
        OnceOnly = _input.ReadBool();
        break;
      case 9:
        Amount = _input.ReadLong();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, id);
      if (!string.IsNullOrEmpty(Title)) {
        _output.Write(2, Title);
      }
      if (!string.IsNullOrEmpty(Content)) {
        _output.Write(3, Content);
      }
      if (!string.IsNullOrEmpty(CharacterSprite)) {
        _output.Write(4, CharacterSprite);
      }
      // Stat is omitted when None, its initializer, so a reader that sees no key 5 keeps None.
      if (Stat != StatType.None) {
        _output.Write(5, (uint) Stat);
      }
      if (Test != EqualityType.EqualTo) {
        _output.Write(7, (uint) Test);
      }
      // OnceOnly starts true and is written every time, so a false value survives a round trip
      // instead of reverting on read.
      _output.Write(8, OnceOnly);
      _output.Write(9, Amount);
    }

    #endregion
  }

}
