/*
 * Holds one news entry's settings and moves them between a keyed binary stream and object fields.
 * ReadKey assigns one field per numeric key and Write emits the same keys, so the two key tables
 * must stay in step when a key is added or renumbered. Text, shop item and vehicle body references
 * are stored as ids. The JsonIgnore properties resolve them lazily through GetDb and cache the
 * object, and their setters rewrite the id and the cache together. Show and hide times are kept as
 * millisecond counts, with DateTime wrappers measured from RakshaConstants.Epoch.
 */
namespace com.torvinex.pangolin.config
{
    using com.torvinex.sharedlang;
    using System;
    using System.ComponentModel;
    using JsonFx.Json;
    using raksha;
    
    public class NewsConfig : RakshaItem
    {
        public NewsConfig(RakshaRoot root) : 
                base(root)
        {
        }
        
        public NewsConfig()
        {
        }
        
        /// <summary>
        /// Written under key 1 on every Write, even when empty, unlike the optional string fields
        /// below.
        /// </summary>
        public string id = string.Empty;
        
        /// <summary>
        /// Cache for titleText; titleText_id is what gets serialized, and this field is only filled
        /// on demand by the getter or by the setter.
        /// </summary>
        private Translation _titleText;
        
        [DefaultValue("")]
        public string titleText_id = string.Empty;
        
        private Translation _bodyText;
        
        [DefaultValue("")]
        public string bodyText_id = string.Empty;
        
        private Translation _closeButtonText;
        
        [DefaultValue("")]
        public string closeButtonText_id = string.Empty;
        
        [DefaultValue("")]
        public string characterImage = string.Empty;
        
        /// <summary>
        /// Starts as an empty array rather than null; Write skips key 6 only when the array is
        /// null, so an empty array is still written.
        /// </summary>
        public StatCondition[] conditions = new StatCondition[0];
        
        private Translation _ctaButtonText;
        
        [DefaultValue("")]
        public string ctaButtonText_id = string.Empty;
        
        private Translation _externalLink;
        
        [DefaultValue("")]
        public string externalLink_id = string.Empty;
        
        /// <summary>
        /// Milliseconds after RakshaConstants.Epoch, read and written through ShowDate; key 10 is
        /// written on every Write, so 0 is stored explicitly rather than omitted.
        /// </summary>
        [DefaultValue(0L)]
        public long ShowDateMsecs;

        [DefaultValue(0L)]
        public long HideDateMsecs;

        [DefaultValue("")]
        public string backgroundImage = string.Empty;
        
        [DefaultValue("")]
        public string prefab = string.Empty;

        /// <summary>
        /// Cache for shopItemLink, resolved through GameConfig rather than LangConfig like the text
        /// references.
        /// </summary>
        private ShopItemTemplate _shopItemLink;

        [DefaultValue("")]
        public string shopItemLink_id = string.Empty;

        [DefaultValue(false)]
        public bool missionsMenuCta;

        [DefaultValue(false)]
        public bool autoShow;

        /// <summary>
        /// JsonIgnore keeps the resolved object out of JSON, so only titleText_id is serialized.
        /// </summary>
        [JsonIgnore]
        public Translation titleText
        {
            get
            {
                // Looks the translation up again only when the base-class _IsPropertyDirty check
                // reports the cache stale for titleText_id; otherwise repeated reads return the
                // cached object without a lookup.
                if (this._IsPropertyDirty(this._titleText, this.titleText_id))
                {
                    this._titleText = this.GetDb<LangConfig>().GetTranslationById(this.titleText_id);;
                }
                return this._titleText;
            }
            set
            {
                // A null value clears the id to an empty string, which Write then omits; the cache
                // is set directly so the next get can reuse it.
                this.titleText_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._titleText = value;
            }
        }
        
        /// <summary>
        /// Same id-plus-cache pattern as titleText, keyed by bodyText_id.
        /// </summary>
        [JsonIgnore]
        public Translation bodyText
        {
            get
            {
                if (this._IsPropertyDirty(this._bodyText, this.bodyText_id))
                {
                    this._bodyText = this.GetDb<LangConfig>().GetTranslationById(this.bodyText_id);;
                }
                return this._bodyText;
            }
            set
            {
                this.bodyText_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._bodyText = value;
            }
        }
        
        /// <summary>
        /// Same id-plus-cache pattern as titleText, keyed by closeButtonText_id.
        /// </summary>
        [JsonIgnore]
        public Translation closeButtonText
        {
            get
            {
                if (this._IsPropertyDirty(this._closeButtonText, this.closeButtonText_id))
                {
                    this._closeButtonText = this.GetDb<LangConfig>().GetTranslationById(this.closeButtonText_id);;
                }
                return this._closeButtonText;
            }
            set
            {
                this.closeButtonText_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._closeButtonText = value;
            }
        }
        
