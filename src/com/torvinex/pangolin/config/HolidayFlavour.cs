/*
 * Holds the configuration for one holiday event, mostly as string or numeric ids that point at
 * translations, onboarding flows, notification templates and vehicle parts held elsewhere. Most
 * references come as a pair: a public _id field that is read, written and serialized, and a
 * JSON-ignored property that resolves that id through GetDb<LangConfig>() or GetDb<GameConfig>()
 * and keeps the result in a private cache field. ReadKey fills the fields one keyed entry at a
 * time from a raksha.ProtoInput, and Write sends them under the same keys to a raksha.ProtoOutput.
 * Resolved objects never cross serialization; only their ids do, so every resolving property
 * relies on GetDb being able to reach the right database.
 */
namespace com.torvinex.pangolin.config
{
    /// <summary>
    /// GetDb, _IsPropertyDirty and _GetListIds come from RakshaItem, and every resolving property
    /// below is built on them.
    /// </summary>
    public class HolidayFlavour : raksha.RakshaItem
    {
        /// <summary>
        /// Key 1. Write sends it every time, even when empty, unlike most string fields further
        /// down.
        /// </summary>
        public string id = "";

        /// <summary>
        /// Cache for name. It is filled from name_id by the getter and replaced whenever the dirty
        /// check flags it.
        /// </summary>
        private com.torvinex.sharedlang.Translation _name;
        /// <summary>
        /// The serialized half of the pair; the empty string stands for no translation. Write
        /// always sends it under key 2, even when empty.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        public string name_id = "";
        /// <summary>
        /// JsonIgnore keeps the resolved Translation out of JsonFx output, so JSON carries only
        /// name_id.
        /// </summary>
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation name
        {
            get
            {
                // Calls GetDb<LangConfig>().GetTranslationById only when _IsPropertyDirty reports
                // the cached object as out of step with name_id. Otherwise it returns the cache
                // with no lookup, so repeated reads do not touch the language database.
                if (_IsPropertyDirty(_name, name_id)) _name = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(name_id);
                return _name;
            }
            set
            {
                // Keeps id and cache in step. A null value stores the empty string as the id, and
                // the given object is cached directly without a lookup.
                name_id = value != null ? value.id : "";
                _name = value;
            }
        }

        /// <summary>
        /// Same id-and-cache pattern as name, resolved through LangConfig.
        /// </summary>
        private com.torvinex.sharedlang.Translation _softCurrencyName;
        [global::System.ComponentModel.DefaultValue("")]
        public string softCurrencyName_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation softCurrencyName
        {
            get
            {
                if (_IsPropertyDirty(_softCurrencyName, softCurrencyName_id)) _softCurrencyName = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(softCurrencyName_id);
                return _softCurrencyName;
            }
            set
            {
                softCurrencyName_id = value != null ? value.id : "";
                _softCurrencyName = value;
            }
        }
        /// <summary>
        /// Plain string under key 4, not a reference, so it has no resolving property.
        /// </summary>
        public string softCurrencyIcon = "";
        /// <summary>
        /// Nested items under key 5. The field starts as an empty array, so callers can loop over
        /// it before any data is read.
        /// </summary>
        public HolidayRewardTierFlavour[] tiers = new HolidayRewardTierFlavour[]{};
        /// <summary>
        /// Cache for the registration notification templates. Unlike the single-reference caches,
        /// it is only tested for null.
        /// </summary>
        private LocalNotificationPayloadTemplate[] _registrationNotifications;
        /// <summary>
        /// Ids of the templates, read and written as a string array under key 6.
        /// </summary>
        public string[] registrationNotifications_id = new string[]{};
        [global::JsonFx.Json.JsonIgnore]
        public LocalNotificationPayloadTemplate[] registrationNotifications
        {
            get
            {
                // Resolves the whole id array in a single GetLocalNotificationPayloadsList call,
                // the first time the cache is null. After that the cached array is returned as it
                // is, so replacing registrationNotifications_id directly does not change what this
                // getter returns; assigning through the setter updates both.
                if (_registrationNotifications == null) _registrationNotifications = GetDb<GameConfig>().GetLocalNotificationPayloadsList(registrationNotifications_id);
                return _registrationNotifications;
            }
            set
            {
                // Builds the id array from each template's id through _GetListIds, then caches the
                // given array itself.
                registrationNotifications_id = _GetListIds(value, o => o.id);
                _registrationNotifications = value;
            }
        }
        private LocalNotificationPayloadTemplate[] _leaderboardEndNotifications;
        /// <summary>
        /// String array under key 7, always written like key 6.
        /// </summary>
        public string[] leaderboardEndNotifications_id = new string[]{};
        [global::JsonFx.Json.JsonIgnore]
        public LocalNotificationPayloadTemplate[] leaderboardEndNotifications
        {
            get
            {
                // Same null-only caching as registrationNotifications: once filled, a later direct
                // change to leaderboardEndNotifications_id is not reflected here.
                if (_leaderboardEndNotifications == null) _leaderboardEndNotifications = GetDb<GameConfig>().GetLocalNotificationPayloadsList(leaderboardEndNotifications_id);
                return _leaderboardEndNotifications;
            }
            set
            {
                leaderboardEndNotifications_id = _GetListIds(value, o => o.id);
                _leaderboardEndNotifications = value;
            }
        }

