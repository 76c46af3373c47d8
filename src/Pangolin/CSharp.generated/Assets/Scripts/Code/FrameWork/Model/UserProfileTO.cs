/*
 * Gathers a player's whole profile into one RakshaItem: ids, resources, vehicles, drones, stats,
 * missions, league data, shop and purchase records, skins, counters, vault and holiday state.
 * ReadKey fills it key by key, and Write puts it back in ascending key order. Nested records are
 * handed to their own types: arrays go through ReadObjects and a two-argument Write, and the three
 * single objects (Counters, Vault, holidayModel) go through ReadObject and a three-argument Write.
 * Every object array is null-checked before writing, while string, long and uint arrays and all
 * scalars are written without a check.
 */
using System;
using System.ComponentModel;
using raksha;



using com.torvinex.pangolin.config;

namespace com.torvinex.pangolin.model
{    
	public class UserProfileTO : RakshaItem
	{
	
		[DefaultValue(0)]
		public int Version;	
		[DefaultValue("")]
		public string LocalPlayerId = string.Empty;	

		/// <summary>
		/// Every array field starts empty rather than null. ReadKey replaces it outright with
		/// whatever the reader returns for its key.
		/// </summary>
		public Resource[] Resources = new Resource[0];	
		[DefaultValue("")]
		public string CurrentVehicleId = string.Empty;	

		public VehicleProfileTO[] Vehicles = new VehicleProfileTO[0];	

		public DroneProfileTO[] Drones = new DroneProfileTO[0];	

		public StatEntryTO[] Stats = new StatEntryTO[0];	
		[DefaultValue("")]
		public string Name = string.Empty;	
		[DefaultValue("")]
		public string ProfileImage = string.Empty;	

		public UpgradeItem[] ItemUpgrades = new UpgradeItem[0];	

		public MissionEntryTO[] Missions = new MissionEntryTO[0];	
		/// <summary>
		/// MissionRank has no initializer and a null DefaultValue, so a new profile starts with it
		/// null.
		/// </summary>
		[DefaultValue((string)null)]
		public string MissionRank;	
		[DefaultValue(0)]
		public int MaxKeys;	
		/// <summary>
		/// The initializer is what sets LeagueTier to 1 on a new instance; the DefaultValue
		/// attribute only records the same number.
		/// </summary>
		[DefaultValue(1)]
		public int LeagueTier = 1;	
		[DefaultValue(0)]
		public int LeaguePosition;	
		[DefaultValue(false)]
		public bool LeagueBossKilled;	

		public string[] CompletedTutorials = new string[0];	

		public string[] AvailableVehicles = new string[0];	

		public string[] CompletedMissions = new string[0];	

		public VideoEntryTO[] VideoEvents = new VideoEntryTO[0];	

		/// <summary>
		/// DayStats uses the same StatEntryTO type as Stats but its own key, 24 rather than 7, so
		/// the two lists stay apart in the stream.
		/// </summary>
		public StatEntryTO[] DayStats = new StatEntryTO[0];	
		[DefaultValue(0)]
		public int LastSaveSecs;	
		[DefaultValue(0)]
		public int VideoAdsCooldown;	
		[DefaultValue(false)]
		public bool IsBot;	
		[DefaultValue(0L)]
		public long RegistrationDateTs;	

		public ActiveBuffTO[] ActiveBuffs = new ActiveBuffTO[0];	
		[DefaultValue(0f)]
		public float KeyChargeProgress;	
		/// <summary>
		/// KeyChargeTsMs and JobChargeTsMs are the only long fields here paired with ReadLongZ and
		/// WriteZ. RegistrationDateTs, ShopCooldownStart, ShopNextOfferNotification and
		/// LastLoginTimes use the plain readers and writers.
		/// </summary>
		[DefaultValue(0L)]
		public long KeyChargeTsMs;	

