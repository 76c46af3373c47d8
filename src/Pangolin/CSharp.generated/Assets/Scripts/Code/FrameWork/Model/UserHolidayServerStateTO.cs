/*
 * Holds a holiday record whose keys 1 to 5 match the first five keys of UserHolidayModel. Keys 6
 * to 8 add a final position, a final score and a finalisation time. Three DateTime properties
 * convert the millisecond fields against RakshaConstants.Epoch, and only the longs are read and
 * written.
 */
using System;
using System.ComponentModel;
using raksha;










namespace com.torvinex.pangolin.model
{    
	public class UserHolidayServerStateTO : ProtoItem
	{
	
		public string holidayId = string.Empty;	
		public string leaderboardGroupId = string.Empty;	
		public long leaderboardStartTimeMsecs;	
		public long leaderboardEndTimeMsecs;	
		/// <summary>
		/// This field is named rewardsClaimed here but rewardClaimed in UserHolidayModel. Both are
		/// bools on key 5, and the name plays no part in the stream.
		/// </summary>
		public bool rewardsClaimed;	
		[DefaultValue(0)]
		public int finalPosition;	
		[DefaultValue(0L)]
		public long finalScore;	
		[DefaultValue(0L)]
		public long finalisedAtMsecs;	
		
		public UserHolidayServerStateTO(RakshaRoot root) : base(root) {}
		public UserHolidayServerStateTO() : base() {}
		/// <summary>
		/// Reads with Epoch.AddMilliseconds and writes with a long cast that truncates. A DateTime
		/// 500.9 ms after Epoch stores 500 and reads back as 500 ms after Epoch.
		/// </summary>
		public System.DateTime leaderboardStartTime { 
			get { 
				return RakshaConstants.Epoch.AddMilliseconds(leaderboardStartTimeMsecs); 
			} 
			set { 
				leaderboardStartTimeMsecs = (long) (value - RakshaConstants.Epoch).TotalMilliseconds; 
			} 
		}
		public System.DateTime leaderboardEndTime { 
			get { 
				return RakshaConstants.Epoch.AddMilliseconds(leaderboardEndTimeMsecs); 
			} 
			set { 
				leaderboardEndTimeMsecs = (long) (value - RakshaConstants.Epoch).TotalMilliseconds; 
			} 
		}
		/// <summary>
		/// Follows the same rule over finalisedAtMsecs. With the field at its initial zero, the
		/// getter returns Epoch itself.
		/// </summary>
		public System.DateTime finalisedAt { 
			get { 
				return RakshaConstants.Epoch.AddMilliseconds(finalisedAtMsecs); 
			} 
			set { 
				finalisedAtMsecs = (long) (value - RakshaConstants.Epoch).TotalMilliseconds; 
			} 
		}

		/// <summary>
		/// Keys 1 to 8 each have a case, and any other key goes to Skip.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					holidayId = _input.ReadString();
					break;
				
		        
				case 2:
					leaderboardGroupId = _input.ReadString();
					break;
				
		        
				case 3:
					leaderboardStartTimeMsecs = _input.ReadLong();
					break;
				

		        
				case 4:
					leaderboardEndTimeMsecs = _input.ReadLong();
					break;
				
				

		        
				case 5:
					rewardsClaimed = _input.ReadBool();
					break;
				

		        
				case 6:
					finalPosition = _input.ReadInt();
					break;
				

		        
				case 7:
					finalScore = _input.ReadLong();
					break;
				

		        
				case 8:
					finalisedAtMsecs = _input.ReadLong();
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// All eight fields are written unconditionally in key order, including empty strings and
		/// zero values.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, holidayId);
			_output.Write( 2, leaderboardGroupId);
			_output.Write( 3, leaderboardStartTimeMsecs);
		
			_output.Write( 4, leaderboardEndTimeMsecs);
		
			
			_output.Write( 5, rewardsClaimed);
		
			_output.Write( 6, finalPosition);
		
			_output.Write( 7, finalScore);
		
			_output.Write( 8, finalisedAtMsecs);
		
		}
	}
}