        /// <summary>
        /// From key 16 on, Write leaves out fields that hold their empty default. A record that
        /// never sets sloganText_id carries no key 16, and reading it leaves the initial empty
        /// string in place.
        /// </summary>
        private com.torvinex.sharedlang.Translation _sloganText;
        [global::System.ComponentModel.DefaultValue("")]
        public string sloganText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation sloganText
        {
            get
            {
                // Resolved through LangConfig behind the dirty check, as for name.
                if (_IsPropertyDirty(_sloganText, sloganText_id)) _sloganText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(sloganText_id);
                return _sloganText;
            }
            set
            {
                sloganText_id = value != null ? value.id : "";
                _sloganText = value;
            }
        }

        /// <summary>
        /// Translation reference under key 17, handled the same way.
        /// </summary>
        private com.torvinex.sharedlang.Translation _hypeText;
        [global::System.ComponentModel.DefaultValue("")]
        public string hypeText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation hypeText
        {
            get
            {
                if (_IsPropertyDirty(_hypeText, hypeText_id)) _hypeText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(hypeText_id);
                return _hypeText;
            }
            set
            {
                hypeText_id = value != null ? value.id : "";
                _hypeText = value;
            }
        }

        /// <summary>
        /// Plain string under key 18, not a reference. It is written only when it is not empty.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        public string bannerImage = "";

        /// <summary>
        /// Translation reference under key 19. The pattern repeats for each text field down to
        /// finishedText.
        /// </summary>
        private com.torvinex.sharedlang.Translation _holidayEndingWarning;
        [global::System.ComponentModel.DefaultValue("")]
        public string holidayEndingWarning_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation holidayEndingWarning
        {
            get
            {
                // A dirty cache triggers a lookup by holidayEndingWarning_id; a clean one is
                // returned unchanged.
                if (_IsPropertyDirty(_holidayEndingWarning, holidayEndingWarning_id)) _holidayEndingWarning = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(holidayEndingWarning_id);
                return _holidayEndingWarning;
            }
            set
            {
                holidayEndingWarning_id = value != null ? value.id : "";
                _holidayEndingWarning = value;
            }
        }

        /// <summary>
        /// Translation reference under key 20.
        /// </summary>
        private com.torvinex.sharedlang.Translation _holidayRewardCongrats;
        [global::System.ComponentModel.DefaultValue("")]
        public string holidayRewardCongrats_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation holidayRewardCongrats
        {
            get
            {
                if (_IsPropertyDirty(_holidayRewardCongrats, holidayRewardCongrats_id)) _holidayRewardCongrats = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(holidayRewardCongrats_id);
                return _holidayRewardCongrats;
            }
            set
            {
                holidayRewardCongrats_id = value != null ? value.id : "";
                _holidayRewardCongrats = value;
            }
        }

        /// <summary>
        /// ticketOriginCode, ticketDestinationCode and ticketDestinationName are all Translation
        /// references under keys 21 to 23, resolved through LangConfig despite their names.
        /// </summary>
        private com.torvinex.sharedlang.Translation _ticketOriginCode;
        [global::System.ComponentModel.DefaultValue("")]
        public string ticketOriginCode_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation ticketOriginCode
        {
            get
            {
                if (_IsPropertyDirty(_ticketOriginCode, ticketOriginCode_id)) _ticketOriginCode = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(ticketOriginCode_id);
                return _ticketOriginCode;
            }
            set
            {
                ticketOriginCode_id = value != null ? value.id : "";
                _ticketOriginCode = value;
            }
        }

