/*
 * Describes a holiday entry: an id, a show date kept as milliseconds from RakshaConstants.Epoch,
 * and the ids of its timings, flavour and mechanics records. Properties resolve those ids through
 * GameConfig lookups and cache the results, while only the ids and milliseconds go through the
 * tagged stream. It also acts as a rewards source named after its resolved flavour.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using JsonFx.Json;
using com.torvinex.sharedlang;

namespace com.torvinex.pangolin.config
{
    public class HolidayConfig : RakshaItem, IRewardsSourceInfo
    {
        /// <summary>
        /// Backing store for showDate and the value actually serialized; the DateTime property
        /// converts on each access.
        /// </summary>
        public long showDateMsecs;
        /// <summary>
        /// Cached resolved records, filled lazily from the matching id fields and never serialized.
        /// </summary>
        private HolidayTimings _timings;
        private HolidayFlavour _flavour;
        private HolidayMechanics _mechanics;
        public string id = String.Empty;
        [DefaultValue("")]
        public string timings_id = String.Empty;
        [DefaultValue("")]
        public string flavour_id = String.Empty;
        [DefaultValue("")]
        public string mechanics_id = String.Empty;

        public HolidayConfig(RakshaRoot root) : base(root) { }

        public HolidayConfig() { }

        public DateTime showDate
        {
            get 
            {
                // For example, 86400000 gives the epoch plus one day.
                return RakshaConstants.Epoch.AddMilliseconds(showDateMsecs);
            }
        
            set 
            {
                // The cast to long drops any fractional milliseconds, so only whole milliseconds
                // survive.
                showDateMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds;
            }
        }

        [JsonIgnore]
        public HolidayTimings timings
        {
            get 
            {
                // The GameConfig lookup runs only when _IsPropertyDirty flags the cache against
                // timings_id; otherwise the cached object is returned.
                if (_IsPropertyDirty(_timings, timings_id))
                {
                    _timings = GetDb<GameConfig>().GetHolidayTimingById(timings_id);
                }
                return _timings;
            }
        
            set 
            {
                // A null value stores an empty id; otherwise the object's id is copied so Write
                // persists the link, and the object goes straight into the cache.
                timings_id = value != null ? value.id : String.Empty;
                _timings = value;
            }
        }
		
        [JsonIgnore]
        public HolidayFlavour flavour
        {
            get 
            {
                if (_IsPropertyDirty(_flavour, flavour_id))
                {
                    _flavour = GetDb<GameConfig>().GetHolidayFlavourById(flavour_id);
                }
                return _flavour;
            }
        
            set 
            {
                flavour_id = value != null ? value.id : String.Empty;
                _flavour = value;
            }
        }
		
        [JsonIgnore]
        public HolidayMechanics mechanics
        {
            get 
            {
                if (_IsPropertyDirty(_mechanics, mechanics_id))
                {
                    _mechanics = GetDb<GameConfig>().GetHolidayMechanicById(mechanics_id);
                }
                return _mechanics;
            }
        
            set 
            {
                mechanics_id = value != null ? value.id : String.Empty;
                _mechanics = value;
            }
        }

        /// <summary>
        /// Reading fills only the raw id fields, so linked records resolve later on first property
        /// access.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: id = _input.ReadString(); break;
                case 2: showDateMsecs = _input.ReadLong(); break;
                case 3: timings_id = _input.ReadString(); break;
                case 4: flavour_id = _input.ReadString(); break;
                case 5: mechanics_id = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Every field is written, empty ids included.
            _output.Write(1u, id);
            _output.Write(2u, showDateMsecs);
            _output.Write(3u, timings_id);
            _output.Write(4u, flavour_id);
            _output.Write(5u, mechanics_id);
        }

        string IRewardsSourceInfo.UIEnableGroup 
        { 
            get 
            { 
                return string.Empty;
            }
        }
        Translation IRewardsSourceInfo.ChestName 
        { 
            get 
            { 
                // Reading flavour here can trigger the GameConfig lookup when the cache is stale.
                return flavour.name;
            }
        }
        string IRewardsSourceInfo.ChestOpenSprite 
        { 
            get 
            { 
                return string.Empty;
            }
        }
        string IRewardsSourceInfo.PrefabResource 
        { 
            get 
            { 
                return string.Empty;
            }
        }
        ChestType IRewardsSourceInfo.ChestType 
        { 
            get 
            { 
                return ChestType.All;
            }
        }
        Reward[] IRewardsSourceInfo.GetPossibleRewards()
        {
            // Returns null rather than an empty array, so callers get no reward list from this
            // source.
            return null;
        }
    }
}