		public string[] CompletedOnboardingFlows = new string[0];	
		[DefaultValue("")]
		public string ServerPlayerId = string.Empty;	

		public EventEntryTO[] Events = new EventEntryTO[0];	
		[DefaultValue(false)]
		public bool RequireNewName;	
		[DefaultValue(false)]
		public bool IsInMaintenanceMode;	
		[DefaultValue(0f)]
		public float JobChargeProgress;	
		[DefaultValue(0L)]
		public long JobChargeTsMs;	

		/// <summary>
		/// UnlockedSkinsOld and UnseenSkinsOld keep string ids on keys 43 and 48. UnlockedSkins and
		/// UnseenSkins keep uint ids on keys 63 and 64. Both pairs are read and written, and
		/// nothing here converts between them.
		/// </summary>
		public string[] UnlockedSkinsOld = new string[0];	
		[DefaultValue("")]
		public string CurrentVehicleTemplateId = string.Empty;	

		public ShopItemRecordTO[] ShopItemRecords = new ShopItemRecordTO[0];	
		[DefaultValue(0L)]
		public long ShopCooldownStart;	

		public string[] UnseenSkinsOld = new string[0];	

		public CurrentSubscription[] CurrentSubscriptions = new CurrentSubscription[0];	

		public string[] RedeemedDeepLinkRewards = new string[0];	
		/// <summary>
		/// Counters, Vault and holidayModel start null and stay null unless their key arrives.
		/// Write leaves each out while it is null.
		/// </summary>
		[DefaultValue((UserCounters)null)]
		public UserCounters Counters;	
		[DefaultValue("")]
		public string DeeplinkRef = string.Empty;	
		/// <summary>
		/// SendId is an unsigned 64-bit value, read with ReadUlong under key 53.
		/// </summary>
		[DefaultValue(0)]
		public ulong SendId;	
		[DefaultValue("")]
		public string SanitisedName = string.Empty;	
		[DefaultValue(0L)]
		public long ShopNextOfferNotification;	
		[DefaultValue(false)]
		public bool ShopNextOfferNotificationShown;	

		public PurchaseDayStat[] PurchaseDayStats = new PurchaseDayStat[0];	

		public long[] LastLoginTimes = new long[0];	

		public PurchaseRecord[] PurchaseRecords = new PurchaseRecord[0];	

		public string[] SelectedBoosts = new string[0];	
		[DefaultValue((UserVault)null)]
		public UserVault Vault;	

		public uint[] UnlockedBodies = new uint[0];	

		public uint[] UnlockedSkins = new uint[0];	

		public uint[] UnseenSkins = new uint[0];	

		public AccountMigrationRecord[] AccountMigrationRecords = new AccountMigrationRecord[0];	
		[DefaultValue((UserHolidayModel)null)]
		public UserHolidayModel holidayModel;	
		
		public UserProfileTO(RakshaRoot root) : base(root) {}
		public UserProfileTO() : base() {}

		/// <summary>
		/// Cases follow stream key numbers, not declaration order. Keys 5, 15, 19, 29, 33, 41, 42
		/// and 44 have no case and fall to Skip.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
		        