        private com.torvinex.sharedlang.Translation _ticketDestinationCode;
        [global::System.ComponentModel.DefaultValue("")]
        public string ticketDestinationCode_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation ticketDestinationCode
        {
            get
            {
                if (_IsPropertyDirty(_ticketDestinationCode, ticketDestinationCode_id)) _ticketDestinationCode = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(ticketDestinationCode_id);
                return _ticketDestinationCode;
            }
            set
            {
                ticketDestinationCode_id = value != null ? value.id : "";
                _ticketDestinationCode = value;
            }
        }

        /// <summary>
        /// Key 23; the empty id means no translation and is left out by Write.
        /// </summary>
        private com.torvinex.sharedlang.Translation _ticketDestinationName;
        [global::System.ComponentModel.DefaultValue("")]
        public string ticketDestinationName_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation ticketDestinationName
        {
            get
            {
                if (_IsPropertyDirty(_ticketDestinationName, ticketDestinationName_id)) _ticketDestinationName = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(ticketDestinationName_id);
                return _ticketDestinationName;
            }
            set
            {
                ticketDestinationName_id = value != null ? value.id : "";
                _ticketDestinationName = value;
            }
        }

        /// <summary>
        /// Translation reference under key 24. No field uses key 25, so an incoming key 25 is
        /// skipped.
        /// </summary>
        private com.torvinex.sharedlang.Translation _raceIntroText;
        [global::System.ComponentModel.DefaultValue("")]
        public string raceIntroText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation raceIntroText
        {
            get
            {
                if (_IsPropertyDirty(_raceIntroText, raceIntroText_id)) _raceIntroText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(raceIntroText_id);
                return _raceIntroText;
            }
            set
            {
                raceIntroText_id = value != null ? value.id : "";
                _raceIntroText = value;
            }
        }

        /// <summary>
        /// The onboarding flow references follow the same pattern but resolve through
        /// GetDb&lt;GameConfig&gt;().GetOnboardingFlowById instead of the language database.
        /// </summary>
        private OnboardingFlowTemplate _preFlow;
        [global::System.ComponentModel.DefaultValue("")]
        public string preFlow_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public OnboardingFlowTemplate preFlow
        {
            get
            {
                // Flow lookup by preFlow_id, guarded by the same dirty check as the translations.
                if (_IsPropertyDirty(_preFlow, preFlow_id)) _preFlow = GetDb<GameConfig>().GetOnboardingFlowById(preFlow_id);
                return _preFlow;
            }
            set
            {
                preFlow_id = value != null ? value.id : "";
                _preFlow = value;
            }
        }

        /// <summary>
        /// Flow reference under key 27.
        /// </summary>
        private OnboardingFlowTemplate _registrationFlow;
        [global::System.ComponentModel.DefaultValue("")]
        public string registrationFlow_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public OnboardingFlowTemplate registrationFlow
        {
            get
            {
                if (_IsPropertyDirty(_registrationFlow, registrationFlow_id)) _registrationFlow = GetDb<GameConfig>().GetOnboardingFlowById(registrationFlow_id);
                return _registrationFlow;
            }
            set
            {
                registrationFlow_id = value != null ? value.id : "";
                _registrationFlow = value;
            }
        }

        /// <summary>
        /// Flow reference under key 28.
        /// </summary>
        private OnboardingFlowTemplate _runningFlow;
        [global::System.ComponentModel.DefaultValue("")]
        public string runningFlow_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public OnboardingFlowTemplate runningFlow
        {
            get
            {
                if (_IsPropertyDirty(_runningFlow, runningFlow_id)) _runningFlow = GetDb<GameConfig>().GetOnboardingFlowById(runningFlow_id);
                return _runningFlow;
            }
            set
            {
                runningFlow_id = value != null ? value.id : "";
                _runningFlow = value;
            }
        }

        /// <summary>
        /// Flow reference under key 29.
        /// </summary>
        private OnboardingFlowTemplate _resultsFlow;
        [global::System.ComponentModel.DefaultValue("")]
        public string resultsFlow_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public OnboardingFlowTemplate resultsFlow
        {
            get
            {
                if (_IsPropertyDirty(_resultsFlow, resultsFlow_id)) _resultsFlow = GetDb<GameConfig>().GetOnboardingFlowById(resultsFlow_id);
                return _resultsFlow;
            }
            set
            {
                resultsFlow_id = value != null ? value.id : "";
                _resultsFlow = value;
            }
        }

