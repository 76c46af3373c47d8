/*
 * Holds a user's holiday state: two ids, a leaderboard window, a claimed flag, the last tutorial
 * shown and an array of UpgradeItem entries. The window is stored as two counts of milliseconds
 * from RakshaConstants.Epoch. The two DateTime properties are views over those longs rather than
 * separate storage, so only the longs travel in the stream.
 */
using System;
using System.ComponentModel;
using raksha;




using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class UserHolidayModel : ProtoItem
	{
	
		public string holidayId = string.Empty;	
		public string leaderboardGroupId = string.Empty;	
		public long leaderboardStartTimeMsecs;	
		public long leaderboardEndTimeMsecs;	
		public bool rewardClaimed;	
		[DefaultValue(HolidayModelTutorial.None)]
		public HolidayModelTutorial lastTutorialShown;	
		/// <summary>
		/// Starts as an empty array rather than null. ReadKey replaces it with whatever ReadObjects
		/// returns for key 8.
		/// </summary>
		public UpgradeItem[] vehicleUpgrades = new UpgradeItem[0];	
		
		public UserHolidayModel(RakshaRoot root) : base(root) {}
		public UserHolidayModel() : base() {}
		/// <summary>
		/// The getter returns Epoch plus the stored milliseconds. The setter stores the difference
		/// cast to long, which cuts any fraction toward zero: 2.7 ms after Epoch stores 2, and 2.7
		/// ms before it stores -2.
		/// </summary>
		public System.DateTime leaderboardStartTime { 
			get { 
				return RakshaConstants.Epoch.AddMilliseconds(leaderboardStartTimeMsecs); 
			} 
			set { 
				leaderboardStartTimeMsecs = (long) (value - RakshaConstants.Epoch).TotalMilliseconds; 
			} 
		}
		/// <summary>
		/// Uses the same conversion as leaderboardStartTime, applied to leaderboardEndTimeMsecs.
		/// </summary>
		public System.DateTime leaderboardEndTime { 
			get { 
				return RakshaConstants.Epoch.AddMilliseconds(leaderboardEndTimeMsecs); 
			} 
			set { 
				leaderboardEndTimeMsecs = (long) (value - RakshaConstants.Epoch).TotalMilliseconds; 
			} 
		}

		/// <summary>
		/// Key 6 has no case here and is skipped. Key 7 is cast from an unsigned int to
		/// HolidayModelTutorial without a range check.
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
					rewardClaimed = _input.ReadBool();
					break;
				
		        
				case 7:
					lastTutorialShown = (HolidayModelTutorial) (_input.ReadUint());
					break;
				

		        
				case 8:
					vehicleUpgrades = (UpgradeItem[]) (_input.ReadObjects(typeof(UpgradeItem)));
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// holidayId and leaderboardGroupId are written even when empty, unlike the id checks in
		/// the other records. Only lastTutorialShown (when None) and a null vehicleUpgrades array
		/// are left out.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, holidayId);
			_output.Write( 2, leaderboardGroupId);
			_output.Write( 3, leaderboardStartTimeMsecs);
		
			_output.Write( 4, leaderboardEndTimeMsecs);
		
			
			_output.Write( 5, rewardClaimed);
		if (lastTutorialShown != HolidayModelTutorial.None)
		{
			_output.Write( 7, (uint)lastTutorialShown);
		}
		
		if (vehicleUpgrades != null)
		{
			_output.Write( 8, vehicleUpgrades);
		}
		}
	}
}
