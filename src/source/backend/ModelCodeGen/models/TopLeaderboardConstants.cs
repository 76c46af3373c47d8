/*
 * Holds leaderboard tuning values (size, minimum time between fetches and fetch chunk size) and
 * reads and writes them as keys 1, 2 and 3.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class TopLeaderboardConstants : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(50)]
    public int Size = 50;

    [DefaultValue(300f)]
    public float MinTimeBetweenFetches = 300f;

    [DefaultValue(50)]
    public int FetchChunkSize = 50;

    #endregion
    #region Constructors

    public TopLeaderboardConstants(RakshaRoot root) : base(root) {
    }

    public TopLeaderboardConstants() {
    }

    #endregion
    #region Proto processors

    /// <summary>
    /// Keys absent from the input leave the field initializers in place, so a missing key 2 keeps
    /// MinTimeBetweenFetches at 300.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        Size = _input.ReadInt();
        break;
      case 2:
        MinTimeBetweenFetches = _input.ReadFloat();
        break;
      case 3:
        FetchChunkSize = _input.ReadInt();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    /// <summary>
    /// All three keys are written every time, even when they hold their defaults.
    /// </summary>
    public override void Write(ProtoOutput _output) {
      // Fields
      _output.Write(1, Size);
      _output.Write(2, MinTimeBetweenFetches);
      _output.Write(3, FetchChunkSize);
    }

    #endregion
  }

}