        /// <summary>
        /// Key 30 sits among the flow keys but is a Translation, so it resolves through LangConfig,
        /// not GameConfig.
        /// </summary>
        private com.torvinex.sharedlang.Translation _rulesText;
        [global::System.ComponentModel.DefaultValue("")]
        public string rulesText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation rulesText
        {
            get
            {
                if (_IsPropertyDirty(_rulesText, rulesText_id)) _rulesText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(rulesText_id);
                return _rulesText;
            }
            set
            {
                rulesText_id = value != null ? value.id : "";
                _rulesText = value;
            }
        }

        /// <summary>
        /// Key 31, an onboarding flow again, looked up through GameConfig.
        /// </summary>
        private OnboardingFlowTemplate _runningReminderFlow;
        [global::System.ComponentModel.DefaultValue("")]
        public string runningReminderFlow_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public OnboardingFlowTemplate runningReminderFlow
        {
            get
            {
                if (_IsPropertyDirty(_runningReminderFlow, runningReminderFlow_id)) _runningReminderFlow = GetDb<GameConfig>().GetOnboardingFlowById(runningReminderFlow_id);
                return _runningReminderFlow;
            }
            set
            {
                runningReminderFlow_id = value != null ? value.id : "";
                _runningReminderFlow = value;
            }
        }

        /// <summary>
        /// Translation references continue under keys 32 to 35.
        /// </summary>
        private com.torvinex.sharedlang.Translation _startingSoonText;
        [global::System.ComponentModel.DefaultValue("")]
        public string startingSoonText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation startingSoonText
        {
            get
            {
                if (_IsPropertyDirty(_startingSoonText, startingSoonText_id)) _startingSoonText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(startingSoonText_id);
                return _startingSoonText;
            }
            set
            {
                startingSoonText_id = value != null ? value.id : "";
                _startingSoonText = value;
            }
        }

        /// <summary>
        /// Key 33; an empty missedRegistrationText_id is left out by Write.
        /// </summary>
        private com.torvinex.sharedlang.Translation _missedRegistrationText;
        [global::System.ComponentModel.DefaultValue("")]
        public string missedRegistrationText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation missedRegistrationText
        {
            get
            {
                if (_IsPropertyDirty(_missedRegistrationText, missedRegistrationText_id)) _missedRegistrationText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(missedRegistrationText_id);
                return _missedRegistrationText;
            }
            set
            {
                missedRegistrationText_id = value != null ? value.id : "";
                _missedRegistrationText = value;
            }
        }

        /// <summary>
        /// Key 34, resolved through LangConfig.
        /// </summary>
        private com.torvinex.sharedlang.Translation _processingResultsText;
        [global::System.ComponentModel.DefaultValue("")]
        public string processingResultsText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation processingResultsText
        {
            get
            {
                if (_IsPropertyDirty(_processingResultsText, processingResultsText_id)) _processingResultsText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(processingResultsText_id);
                return _processingResultsText;
            }
            set
            {
                processingResultsText_id = value != null ? value.id : "";
                _processingResultsText = value;
            }
        }

        /// <summary>
        /// Key 35, the last Translation reference in the record.
        /// </summary>
        private com.torvinex.sharedlang.Translation _finishedText;
        [global::System.ComponentModel.DefaultValue("")]
        public string finishedText_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public com.torvinex.sharedlang.Translation finishedText
        {
            get
            {
                if (_IsPropertyDirty(_finishedText, finishedText_id)) _finishedText = GetDb<com.torvinex.sharedlang.LangConfig>().GetTranslationById(finishedText_id);
                return _finishedText;
            }
            set
            {
                finishedText_id = value != null ? value.id : "";
                _finishedText = value;
            }
        }

        /// <summary>
        /// Plain string under key 36.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        public string continueScreenCharacter = "";

