/*
 * Holds validation settings, including per-environment flags and thresholds and a table of hack
 * score values, and converts them to and from a keyed binary stream: ReadKey fills one field per
 * key and Write emits them under the same keys.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config {
  public class ValidationConfig : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(false)]
    public bool useServerConfig;

    [DefaultValue(false)]
    public bool useHackConfigTable;

    /// <summary>
    /// The array fields start empty, and each is replaced whole when its key is read; Write omits
    /// one only when it has been set to null.
    /// </summary>
    public ValidationControl[] ValidationControls = new ValidationControl[0];

    public EnvironmentBool[] hackScoreDryRun = new EnvironmentBool[0];

    public EnvironmentBool[] banPlayerDryRun = new EnvironmentBool[0];

    public EnvironmentLong[] hackScoreBanThreshold = new EnvironmentLong[0];

    public HackScoreValue[] hackScoreValues = new HackScoreValue[0];

    /// <summary>
    /// Starts at 80 and is written on every Write, so any value, zero included, survives a round
    /// trip.
    /// </summary>
    [DefaultValue(80)]
    public int profileSizeThresholdPercentageWarning = 80;

    #endregion
    #region Constructors

    public ValidationConfig(RakshaRoot root) : base(root) {
    }

    public ValidationConfig() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      // Keys 2 and 3 and anything above 10 are skipped, leaving those fields at their
      // initializers.
      switch (_key) {
      case 1:
        ValidationControls = (ValidationControl[]) _input.ReadObjects(typeof(ValidationControl));
        break;
      case 4:
        hackScoreDryRun = (EnvironmentBool[]) _input.ReadObjects(typeof(EnvironmentBool));
        break;
      case 5:
        banPlayerDryRun = (EnvironmentBool[]) _input.ReadObjects(typeof(EnvironmentBool));
        break;
      case 6:
        hackScoreBanThreshold = (EnvironmentLong[]) _input.ReadObjects(typeof(EnvironmentLong));
        break;
      case 7:
        hackScoreValues = (HackScoreValue[]) _input.ReadObjects(typeof(HackScoreValue));
        break;
      case 8:
        useServerConfig = _input.ReadBool();
        break;
      case 9:
        // Read with ReadInt and written with plain Write, unlike VaultCurrency's ints, which use
        // the Z pair; reader and writer must keep the same encoding.
        profileSizeThresholdPercentageWarning = _input.ReadInt();
        break;
      case 10:
        useHackConfigTable = _input.ReadBool();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      if (ValidationControls != null) {
        _output.Write(1, ValidationControls);
      }
      if (hackScoreDryRun != null) {
        _output.Write(4, hackScoreDryRun);
      }
      if (banPlayerDryRun != null) {
        _output.Write(5, banPlayerDryRun);
      }
      if (hackScoreBanThreshold != null) {
        _output.Write(6, hackScoreBanThreshold);
      }
      if (hackScoreValues != null) {
        _output.Write(7, hackScoreValues);
      }
      _output.Write(8, useServerConfig);
      _output.Write(9, profileSizeThresholdPercentageWarning);
      _output.Write(10, useHackConfigTable);
    }

    #endregion
  }

}