				case 1:
					LocalPlayerId = _input.ReadString();
					break;
				
		        
				case 2:
					// ReadObjects is given the element type, and its result is cast to the
					// matching array type. The same pattern repeats for every nested array below.
					Resources = (Resource[]) (_input.ReadObjects(typeof(Resource)));
					break;
				
		        
				case 3:
					CurrentVehicleId = _input.ReadString();
					break;
				
		        
				case 4:
					Vehicles = (VehicleProfileTO[]) (_input.ReadObjects(typeof(VehicleProfileTO)));
					break;
				
		        
				case 6:
					Drones = (DroneProfileTO[]) (_input.ReadObjects(typeof(DroneProfileTO)));
					break;
				
		        
				case 7:
					Stats = (StatEntryTO[]) (_input.ReadObjects(typeof(StatEntryTO)));
					break;
				
		        
				case 8:
					Name = _input.ReadString();
					break;
				
		        
				case 9:
					ProfileImage = _input.ReadString();
					break;
				
		        
				case 10:
					// Version comes from key 10 even though it is declared first in the class.
					Version = _input.ReadInt();
					break;
				

		        
				case 11:
					ItemUpgrades = (UpgradeItem[]) (_input.ReadObjects(typeof(UpgradeItem)));
					break;
				
		        
				case 12:
					Missions = (MissionEntryTO[]) (_input.ReadObjects(typeof(MissionEntryTO)));
					break;
				
		        
				case 13:
					MissionRank = _input.ReadString();
					break;
				
		        
				case 14:
					MaxKeys = _input.ReadInt();
					break;
				

		        
				case 16:
					LeagueTier = _input.ReadInt();
					break;
				

		        
				case 17:
					LeaguePosition = _input.ReadInt();
					break;
				

		        
				case 18:
					LeagueBossKilled = _input.ReadBool();
					break;
				
		        
				case 20:
					// ReadStrings yields a whole string array for the key, and the assignment
					// replaces the field rather than adding to it.
					CompletedTutorials = _input.ReadStrings();
					break;
				
		        
				case 21:
					AvailableVehicles = _input.ReadStrings();
					break;
				
		        
				case 22:
					CompletedMissions = _input.ReadStrings();
					break;
				
		        
				case 23:
					VideoEvents = (VideoEntryTO[]) (_input.ReadObjects(typeof(VideoEntryTO)));
					break;
				
		        
				case 24:
					DayStats = (StatEntryTO[]) (_input.ReadObjects(typeof(StatEntryTO)));
					break;
				

		        
				case 25:
					LastSaveSecs = _input.ReadInt();
					break;
				

		        
				case 26:
					VideoAdsCooldown = _input.ReadInt();
					break;
				

		        
				case 27:
					IsBot = _input.ReadBool();
					break;
				

		        
				case 28:
					RegistrationDateTs = _input.ReadLong();
					break;
				
		        
				case 30:
					ActiveBuffs = (ActiveBuffTO[]) (_input.ReadObjects(typeof(ActiveBuffTO)));
					break;
				

		        
				case 31:
					KeyChargeProgress = _input.ReadFloat();
					break;
				

		        
				case 32:
					// Uses the Z reader, matching WriteZ for key 32 in Write; a change on one side
					// needs the same change on the other. Key 39 follows the same pairing.
					KeyChargeTsMs = _input.ReadLongZ();
					break;
				
		        
				case 34:
					CompletedOnboardingFlows = _input.ReadStrings();
					break;
				
		        
				case 35:
					ServerPlayerId = _input.ReadString();
					break;
				
		        
				case 36:
					RequireNewName = _input.ReadBool();
					break;
				
		        
				case 37:
					IsInMaintenanceMode = _input.ReadBool();
					break;
				

		        
				case 38:
					JobChargeProgress = _input.ReadFloat();
					break;
				

		        
				case 39:
					JobChargeTsMs = _input.ReadLongZ();
					break;
				
		        
				case 40:
					Events = (EventEntryTO[]) (_input.ReadObjects(typeof(EventEntryTO)));
					break;
				

		        
				case 43:
					UnlockedSkinsOld = _input.ReadStrings();
					break;
				
		        
				case 45:
					CurrentVehicleTemplateId = _input.ReadString();
					break;
				
		        
				case 46:
					ShopItemRecords = (ShopItemRecordTO[]) (_input.ReadObjects(typeof(ShopItemRecordTO)));
					break;
				

		        
				case 47:
					ShopCooldownStart = _input.ReadLong();
					break;
				
		        
				case 48:
					UnseenSkinsOld = _input.ReadStrings();
					break;
				
		        
				case 49:
					CurrentSubscriptions = (CurrentSubscription[]) (_input.ReadObjects(typeof(CurrentSubscription)));
					break;
				
		        
				case 50:
					RedeemedDeepLinkRewards = _input.ReadStrings();
					break;
				
		        
				case 51:
					// The single nested objects use ReadObject rather than ReadObjects, and each
					// result is cast to its one type.
					Counters = (UserCounters) (_input.ReadObject(typeof(UserCounters)));
					break;
				
		        
				case 52:
					DeeplinkRef = _input.ReadString();
					break;
				

		        
				case 53:
					SendId = _input.ReadUlong();
					break;
				

		        
				case 54:
					SanitisedName = _input.ReadString();
					break;
				

		        
				case 55:
					ShopNextOfferNotification = _input.ReadLong();
					break;
				

		        
				case 56:
					ShopNextOfferNotificationShown = _input.ReadBool();
					break;
				
		        
				case 57:
					PurchaseDayStats = (PurchaseDayStat[]) (_input.ReadObjects(typeof(PurchaseDayStat)));
					break;
				
		        
				case 58:
					// ReadLongs here, and ReadUints for keys 62 to 64, yield whole arrays of plain
					// values rather than nested records.
					LastLoginTimes = _input.ReadLongs();
					break;
				
		        
				case 59:
					PurchaseRecords = (PurchaseRecord[]) (_input.ReadObjects(typeof(PurchaseRecord)));
					break;
				
		        
				case 60:
					SelectedBoosts = _input.ReadStrings();
					break;
				
		        
				case 61:
					Vault = (UserVault) (_input.ReadObject(typeof(UserVault)));
					break;
				
		        
				case 62:
					UnlockedBodies = _input.ReadUints();
					break;
				
		        
				case 63:
					UnlockedSkins = _input.ReadUints();
					break;
				
		        
				case 64:
					UnseenSkins = _input.ReadUints();
					break;
				

		        
				case 65:
					AccountMigrationRecords = (AccountMigrationRecord[]) (_input.ReadObjects(typeof(AccountMigrationRecord)));
					break;
				
		        
				case 66:
					holidayModel = (UserHolidayModel) (_input.ReadObject(typeof(UserHolidayModel)));
					break;
				
		
				
