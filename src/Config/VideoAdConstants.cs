/*
 * Holds video-ad tuning values: a prompt cap, four MinMax cooldown ranges, two Fyber_ timing
 * floats and two UnityAds zone-name strings. It reads and writes them as keys 1 through 9 of the
 * keyed stream. ReadKey handles one key per call and sends unknown numbers to Skip. Write always
 * emits the scalars, emits objects only when non-null and strings only when non-empty.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
    public class VideoAdConstants : RakshaItem
    {
        /// <summary>
        /// Starts at 5 and is always written as key 1, so a stream without key 1 leaves 5, while an
        /// explicit 0 is kept.
        /// </summary>
        [DefaultValue(5)]
        public int MaxPrompts = 5;
        /// <summary>
        /// The cooldown ranges start null. Each is read as a MinMax and written with the true flag
        /// only when set, so an unset range is absent from the stream and reads back as null.
        /// </summary>
        [DefaultValue(null)]
        public MinMax AfterFirstRaceCooldown;
        [DefaultValue(null)]
        public MinMax OnMainMenuCooldown;
        [DefaultValue(null)]
        public MinMax OnRaceResultsCooldown;
        [DefaultValue(null)]
        public MinMax OnInterstitialCooldown;
        /// <summary>
        /// Both Fyber_ floats are always written, so a 0 is stored explicitly.
        /// </summary>
        [DefaultValue(0f)]
        public float Fyber_SecondsBeforeFirstRequest;
        [DefaultValue(0f)]
        public float Fyber_MinSecondsBetweenRequests;
        /// <summary>
        /// Zone names are written only when non-empty, so an empty name is omitted and reads back
        /// as string.Empty.
        /// </summary>
        [DefaultValue("")]
        public string UnityAdsRewardedVideoZoneName = string.Empty;
        [DefaultValue("")]
        public string UnityAdsInterstitialZoneName = string.Empty;
        public VideoAdConstants(RakshaRoot root) : base(root) { }
        public VideoAdConstants() : base() { }
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    MaxPrompts = _input.ReadInt();
                    break;
                case 2:
                    AfterFirstRaceCooldown = (MinMax)_input.ReadObject(typeof(MinMax));
                    break;
                case 3:
                    OnMainMenuCooldown = (MinMax)_input.ReadObject(typeof(MinMax));
                    break;
                case 4:
                    OnRaceResultsCooldown = (MinMax)_input.ReadObject(typeof(MinMax));
                    break;
                case 5:
                    OnInterstitialCooldown = (MinMax)_input.ReadObject(typeof(MinMax));
                    break;
                case 6:
                    Fyber_SecondsBeforeFirstRequest = _input.ReadFloat();
                    break;
                case 7:
                    Fyber_MinSecondsBetweenRequests = _input.ReadFloat();
                    break;
                case 8:
                    UnityAdsRewardedVideoZoneName = _input.ReadString();
                    break;
                case 9:
                    UnityAdsInterstitialZoneName = _input.ReadString();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output)
        {
            // Keys go out in ascending order, matching the numbers ReadKey switches on.
            _output.Write(1, MaxPrompts);
            if (AfterFirstRaceCooldown != null)
            {
                _output.Write(2, AfterFirstRaceCooldown, true);
            }
            if (OnMainMenuCooldown != null)
            {
                _output.Write(3, OnMainMenuCooldown, true);
            }
            if (OnRaceResultsCooldown != null)
            {
                _output.Write(4, OnRaceResultsCooldown, true);
            }
            if (OnInterstitialCooldown != null)
            {
                _output.Write(5, OnInterstitialCooldown, true);
            }
            _output.Write(6, Fyber_SecondsBeforeFirstRequest);
            _output.Write(7, Fyber_MinSecondsBetweenRequests);
            if (!string.IsNullOrEmpty(UnityAdsRewardedVideoZoneName))
            {
                _output.Write(8, UnityAdsRewardedVideoZoneName);
            }
            if (!string.IsNullOrEmpty(UnityAdsInterstitialZoneName))
            {
                _output.Write(9, UnityAdsInterstitialZoneName);
            }
        }
    }
}