        /// <summary>
        /// Same pattern, keyed by ctaButtonText_id and stored under key 8.
        /// </summary>
        [JsonIgnore]
        public Translation ctaButtonText
        {
            get
            {
                if (this._IsPropertyDirty(this._ctaButtonText, this.ctaButtonText_id))
                {
                    this._ctaButtonText = this.GetDb<LangConfig>().GetTranslationById(this.ctaButtonText_id);;
                }
                return this._ctaButtonText;
            }
            set
            {
                this.ctaButtonText_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._ctaButtonText = value;
            }
        }
        
        /// <summary>
        /// Resolved as a Translation through LangConfig like the other text fields, keyed by
        /// externalLink_id.
        /// </summary>
        [JsonIgnore]
        public Translation externalLink
        {
            get
            {
                if (this._IsPropertyDirty(this._externalLink, this.externalLink_id))
                {
                    this._externalLink = this.GetDb<LangConfig>().GetTranslationById(this.externalLink_id);;
                }
                return this._externalLink;
            }
            set
            {
                this.externalLink_id = ((value != null) 
                            ? value.id
                            : string.Empty);
                this._externalLink = value;
            }
        }
        
        /// <summary>
        /// Example: ShowDateMsecs = 86,400,000 gives Epoch plus one day. The setter's long cast
        /// truncates toward zero, so 1.9 ms stores 1, and a date before Epoch gives a negative
        /// count.
        /// </summary>
        public DateTime ShowDate
        {
            get
            {
                return RakshaConstants.Epoch.AddMilliseconds(this.ShowDateMsecs);
            }
            set
            {
                this.ShowDateMsecs = (long)((value - RakshaConstants.Epoch).TotalMilliseconds);
            }
        }
        
        /// <summary>
        /// Same conversion as ShowDate, backed by HideDateMsecs and stored under key 11.
        /// </summary>
        public DateTime HideDate
        {
            get
            {
                return RakshaConstants.Epoch.AddMilliseconds(this.HideDateMsecs);
            }
            set
            {
                this.HideDateMsecs = (long)((value - RakshaConstants.Epoch).TotalMilliseconds);
            }
        }
        
        [DefaultValue(0F)]
        public float iconPositionX;

        [DefaultValue(0F)]
        public float iconPositionY;

        /// <summary>
        /// Defaults to 1 rather than 0. Key 21 is written on every Write, so a stored value always
        /// replaces this initializer when read back.
        /// </summary>
        [DefaultValue(1F)]
        public float iconScale = 1F;
        
        [DefaultValue(false)]
        public bool showNotification;

        [JsonIgnore]
        public ShopItemTemplate shopItemLink
        {
            get
            {
                if (this._IsPropertyDirty(this._shopItemLink, this.shopItemLink_id))
                {
                    // Uses GameConfig's shop item lookup, and the setter copies value.Id rather
                    // than a lowercase id as the other references do.
                    this._shopItemLink = this.GetDb<GameConfig>().GetShopItemById(this.shopItemLink_id);;
                }
                return this._shopItemLink;
            }
            set
            {
                this.shopItemLink_id = ((value != null) 
                            ? value.Id
                            : string.Empty);
                this._shopItemLink = value;
            }
        }

        [DefaultValue(false)]
        public bool characterInIcon;

        private VehicleBodyConfig _vehicleBodyDisplay;

        /// <summary>
        /// Null means no vehicle body and is the field's starting value. Write omits both null and
        /// 0, so an id of 0 is read back as null.
        /// </summary>
        [DefaultValue(0)]
        public uint? vehicleBodyDisplay_id;

        [DefaultValue("")]
        public string ctaCommand = string.Empty;

        [JsonIgnore]
        public VehicleBodyConfig vehicleBodyDisplay
        {
            get
            {
                if (this._IsPropertyDirty(this._vehicleBodyDisplay, this.vehicleBodyDisplay_id))
                {
                    // With no id, the getter returns null without querying GameConfig.
                    this._vehicleBodyDisplay = (this.vehicleBodyDisplay_id.HasValue
                                ? this.GetDb<GameConfig>().GetVehicleBodyConfigById(this.vehicleBodyDisplay_id.Value)
                                : null);;
                }
                return this._vehicleBodyDisplay;
            }
            set
            {
                // Wraps value.id in a nullable so that a null value clears the id to null, not 0.
                this.vehicleBodyDisplay_id = ((value != null) 
                            ? new System.Nullable<uint>(value.id)
                            : null);
                this._vehicleBodyDisplay = value;
            }
        }