        /// <summary>
        /// Cache for the vehicle body config, keyed by a numeric id rather than a string.
        /// </summary>
        private VehicleBodyConfig _playerVehicleBody;
        /// <summary>
        /// Null means no body. Write leaves out key 37 for both null and 0, so a stored 0 reads
        /// back as null.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        public uint? playerVehicleBody_id;
        [global::JsonFx.Json.JsonIgnore]
        public VehicleBodyConfig playerVehicleBody
        {
            get
            {
                // With no id the getter returns null without touching the database; with an id it
                // asks GameConfig for that number. Example: playerVehicleBody_id = 12 looks up
                // body 12, while null gives null.
                if (_IsPropertyDirty(_playerVehicleBody, playerVehicleBody_id)) _playerVehicleBody = playerVehicleBody_id.HasValue ? GetDb<GameConfig>().GetVehicleBodyConfigById(playerVehicleBody_id.Value) : null;
                return _playerVehicleBody;
            }
            set
            {
                // The cast to uint? lets a null value store null rather than 0.
                playerVehicleBody_id = value != null ? (uint?)value.id : null;
                _playerVehicleBody = value;
            }
        }

        /// <summary>
        /// Cache for the skin config, numeric like the body reference.
        /// </summary>
        private SkinConfig _playerVehicleSkin;
        [global::System.ComponentModel.DefaultValue(0)]
        public uint? playerVehicleSkin_id;
        [global::JsonFx.Json.JsonIgnore]
        public SkinConfig playerVehicleSkin
        {
            get
            {
                // Same null-or-lookup rule as playerVehicleBody, through GetSkinConfigById.
                if (_IsPropertyDirty(_playerVehicleSkin, playerVehicleSkin_id)) _playerVehicleSkin = playerVehicleSkin_id.HasValue ? GetDb<GameConfig>().GetSkinConfigById(playerVehicleSkin_id.Value) : null;
                return _playerVehicleSkin;
            }
            set
            {
                // A null skin clears the id to null, so Write leaves out key 38.
                playerVehicleSkin_id = value != null ? (uint?)value.id : null;
                _playerVehicleSkin = value;
            }
        }

        /// <summary>
        /// Enum stored on the wire as its uint value under key 39. Write leaves it out when it
        /// equals LiverySlot.None, and reading input without key 39 leaves the field at its initial
        /// value.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(LiverySlot.None)]
        public LiverySlot playerVehicleLivery;

        /// <summary>
        /// Plain string under key 40.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        public string vfxOverlay = "";

        /// <summary>
        /// A single notification template. Unlike the two arrays above, it uses the dirty check and
        /// resolves through GetLocalNotificationPayloadById.
        /// </summary>
        private LocalNotificationPayloadTemplate _rewardsReadyNotification;
        [global::System.ComponentModel.DefaultValue("")]
        public string rewardsReadyNotification_id = "";
        [global::JsonFx.Json.JsonIgnore]
        public LocalNotificationPayloadTemplate rewardsReadyNotification
        {
            get
            {
                // The lookup runs only when the cache is flagged against
                // rewardsReadyNotification_id.
                if (_IsPropertyDirty(_rewardsReadyNotification, rewardsReadyNotification_id)) _rewardsReadyNotification = GetDb<GameConfig>().GetLocalNotificationPayloadById(rewardsReadyNotification_id);
                return _rewardsReadyNotification;
            }
            set
            {
                rewardsReadyNotification_id = value != null ? value.id : "";
                _rewardsReadyNotification = value;
            }
        }

        /// <summary>
        /// Plain strings from here to the end, under keys 43 to 48. No field uses key 42, so it is
        /// skipped when read.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        public string accentColour = "";

        [global::System.ComponentModel.DefaultValue("")]
        public string ticketsBackground = "";

        [global::System.ComponentModel.DefaultValue("")]
        public string accentButtonSprite = "";

        [global::System.ComponentModel.DefaultValue("")]
        public string topBottomBorderBanner = "";

        [global::System.ComponentModel.DefaultValue("")]
        public string loadingBanner = "";

        [global::System.ComponentModel.DefaultValue("")]
        public string backgroundWashImage = "";

