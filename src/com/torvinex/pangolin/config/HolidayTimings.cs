/*
 * Holds the phase lengths of a holiday event, each stored as whole milliseconds in a long field,
 * plus two lists of notification offsets in milliseconds. The TimeSpan properties are views over
 * those fields and convert on every access, with no cached state. ReadKey and Write cover keys 1
 * to 9, writing every field unconditionally and using the plain long encoding on both sides.
 */
using System;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class HolidayTimings : RakshaItem
	{
		public string id = String.Empty;

		/// <summary>
		/// Each *Msecs field backs the TimeSpan property of the same stem, so setting either one
		/// changes the other.
		/// </summary>
		public long preDurationMsecs;
		public long registrationStaggerMsecs;
		public long registrationPostStaggerMsecs;
		public long leaderboardDurationMsecs;
		public long leaderboardStabilizationMsecs;
		public long postDurationMsecs;
		/// <summary>
		/// These two arrays have no TimeSpan wrappers and are read and written as raw long values.
		/// </summary>
		public long[] registrationNotificationsMsecs = new long[0];
		public long[] leaderboardEndNotificationsMsecs = new long[0];


		public HolidayTimings(RakshaRoot root) : base(root)
		{
		}

		public HolidayTimings() : base()
		{
		}

		public TimeSpan preDuration { get {
			// Milliseconds times TimeSpan.TicksPerMillisecond (10,000) gives ticks; for example,
			// 1500 ms becomes 15,000,000 ticks, which is 1.5 seconds.
			return new TimeSpan(this.preDurationMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			// Integer division drops anything below a millisecond. For example, 1.5 ms (15,000
			// ticks) is stored as 1, and -1.5 ms is stored as -1, because the division truncates
			// toward zero.
			preDurationMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		public TimeSpan registrationStagger { get {
			return new TimeSpan(this.registrationStaggerMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			registrationStaggerMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		public TimeSpan registrationPostStagger { get {
			return new TimeSpan(this.registrationPostStaggerMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			registrationPostStaggerMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		public TimeSpan leaderboardDuration { get {
			return new TimeSpan(this.leaderboardDurationMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			leaderboardDurationMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		public TimeSpan leaderboardStabilization { get {
			return new TimeSpan(this.leaderboardStabilizationMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			leaderboardStabilizationMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		public TimeSpan postDuration { get {
			return new TimeSpan(this.postDurationMsecs * TimeSpan.TicksPerMillisecond);
		} set {
			postDurationMsecs = value.Ticks / TimeSpan.TicksPerMillisecond;
		} }

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.preDurationMsecs = _input.ReadLong();
				break;
			}
			case 3 : {
				this.registrationStaggerMsecs = _input.ReadLong();
				break;
			}
			case 4 : {
				this.registrationPostStaggerMsecs = _input.ReadLong();
				break;
			}
			case 5 : {
				this.leaderboardDurationMsecs = _input.ReadLong();
				break;
			}
			case 6 : {
				this.leaderboardStabilizationMsecs = _input.ReadLong();
				break;
			}
			case 7 : {
				this.postDurationMsecs = _input.ReadLong();
				break;
			}
			case 8 : {
				this.registrationNotificationsMsecs = _input.ReadLongs();
				break;
			}
			case 9 : {
				this.leaderboardEndNotificationsMsecs = _input.ReadLongs();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			// No field is conditional here, so a zero duration or an empty array is still written
			// explicitly.
			_output.Write(1, id);
			_output.Write(2, this.preDurationMsecs);
			_output.Write(3, this.registrationStaggerMsecs);
			_output.Write(4, this.registrationPostStaggerMsecs);
			_output.Write(5, this.leaderboardDurationMsecs);
			_output.Write(6, this.leaderboardStabilizationMsecs);
			_output.Write(7, this.postDurationMsecs);
			_output.Write(8, this.registrationNotificationsMsecs);
			_output.Write(9, this.leaderboardEndNotificationsMsecs);
		}
	}
}
