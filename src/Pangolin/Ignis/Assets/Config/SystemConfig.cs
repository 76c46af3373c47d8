using JsonFx.Json;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	///	<summary>
	///	Contains various global settings used by the game system.
	///	</summary>
	public class SystemConfig : RakshaItem
	{
		/// <summary>
		/// The maximum number of unclaimed rewards to fetch from the server for this player.
		/// </summary>
		[DefaultValue(0)]
		public int MaxRewardsToFetch = 0;
		
		/// <summary>
		/// The number of seconds to show a claimed reward.
		/// </summary>
		[DefaultValue(0)]
		public int ClaimedRewardTTLSeconds = 0;
		
		/// <summary>
		/// The maximum number of leaderboard players that can be retrieved in one batch from the servers.
		/// </summary>
		[DefaultValue(0)]
		public int MaxLeaderboardItemsPerRequest = 0;
		
		/// <summary>
		/// CCS support email address.
		/// </summary>
		[DefaultValue("")]
		public string CCSEmailAddress = string.Empty;
		
		///	<summary>
		///	The maximum number of recent lines of log output recorded locally.
		///	</summary>
		[DefaultValue(20)]
		public int LogstashHistoryLength = 20;
		
		///	<summary>
		///	The maximum random millisecond offset to add to event start times across the entire user base.
		///	</summary>
		[DefaultValue(300000)]
		public int EventStartRandomOffset = 300000;
		
		///	<summary>
		///	The devices that they game is known not to work on.
		///	</summary>
		public string[] UnsupportedDeviceModels = new string[0];
		
		/// <summary>
		/// A list of numeric error codes to ignore when reporting to crashlytics.
		/// </summary>
		public int[] ignoredErrorCodes = new int[0];

		/// <summary>
		/// A list of stack trace frames to ignore when reporting to crashlytics.
		/// </summary>
		public StackTraceFrameMatcher[] ignoredStackTraceMatches = new StackTraceFrameMatcher[0];
		
		/// <summary>
		/// A list of string values the must contain specific substrings to
		/// be ignored when reporting to crashlytics.
		/// 
		/// Example:
		/// 
		/// [
		///    ["failed to open ", "No such file or directory"],
		///    ["could not read data from ", "Unsupported file type"]
		/// ]
		/// 
		/// </summary>
		public StringMatcher[] ignoredMessageMatches = new StringMatcher[0];

		/// <summary>
		/// Number of Event Notifications that should be scheduled ahead in time when you play
		/// </summary>
		[DefaultValue(3)]
		public int numFutureEventNotificationsToSchedule = 3;
		
		/// <summary>
		/// Number of holiday Event Notifications that should be scheduled ahead in time when you play
		/// </summary>
		[DefaultValue(3)]
		public int numFutureHolidayNotificationsToSchedule = 3;
		
		/// <summary>
		/// Many events restart every single weekly, but during holiday they live for 2-10 days. This time to live tells the game, how
		/// long on weekdays we can cache the restult
		/// </summary>
		public EnvironmentDuration[] holidayLeaderboardTimeToLive = new EnvironmentDuration[0];
		
		public SystemConfig(RakshaRoot root) : base(root) { }
		public SystemConfig() { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.MaxRewardsToFetch = _input.ReadInt();
				break;
			case 2:
				this.ClaimedRewardTTLSeconds = _input.ReadInt();
				break;
			case 3:
				this.MaxLeaderboardItemsPerRequest = _input.ReadInt();
				break;
			case 4:
				this.CCSEmailAddress = _input.ReadString();
				break;
			case 5:
				this.LogstashHistoryLength = _input.ReadInt();
				break;
			case 6:
				this.EventStartRandomOffset = _input.ReadInt();
				break;
			case 7:
				this.UnsupportedDeviceModels = _input.ReadStrings();
				break;
			case 8:
				this.ignoredErrorCodes = _input.ReadInts();
				break;
			case 9:
				this.ignoredStackTraceMatches = (StackTraceFrameMatcher[])_input.ReadObjects(typeof(StackTraceFrameMatcher));
				break;
			case 10:
				this.ignoredMessageMatches = (StringMatcher[])_input.ReadObjects(typeof(StringMatcher));
				break;
			case 16:
				this.numFutureEventNotificationsToSchedule = _input.ReadIntZ();
				break;
			case 17:
				this.numFutureHolidayNotificationsToSchedule = _input.ReadIntZ();
				break;
			case 18:
				this.holidayLeaderboardTimeToLive = (EnvironmentDuration[])_input.ReadObjects(typeof(EnvironmentDuration));
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, this.MaxRewardsToFetch);
			_output.Write(2, this.ClaimedRewardTTLSeconds);
			_output.Write(3, this.MaxLeaderboardItemsPerRequest);
			if(!string.IsNullOrEmpty(this.CCSEmailAddress)) {
				_output.Write(4, this.CCSEmailAddress);
			}
			_output.Write(5, this.LogstashHistoryLength);
			_output.Write(6, this.EventStartRandomOffset);
			_output.Write(7, this.UnsupportedDeviceModels);
			_output.Write(8, this.ignoredErrorCodes);
			if(this.ignoredStackTraceMatches != null) {
				_output.Write(9, this.ignoredStackTraceMatches);
			}
			if(this.ignoredMessageMatches != null) {
				_output.Write(10, this.ignoredMessageMatches);
			}
			_output.WriteZ(16, this.numFutureEventNotificationsToSchedule);
			_output.WriteZ(17, this.numFutureHolidayNotificationsToSchedule);
			if(this.holidayLeaderboardTimeToLive != null) {
				_output.Write(18, this.holidayLeaderboardTimeToLive);
			}
		}
	}
}
