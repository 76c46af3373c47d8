/*
 * Holds video event state and one counter record per event template, each read and written as
 * numbered keyed fields through ReadKey and Write. VideoEntryTO matches counters to a template by
 * ordinal comparison of its id. VideoEventTriggered bumps a matching counter or appends a new one,
 * and GetEventCount and IsOnCooldown read back through the same match. ClearEventCount zeroes the
 * daily counts but keeps every entry and its cooldown expiry. Expiries are Unix seconds taken from
 * the current UTC time.
 */
using System;
using System.ComponentModel;
using com.torvinex.pangolin.config;
using raksha;
using TorviNex.Linq;

namespace com.torvinex.pangolin.model
{
    public class VideoEntryEventCountTO : RakshaItem
    {
        [DefaultValue(null)]
        public string eventTemplate;

        [DefaultValue(0)]
        public int dailyCount;

        [DefaultValue(0L)]
        public long cooldownExpiryUnixSecs;

        public VideoEntryEventCountTO(RakshaRoot root) : base(root)
        {
        }

        public VideoEntryEventCountTO()
        {
        }

        /// <summary>
        /// Keys 1 to 3 match the field numbers used by Write; any other key is skipped, so input
        /// with extra fields still parses.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: // eventTemplate
                    eventTemplate = _input.ReadString();
                    break;
                case 2: // dailyCount
                    dailyCount = _input.ReadInt();
                    break;
                case 3: // cooldownExpiryUnixSecs
                    cooldownExpiryUnixSecs = _input.ReadLong();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, this.eventTemplate);
            _output.Write(2, this.dailyCount);
            _output.Write(3, this.cooldownExpiryUnixSecs);
        }
    }

    public class VideoEntryTO : RakshaItem
    {
        [DefaultValue(VideoEventType.AfterFirstRace)]
        public VideoEventType Event;

        [DefaultValue(0)]
        public int UnixDayCount;

        [DefaultValue(0)]
        public int Cooldown;

        [DefaultValue(null)]
        public string ActiveEvent;

        [DefaultValue(0)]
        public int UnixEventEndSecs;

        [DefaultValue(false)]
        public bool HasTimer;

        /// <summary>
        /// Starts empty so the lookup loops can run before any data is read; a missing key 9 leaves
        /// it that way.
        /// </summary>
        public VideoEntryEventCountTO[] eventCounters = new VideoEntryEventCountTO[0];

        public VideoEntryTO(RakshaRoot root) : base(root)
        {
        }

        public VideoEntryTO()
        {
        }

        /// <summary>
        /// Keys 2 and 3 have no case here and fall through to Skip, like any unknown key.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: // Event
                    // The enum travels as an unsigned integer, matching the cast to uint in Write.
                    this.Event = (VideoEventType) _input.ReadUint();
                    break;
                case 4: // UnixDayCount
                    this.UnixDayCount = _input.ReadInt();
                    break;
                case 5: // Cooldown
                    this.Cooldown = _input.ReadInt();
                    break;
                case 6: // ActiveEvent
                    this.ActiveEvent = _input.ReadString();
                    break;
                case 7: // UnixEventEndSecs
                    this.UnixEventEndSecs = _input.ReadInt();
                    break;
                case 8: // HasTimer
                    this.HasTimer = _input.ReadBool();
                    break;
                case 9: // eventCounters
                    this.eventCounters = (VideoEntryEventCountTO[]) _input.ReadObjects(typeof(VideoEntryEventCountTO));
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            // Key 1 is omitted when Event is the zero enum value, so reading such output leaves
            // Event as the constructor left it.
            if (this.Event != default(VideoEventType))
            {
                _output.Write(1U, (uint) this.Event);
            }

            _output.Write(4, this.UnixDayCount);
            _output.Write(5, this.Cooldown);
            _output.Write(6, this.ActiveEvent);
            _output.Write(7, this.UnixEventEndSecs);
            _output.Write(8, this.HasTimer);

            // A null array is not written, and reading that output keeps the empty-array
            // initializer.
            if (this.eventCounters != null)
            {
                _output.Write(9, this.eventCounters);
            }
        }
        
        /// <summary>
        /// Returns the daily count of the first counter whose id matches, or 0 when the template
        /// has never been triggered.
        /// </summary>
        public int GetEventCount(VideoEventTemplate template)
        {
            foreach (var counter in this.eventCounters)
            {
                if (string.Equals(counter.eventTemplate, template.id, StringComparison.Ordinal))
                {
                    return counter.dailyCount;
                }
            }

            return 0;
        }

        /// <summary>
        /// Only counts are reset, so entries stay in the array and IsOnCooldown still sees their
        /// expiry.
        /// </summary>
        public void ClearEventCount()
        {
            foreach (var counter in this.eventCounters)
            {
                counter.dailyCount = 0;
            }                
        }

        /// <summary>
        /// For example, with EventCooldown 300 and the current time 1000 Unix seconds, a matching
        /// counter goes from count 2 to 3 and gets expiry 1300; with no match, a new counter starts
        /// at count 1 with expiry 1300.
        /// </summary>
        public void VideoEventTriggered(VideoEventTemplate template)
        {
            // Computed once before the search so both the update and the append branch store the
            // same expiry.
            var cooldownExpiry = DateUtils.DateTimeToUnixSecs(DateTime.UtcNow.AddSeconds(template.EventCooldown));

            foreach (var counter in this.eventCounters)
            {
                if (string.Equals(counter.eventTemplate, template.id, StringComparison.Ordinal))
                {
                    counter.dailyCount++;
                    counter.cooldownExpiryUnixSecs = cooldownExpiry;
                    // Returning at the first match means only one counter per id is ever updated.
                    return;
                }
            }

            //If we're still here then it wasn't found; add a new counter
            ArrayExtensions.AddToArray(ref this.eventCounters, new VideoEntryEventCountTO()
            {
                eventTemplate = template.id,
                dailyCount = 1,
                cooldownExpiryUnixSecs = cooldownExpiry
            });
        }

        /// <summary>
        /// Uses a strict less-than: with expiry 1300, the result is true at 1299 and false from
        /// 1300 on. A template with no counter is never on cooldown.
        /// </summary>
        public bool IsOnCooldown(VideoEventTemplate template)
        {
            foreach (var counter in this.eventCounters)
            {
                if (string.Equals(counter.eventTemplate, template.id, StringComparison.Ordinal))
                {
                    return DateUtils.DateTimeToUnixSecs(DateTime.UtcNow) < counter.cooldownExpiryUnixSecs;
                }
            }

            return false;
        }
    }
}