				default:
					_input.Skip(); 
					break;					
			}
		}
		
		/// <summary>
		/// Keys go out in ascending order from 1 to 66, the same order as the cases in ReadKey.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
		// An empty LocalPlayerId is not written. ReadKey assigns the field only on key 1, so a
		// profile read back without it keeps the string.Empty initializer.
		if (! string.IsNullOrEmpty(LocalPlayerId))
		{
			_output.Write( 1, LocalPlayerId);
		}
		
		if (Resources != null)
		{
			_output.Write( 2, Resources);
		}
		
		if (! string.IsNullOrEmpty(CurrentVehicleId))
		{
			_output.Write( 3, CurrentVehicleId);
		}
		
		if (Vehicles != null)
		{
			_output.Write( 4, Vehicles);
		}
		
		if (Drones != null)
		{
			_output.Write( 6, Drones);
		}
		
		if (Stats != null)
		{
			_output.Write( 7, Stats);
		}
		
		if (! string.IsNullOrEmpty(Name))
		{
			_output.Write( 8, Name);
		}
		
		if (! string.IsNullOrEmpty(ProfileImage))
		{
			_output.Write( 9, ProfileImage);
		}
			// Version is written on every call, so a version of zero still appears in the stream.
			_output.Write( 10, Version);
		
		if (ItemUpgrades != null)
		{
			_output.Write( 11, ItemUpgrades);
		}
		
		if (Missions != null)
		{
			_output.Write( 12, Missions);
		}
			// MissionRank goes out without the null or empty check that the other strings get.
			_output.Write( 13, MissionRank);
			_output.Write( 14, MaxKeys);
		
			_output.Write( 16, LeagueTier);
		
			_output.Write( 17, LeaguePosition);
		
			_output.Write( 18, LeagueBossKilled);
		
			// String arrays are written without a null check, while object arrays such as
			// VideoEvents below are guarded.
			_output.Write( 20, CompletedTutorials);
		
			_output.Write( 21, AvailableVehicles);
		
			_output.Write( 22, CompletedMissions);
		
		if (VideoEvents != null)
		{
			_output.Write( 23, VideoEvents);
		}
		
		if (DayStats != null)
		{
			_output.Write( 24, DayStats);
		}
		
			_output.Write( 25, LastSaveSecs);
		
			_output.Write( 26, VideoAdsCooldown);
		
			_output.Write( 27, IsBot);
		
			_output.Write( 28, RegistrationDateTs);
		
		if (ActiveBuffs != null)
		{
			_output.Write( 30, ActiveBuffs);
		}
		
			_output.Write( 31, KeyChargeProgress);
		
			// WriteZ here pairs with ReadLongZ for key 32, and the same holds for key 39 below.
			_output.WriteZ( 32, KeyChargeTsMs);
		
			_output.Write( 34, CompletedOnboardingFlows);
		if (! string.IsNullOrEmpty(ServerPlayerId))
		{
			_output.Write( 35, ServerPlayerId);
		}
		
			_output.Write( 36, RequireNewName);
		
			_output.Write( 37, IsInMaintenanceMode);
		
			_output.Write( 38, JobChargeProgress);
		
			_output.WriteZ( 39, JobChargeTsMs);
		
		if (Events != null)
		{
			_output.Write( 40, Events);
		}
		
			_output.Write( 43, UnlockedSkinsOld);
		if (! string.IsNullOrEmpty(CurrentVehicleTemplateId))
		{
			_output.Write( 45, CurrentVehicleTemplateId);
		}
		
		if (ShopItemRecords != null)
		{
			_output.Write( 46, ShopItemRecords);
		}
		
			_output.Write( 47, ShopCooldownStart);
		
			_output.Write( 48, UnseenSkinsOld);
		
		if (CurrentSubscriptions != null)
		{
			_output.Write( 49, CurrentSubscriptions);
		}
		
			_output.Write( 50, RedeemedDeepLinkRewards);
		
		// The three single nested objects are written through a three-argument overload with true
		// as its last argument, and only when not null. Arrays use the two-argument form.
		if(Counters != null)
		{
			_output.Write(51, Counters, true);
		}
			
		if (! string.IsNullOrEmpty(DeeplinkRef))
		{
			_output.Write( 52, DeeplinkRef);
		}
		
			// SendId is written unconditionally, so a zero still appears under key 53.
			_output.Write( 53, SendId);
		if (! string.IsNullOrEmpty(SanitisedName))
		{
			_output.Write( 54, SanitisedName);
		}
		
			_output.Write( 55, ShopNextOfferNotification);
		
			_output.Write( 56, ShopNextOfferNotificationShown);
		
		if (PurchaseDayStats != null)
		{
			_output.Write( 57, PurchaseDayStats);
		}
		
			// LastLoginTimes, like the uint arrays at keys 62 to 64, is written without a null
			// check.
			_output.Write( 58, LastLoginTimes);
		
		if (PurchaseRecords != null)
		{
			_output.Write( 59, PurchaseRecords);
		}
		
			_output.Write( 60, SelectedBoosts);
		
		if(Vault != null)
		{
			_output.Write(61, Vault, true);
		}
			
			_output.Write( 62, UnlockedBodies);
		
			_output.Write( 63, UnlockedSkins);
		
			_output.Write( 64, UnseenSkins);
		if (AccountMigrationRecords != null)
		{
			_output.Write( 65, AccountMigrationRecords);
		}
		
		if(holidayModel != null)
		{
			_output.Write(66, holidayModel, true);
		}
		}
	}
}
