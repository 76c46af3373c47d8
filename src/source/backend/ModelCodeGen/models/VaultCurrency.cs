/*
 * Holds how one resource is stored in a vault: its start amount, opening minimum, capacity and
 * award multiplier, and which reward sources feed it. ReadKey and Write convert it to and from a
 * keyed binary stream, and the two helpers answer whether the vault can collect at all and whether
 * a given reward source contributes to it.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
  public class VaultCurrency : RakshaItem {
    #pragma warning disable 67, 168, 219
    #region Proto fields

    [DefaultValue(ResourceType.NA)]
    public ResourceType resource;

    [DefaultValue(0)]
    public int preloadedStartAmount;

    [DefaultValue(0)]
    public int minimumRequiredToPermitOpening;

    [DefaultValue(0)]
    public int maximumStorable;

    [DefaultValue(0f)]
    public float awardMultiplier;

    [DefaultValue(false)]
    public bool racePickup;

    [DefaultValue(false)]
    public bool videoAdReward;

    [DefaultValue(false)]
    public bool missionReward;

    [DefaultValue(false)]
    public bool eventMissionReward;

    [DefaultValue(false)]
    public bool levelUpReward;

    #endregion
    #region Constructors

    public VaultCurrency(RakshaRoot root) : base(root) {
    }

    public VaultCurrency() {
    }

    #endregion
    #region Proto processors

    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
      case 1:
        resource = (ResourceType) _input.ReadUint();
        break;
      case 2:
        // The three int amounts use ReadIntZ here and WriteZ in Write; the read and write sides
        // must change together or values decode wrongly.
        preloadedStartAmount = _input.ReadIntZ();
        break;
      case 3:
        minimumRequiredToPermitOpening = _input.ReadIntZ();
        break;
      case 4:
        maximumStorable = _input.ReadIntZ();
        break;
      case 5:
        awardMultiplier = _input.ReadFloat();
        break;
      case 16:
        racePickup = _input.ReadBool();
        break;
      case 17:
        videoAdReward = _input.ReadBool();
        break;
      case 18:
        missionReward = _input.ReadBool();
        break;
      case 19:
        eventMissionReward = _input.ReadBool();
        break;
      case 20:
        levelUpReward = _input.ReadBool();
        break;
      default:
        _input.Skip(); 
        break;
      }
    }

    public override void Write(ProtoOutput _output) {
      // Fields
      if (resource != ResourceType.NA) {
        // Reached only when resource is not NA; otherwise key 1 is left out and a reader leaves
        // resource as a fresh instance has it.
        _output.Write(1, (uint) resource);
      }
      _output.WriteZ(2, preloadedStartAmount);
      _output.WriteZ(3, minimumRequiredToPermitOpening);
      _output.WriteZ(4, maximumStorable);
      _output.Write(5, awardMultiplier);
      _output.Write(16, racePickup);
      _output.Write(17, videoAdReward);
      _output.Write(18, missionReward);
      _output.Write(19, eventMissionReward);
      _output.Write(20, levelUpReward);
    }

    #endregion
    #region Helper functions

    public bool IsCollectable {
      get {
        // Needs a positive multiplier, a positive capacity and at least one enabled source: with
        // awardMultiplier 1.5, maximumStorable 100 and only videoAdReward set it is true, but
        // maximumStorable 0 makes it false whatever the flags.
        return awardMultiplier > 0f && maximumStorable > 0 && (eventMissionReward || missionReward || levelUpReward || racePickup || videoAdReward);
      }
    }

    public bool IsSourceMatch(RewardTerminal source) {
      // Maps each RewardTerminal case to its flag; any other value returns false, so an unmapped
      // source never matches.
      switch (source) {
      case RewardTerminal.RacePickup:
        return racePickup;
      case RewardTerminal.EventMission:
        return eventMissionReward;
      case RewardTerminal.Mission:
        return missionReward;
      case RewardTerminal.LevelUp:
        return levelUpReward;
      case RewardTerminal.VideoAd:
        return videoAdReward;
      default:
        return false;
      }
    }

    #endregion
  }

}