        /// <summary>
        /// Assigns the field for one key read from the stream; the key numbers must match those in
        /// Write. Keys 7, 14, 15 and any unknown key fall to default and are skipped. Only ids are
        /// read for references; the objects are resolved later by the property getters.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                
                case 2:
                    titleText_id = _input.ReadString();
                    break;
                
                case 3:
                    bodyText_id = _input.ReadString();
                    break;
                
                case 4:
                    closeButtonText_id = _input.ReadString();
                    break;
                
                case 5:
                    characterImage = _input.ReadString();
                    break;
                
                case 6:
                    // Replaces the whole conditions array with the decoded objects rather than
                    // appending to it.
                    conditions = ((StatCondition[])(_input.ReadObjects(typeof(StatCondition))));
                    break;
                
                case 8:
                    ctaButtonText_id = _input.ReadString();
                    break;
                
                case 9:
                    externalLink_id = _input.ReadString();
                    break;
                
                case 10:
                    ShowDateMsecs = _input.ReadLong();
                    break;
                
                case 11:
                    HideDateMsecs = _input.ReadLong();
                    break;
                
                case 12:
                    backgroundImage = _input.ReadString();
                    break;
                
                case 13:
                    prefab = _input.ReadString();
                    break;

                case 16:
                    shopItemLink_id = _input.ReadString();
                    break;

                case 17:
                    missionsMenuCta = _input.ReadBool();
                    break;

                case 18:
                    autoShow = _input.ReadBool();
                    break;

                case 19:
                    iconPositionX = _input.ReadFloat();
                    break;

                case 20:
                    iconPositionY = _input.ReadFloat();
                    break;
                
                case 21:
                    iconScale = _input.ReadFloat();
                    break;
                
                case 22:
                    showNotification = _input.ReadBool();
                    break;

                case 23:
                    characterInIcon = _input.ReadBool();
                    break;

                case 24:
                    // Any value read here, including 0, becomes a non-null id.
                    vehicleBodyDisplay_id = new System.Nullable<uint>(_input.ReadUint());
                    break;

                case 25:
                    ctaCommand = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;

            }
        }

        /// <summary>
        /// Emits fields in ascending key order. Strings and reference ids are skipped when null or
        /// empty, so a read leaves their string.Empty initializers in place. id, the dates, the
        /// floats and the bools are written every time.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, id);
            if ((!string.IsNullOrEmpty(titleText_id)))
            {
                _output.Write(2, titleText_id);
            }
            if ((!string.IsNullOrEmpty(bodyText_id)))
            {
                _output.Write(3, bodyText_id);
            }
            if ((!string.IsNullOrEmpty(closeButtonText_id)))
            {
                _output.Write(4, closeButtonText_id);
            }
            if ((!string.IsNullOrEmpty(characterImage)))
            {
                _output.Write(5, characterImage);
            }
            if ((this.conditions != null))
            {
                _output.Write(6, this.conditions);
            }
            if ((!string.IsNullOrEmpty(ctaButtonText_id)))
            {
                _output.Write(8, ctaButtonText_id);
            }
            if ((!string.IsNullOrEmpty(externalLink_id)))
            {
                _output.Write(9, externalLink_id);
            }
            // Both date counts are written even when 0, so a read back restores them exactly.
            _output.Write(10, ShowDateMsecs);
            _output.Write(11, HideDateMsecs);
            if ((!string.IsNullOrEmpty(backgroundImage)))
            {
                _output.Write(12, backgroundImage);
            }
            if ((!string.IsNullOrEmpty(prefab)))
            {
                _output.Write(13, prefab);
            }
            if ((!string.IsNullOrEmpty(shopItemLink_id)))
            {
                _output.Write(16, shopItemLink_id);
            }
            _output.Write(17, missionsMenuCta);
            _output.Write(18, autoShow);
            _output.Write(19, iconPositionX);
            _output.Write(20, iconPositionY);
            _output.Write(21, iconScale);
            _output.Write(22, showNotification);
            _output.Write(23, characterInIcon);
            // A missing id and an id of 0 are both left out, so vehicleBodyDisplay_id = 0 comes
            // back as null after a round trip.
            if (((vehicleBodyDisplay_id.HasValue)
                        && (vehicleBodyDisplay_id != 0)))
            {
                _output.Write(24, vehicleBodyDisplay_id.Value);
            }
            if ((!string.IsNullOrEmpty(ctaCommand)))
            {
                _output.Write(25, ctaCommand);
            }
        }
    }
}