        /// <summary>
        /// Passes the root to RakshaItem. The parameterless constructor calls the base default
        /// constructor.
        /// </summary>
        public HolidayFlavour(raksha.RakshaRoot root) : base(root) {}
        public HolidayFlavour() {}
        /// <summary>
        /// Assigns one field for each incoming key, using the reader that matches the field type:
        /// strings, string arrays for the notification id lists, nested objects for tiers and uints
        /// for the vehicle ids and livery. Only the _id fields change; the caches stay as they are.
        /// The dirty checks then decide whether single references are looked up again, while filled
        /// notification array caches keep their old arrays.
        /// </summary>
        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name_id = _input.ReadString();
                    break;
                case 3:
                    softCurrencyName_id = _input.ReadString();
                    break;
                case 4:
                    softCurrencyIcon = _input.ReadString();
                    break;
                case 5:
                    // The result is cast to HolidayRewardTierFlavour[]. That cast throws
                    // InvalidCastException if ReadObjects returns an array of another runtime
                    // type.
                    tiers = (HolidayRewardTierFlavour[])_input.ReadObjects(typeof(HolidayRewardTierFlavour));
                    break;
                case 6:
                    // Replaces the whole id array. The notification cache is untouched and keeps
                    // any array it already holds.
                    registrationNotifications_id = _input.ReadStrings();
                    break;
                case 7:
                    leaderboardEndNotifications_id = _input.ReadStrings();
                    break;
                case 16:
                    sloganText_id = _input.ReadString();
                    break;
                case 17:
                    hypeText_id = _input.ReadString();
                    break;
                case 18:
                    bannerImage = _input.ReadString();
                    break;
                case 19:
                    holidayEndingWarning_id = _input.ReadString();
                    break;
                case 20:
                    holidayRewardCongrats_id = _input.ReadString();
                    break;
                case 21:
                    ticketOriginCode_id = _input.ReadString();
                    break;
                case 22:
                    ticketDestinationCode_id = _input.ReadString();
                    break;
                case 23:
                    ticketDestinationName_id = _input.ReadString();
                    break;
                case 24:
                    raceIntroText_id = _input.ReadString();
                    break;
                case 26:
                    preFlow_id = _input.ReadString();
                    break;
                case 27:
                    registrationFlow_id = _input.ReadString();
                    break;
                case 28:
                    runningFlow_id = _input.ReadString();
                    break;
                case 29:
                    resultsFlow_id = _input.ReadString();
                    break;
                case 30:
                    rulesText_id = _input.ReadString();
                    break;
                case 31:
                    runningReminderFlow_id = _input.ReadString();
                    break;
                case 32:
                    startingSoonText_id = _input.ReadString();
                    break;
                case 33:
                    missedRegistrationText_id = _input.ReadString();
                    break;
                case 34:
                    processingResultsText_id = _input.ReadString();
                    break;
                case 35:
                    finishedText_id = _input.ReadString();
                    break;
                case 36:
                    continueScreenCharacter = _input.ReadString();
                    break;
                case 37:
                    // Reading key 37 always gives the id a value, including 0, although Write
                    // never sends 0.
                    playerVehicleBody_id = _input.ReadUint();
                    break;
                case 38:
                    playerVehicleSkin_id = _input.ReadUint();
                    break;
                case 39:
                    // Converts the raw uint to the enum with no check that the number names a
                    // member.
                    playerVehicleLivery = (LiverySlot)_input.ReadUint();
                    break;
                case 40:
                    vfxOverlay = _input.ReadString();
                    break;
                case 41:
                    rewardsReadyNotification_id = _input.ReadString();
                    break;
                case 43:
                    accentColour = _input.ReadString();
                    break;
                case 44:
                    ticketsBackground = _input.ReadString();
                    break;
                case 45:
                    accentButtonSprite = _input.ReadString();
                    break;
                case 46:
                    topBottomBorderBanner = _input.ReadString();
                    break;
                case 47:
                    loadingBanner = _input.ReadString();
                    break;
                case 48:
                    backgroundWashImage = _input.ReadString();
                    break;
                default:
                    // Keys with no case, such as 8 to 15, 25 and 42, are skipped, so input holding
                    // other keys still loads.
                    _input.Skip();
                    break;
            }
        }
        /// <summary>
        /// Writes keys in ascending order. Keys 1 to 4, 6 and 7 are always written, key 5 only when
        /// tiers is not null, and every later field only when it differs from its empty default.
        /// Reading the output into a new HolidayFlavour gives back the same string and id values,
        /// except that null strings come back as empty strings and a 0 vehicle id comes back as
        /// null.
        /// </summary>
        public override void Write(raksha.ProtoOutput _output)
        {
            _output.Write(1, id);
            _output.Write(2, name_id);
            _output.Write(3, softCurrencyName_id);
            _output.Write(4, softCurrencyIcon);
            // A null tiers array is left out; reading then keeps the empty-array initializer.
            if (tiers != null) _output.Write(5, tiers);
            // Both notification id arrays are passed as they are, including when empty.
            _output.Write(6, registrationNotifications_id);
            _output.Write(7, leaderboardEndNotifications_id);
            // IsNullOrEmpty treats null and "" alike, so either one leaves out key 16.
            if (!string.IsNullOrEmpty(sloganText_id)) _output.Write(16, sloganText_id);
            if (!string.IsNullOrEmpty(hypeText_id)) _output.Write(17, hypeText_id);
            if (!string.IsNullOrEmpty(bannerImage)) _output.Write(18, bannerImage);
            if (!string.IsNullOrEmpty(holidayEndingWarning_id)) _output.Write(19, holidayEndingWarning_id);
            if (!string.IsNullOrEmpty(holidayRewardCongrats_id)) _output.Write(20, holidayRewardCongrats_id);
            if (!string.IsNullOrEmpty(ticketOriginCode_id)) _output.Write(21, ticketOriginCode_id);
            if (!string.IsNullOrEmpty(ticketDestinationCode_id)) _output.Write(22, ticketDestinationCode_id);
            if (!string.IsNullOrEmpty(ticketDestinationName_id)) _output.Write(23, ticketDestinationName_id);
            if (!string.IsNullOrEmpty(raceIntroText_id)) _output.Write(24, raceIntroText_id);
            if (!string.IsNullOrEmpty(preFlow_id)) _output.Write(26, preFlow_id);
            if (!string.IsNullOrEmpty(registrationFlow_id)) _output.Write(27, registrationFlow_id);
            if (!string.IsNullOrEmpty(runningFlow_id)) _output.Write(28, runningFlow_id);
            if (!string.IsNullOrEmpty(resultsFlow_id)) _output.Write(29, resultsFlow_id);
            if (!string.IsNullOrEmpty(rulesText_id)) _output.Write(30, rulesText_id);
            if (!string.IsNullOrEmpty(runningReminderFlow_id)) _output.Write(31, runningReminderFlow_id);
            if (!string.IsNullOrEmpty(startingSoonText_id)) _output.Write(32, startingSoonText_id);
            if (!string.IsNullOrEmpty(missedRegistrationText_id)) _output.Write(33, missedRegistrationText_id);
            if (!string.IsNullOrEmpty(processingResultsText_id)) _output.Write(34, processingResultsText_id);
            if (!string.IsNullOrEmpty(finishedText_id)) _output.Write(35, finishedText_id);
            if (!string.IsNullOrEmpty(continueScreenCharacter)) _output.Write(36, continueScreenCharacter);
            // Needs both HasValue and a non-zero value. Example: null and 0 are both skipped,
            // while 12 is written under key 37 as 12.
            if (playerVehicleBody_id.HasValue && playerVehicleBody_id.Value != 0) _output.Write(37, playerVehicleBody_id.Value);
            if (playerVehicleSkin_id.HasValue && playerVehicleSkin_id.Value != 0) _output.Write(38, playerVehicleSkin_id.Value);
            // Written as the enum's uint value, matching the cast in ReadKey case 39.
            if (playerVehicleLivery != LiverySlot.None) _output.Write(39, (uint)playerVehicleLivery);
            if (!string.IsNullOrEmpty(vfxOverlay)) _output.Write(40, vfxOverlay);
            if (!string.IsNullOrEmpty(rewardsReadyNotification_id)) _output.Write(41, rewardsReadyNotification_id);
            if (!string.IsNullOrEmpty(accentColour)) _output.Write(43, accentColour);
            if (!string.IsNullOrEmpty(ticketsBackground)) _output.Write(44, ticketsBackground);
            if (!string.IsNullOrEmpty(accentButtonSprite)) _output.Write(45, accentButtonSprite);
            if (!string.IsNullOrEmpty(topBottomBorderBanner)) _output.Write(46, topBottomBorderBanner);
            if (!string.IsNullOrEmpty(loadingBanner)) _output.Write(47, loadingBanner);
            // Key 48 is the last one written, matching the last case in ReadKey.
            if (!string.IsNullOrEmpty(backgroundWashImage)) _output.Write(48, backgroundWashImage);
        }
    }
}
