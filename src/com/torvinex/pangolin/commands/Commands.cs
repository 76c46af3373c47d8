/*
 * Defines field-numbered messages that are read one field at a time through ReadKey and written
 * through Write with the raksha ProtoInput and ProtoOutput, skipping any field number a type does
 * not handle. BaseCommsPersistence holds shared fields 1 to 5 and roots a small hierarchy. Each
 * Persisted subclass writes those base fields at the top level, then writes its own fields inside
 * one nested message under its own tag, 8 to 13. ReadAndCreate scans a message for that tag to
 * choose the concrete class, rewinds, and reads the whole message into the new object. The other
 * classes are flat request, response and header messages that share no state.
 */
using raksha;
using System;
using System.ComponentModel;

using Number = System.Int64;

namespace com.torvinex.pangolin.commands
{
	/// <summary>
	/// Shared header for persisted client actions. ReadAndCreate returns an instance of this exact
	/// class only when none of the tags 8 to 13 appears in the message.
	/// </summary>
	public class BaseCommsPersistence : RakshaItem, DerivedRakshaItem
	{
		[DefaultValue(0L)] public Number id = 0L;
		[DefaultValue(null)] public com.torvinex.pangolin.model.AnalyticsDataTO analyticsData;
		[DefaultValue(0L)] public Number clientUtcTimeMs = 0L;
		[DefaultValue("")] public string gameConfigVersion = string.Empty;
		[DefaultValue("")] public string langConfigVersion = string.Empty;
		public BaseCommsPersistence(RakshaRoot root) : base(root) { }
		public BaseCommsPersistence() : base() { }
		/// <summary>
		/// Keys 1 to 5 fill the shared fields. Keys 8 to 13 hold a subclass's nested payload. They
		/// reach this switch only when the object's own override doesn't claim them, and they are
		/// consumed through ReadObject(this) so the stream stays aligned. Any other key is skipped.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { id = _input.ReadLongZ(); break; }
			case 2: { gameConfigVersion = _input.ReadString(); break; }
			case 3: { langConfigVersion = _input.ReadString(); break; }
			case 4: { analyticsData = (com.torvinex.pangolin.model.AnalyticsDataTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.AnalyticsDataTO)); break; }
			case 5: { clientUtcTimeMs = _input.ReadLongZ(); break; }
			case 8: { _input.ReadObject(this); break; }
			case 9: { _input.ReadObject(this); break; }
			case 10: { _input.ReadObject(this); break; }
			case 11: { _input.ReadObject(this); break; }
			case 12: { _input.ReadObject(this); break; }
			case 13: { _input.ReadObject(this); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		/// <summary>
		/// Chooses the concrete type with two passes over the same bytes. For example, in a message
		/// with fields 1, 2, 5 and 9, the first pass reads and skips 1, 2 and 5, then creates a
		/// PersistedConsumeRewards on seeing 9. The stream is then rewound and read in full into
		/// that object, so the fields skipped during the scan are still applied.
		/// </summary>
		public static new BaseCommsPersistence ReadAndCreate(ProtoInput _input)
		{
			ProtoInput.CheckpointItem marker = _input.StartCheckPoint();
			BaseCommsPersistence result = null;
			// The loop ends at the first subtype tag, so any later tag 8 to 13 has no effect on
			// the choice.
			while (result == null)
			{
				int key = _input.ReadFieldHeader();
				// A header of 0 ends the message. If no subtype tag was seen, result is still null
				// here and the base class is used instead.
				if (key == 0) break;
				switch (key)
				{
				case 8: { result = new PersistedUpdateProfileAudit(); break; }
				case 9: { result = new PersistedConsumeRewards(); break; }
				case 10: { result = new PersistedUpdateLeagueRoom(); break; }
				case 11: { result = new PersistedCompleteRestoreAudit(); break; }
				case 12: { result = new PersistedStartEventMission(); break; }
				case 13: { result = new PersistedCompleteEventMission(); break; }
				
				// Skipping moves past the value of any field that doesn't select a type, including
				// nested objects, so the next header read lands on a field boundary.
				default: { _input.Skip(); break; }
				}
			}
			if (result == null) result = new BaseCommsPersistence(_input.Root);
			// The rewind is required because the scan has already consumed every field up to the
			// tag, and ReadObject has to start from the beginning of the message.
			_input.RestoreCheckpoint(marker);
			_input.ReadObject(result);
			return result;
		}
		/// <summary>
		/// Writes only the shared fields; each subclass calls this first and then appends its
		/// nested payload. id and clientUtcTimeMs are written even when they are zero. Empty
		/// strings and a null analyticsData are left out, and on reading, those fields keep their
		/// initial empty or null values.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			// WriteZ here is paired with ReadLongZ in ReadKey. Changing one without the other
			// would misread the value.
			_output.WriteZ(1, id);
			if (!string.IsNullOrEmpty(gameConfigVersion)) _output.Write(2, gameConfigVersion);
			if (!string.IsNullOrEmpty(langConfigVersion)) _output.Write(3, langConfigVersion);
			if (analyticsData != null) _output.Write(4, analyticsData, true);
			_output.WriteZ(5, clientUtcTimeMs);
		}
	}
	
	/// <summary>
	/// Stores a reward consumption. rewards and backupProfile are written inside the nested message
	/// under tag 9, and the presence of tag 9 is also what makes ReadAndCreate choose this class.
	/// </summary>
	public class PersistedConsumeRewards : BaseCommsPersistence
	{
		
		
		public com.torvinex.pangolin.config.Reward[] rewards = new com.torvinex.pangolin.config.Reward[0];
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO backupProfile;
		
		/// <summary>
		/// Switches ReadKey and Write between the outer layer (the shared fields plus the tag-9
		/// wrapper) and the inner layer (this class's own fields). The flag is on only while the
		/// nested ReadObject or Write call runs, so a single instance must not be read or written
		/// by two callers at the same time.
		/// </summary>
		private bool _rwself = false;
		public PersistedConsumeRewards(RakshaRoot root) : base(root) { }
		public PersistedConsumeRewards() : base() { }
		/// <summary>
		/// In the outer layer, key 9 opens the nested message and reads it back into this same
		/// object with the flag on, so the inner keys 2 and 3 reach the first branch. Every other
		/// outer key is handed to the base. In the inner layer, unhandled keys are skipped.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				// The elements are created through Reward.ReadAndCreate, which is passed as the
				// element factory, instead of from a fixed element type.
				case 2: { rewards = (com.torvinex.pangolin.config.Reward[]) _input.ReadObjects(typeof(com.torvinex.pangolin.config.Reward), com.torvinex.pangolin.config.Reward.ReadAndCreate); break; }
				case 3: { backupProfile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
				
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 9)
			{
				_rwself = true;
				_input.ReadObject(this);
				// The flag must be turned off again after the nested read, so that later outer
				// keys go back to the base.
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		/// <summary>
		/// With the flag off, this writes the base fields and then writes this same object as field
		/// 9. That nested call re-enters Write with the flag on and takes the else branch. The
		/// resulting layout is, for example, 1, 5, then 9 { 2: rewards, 3: backupProfile }.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(9, this, true);
				_rwself = false;
			}
			else
			{
				// Only null is checked here, so an empty array is still passed to Write.
				if (rewards != null)_output.Write(2, rewards);
				if (backupProfile != null) _output.Write(3, backupProfile, true);
			}
		}
	}
	/// <summary>
	/// Uses the same two-layer layout as PersistedConsumeRewards, but under tag 8. Its one field of
	/// its own, profile, is key 1 of the nested message. This does not clash with the base's key 1,
	/// because it sits inside the tag-8 message.
	/// </summary>
	public class PersistedUpdateProfileAudit : BaseCommsPersistence
	{
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO profile;
		
		private bool _rwself = false;
		public PersistedUpdateProfileAudit(RakshaRoot root) : base(root) { }
		public PersistedUpdateProfileAudit() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				case 1: { profile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
				
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 8)
			{
				_rwself = true;
				// Reading this same object again with the flag set sends the nested keys to the
				// inner switch above.
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				// The nested call writes profile under key 1 inside the tag-8 message. If profile
				// is null, an empty message is still written under tag 8, which keeps the subtype
				// recoverable.
				_output.Write(8, this, true);
				_rwself = false;
			}
			else
			{
				if (profile != null) _output.Write(1, profile, true);
			}
		}
	}
	/// <summary>
	/// Two-layer layout under tag 10. wantedTier, beingPromoted and profile are keys 1, 2 and 3 of
	/// the nested message.
	/// </summary>
	public class PersistedUpdateLeagueRoom : BaseCommsPersistence
	{
		[DefaultValue(false)] public bool beingPromoted = false;
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO profile;
		[DefaultValue("")] public string wantedTier = string.Empty;
		
		private bool _rwself = false;
		public PersistedUpdateLeagueRoom(RakshaRoot root) : base(root) { }
		public PersistedUpdateLeagueRoom() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				case 1: { wantedTier = _input.ReadString(); break; }
				case 2: { beingPromoted = _input.ReadBool(); break; }
				case 3: { profile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
				
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 10)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(10, this, true);
				_rwself = false;
			}
			else
			{
				if (!string.IsNullOrEmpty(wantedTier)) _output.Write(1, wantedTier);
				// beingPromoted is always written, even when false. The string field is left out
				// when empty, and the profile when null.
				_output.Write(2, beingPromoted);
				if (profile != null) _output.Write(3, profile, true);
			}
		}
	}
	/// <summary>
	/// Two-layer layout under tag 12, carrying only the two identifiers.
	/// </summary>
	public class PersistedStartEventMission : BaseCommsPersistence
	{
		
		[DefaultValue("")] public string eventId = string.Empty;
		[DefaultValue("")] public string missionId = string.Empty;
		
		private bool _rwself = false;
		public PersistedStartEventMission(RakshaRoot root) : base(root) { }
		public PersistedStartEventMission() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				case 1: { eventId = _input.ReadString(); break; }
				case 2: { missionId = _input.ReadString(); break; }
				
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 12)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(12, this, true);
				_rwself = false;
			}
			else
			{
				// Empty identifiers are left out. On reading, a missing key leaves the field at
				// its empty-string initial value, so empty values survive a round trip.
				if (!string.IsNullOrEmpty(eventId)) _output.Write(1, eventId);
				if (!string.IsNullOrEmpty(missionId)) _output.Write(2, missionId);
			}
		}
	}
	/// <summary>
	/// Two-layer layout under tag 13. eventId and missionId are keys 1 and 2, and userProfile is
	/// key 3 of the nested message.
	/// </summary>
	public class PersistedCompleteEventMission : BaseCommsPersistence
	{
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO userProfile;
		[DefaultValue("")] public string eventId = string.Empty;
		[DefaultValue("")] public string missionId = string.Empty;
		
		private bool _rwself = false;
		public PersistedCompleteEventMission(RakshaRoot root) : base(root) { }
		public PersistedCompleteEventMission() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				case 1: { eventId = _input.ReadString(); break; }
				case 2: { missionId = _input.ReadString(); break; }
				case 3: { userProfile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
				
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 13)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				// Like the other subclasses, the flag is set around this nested write so the
				// re-entered Write emits only eventId, missionId and userProfile.
				_output.Write(13, this, true);
				_rwself = false;
			}
			else
			{
				if (!string.IsNullOrEmpty(eventId)) _output.Write(1, eventId);
				if (!string.IsNullOrEmpty(missionId)) _output.Write(2, missionId);
				if (userProfile != null) _output.Write(3, userProfile, true);
			}
		}
	}
	/// <summary>
	/// Has no fields of its own. Write still emits an empty nested message under tag 11, and that
	/// tag alone lets ReadAndCreate rebuild this class instead of the base.
	/// </summary>
	public class PersistedCompleteRestoreAudit : BaseCommsPersistence
	{
		
		
		private bool _rwself = false;
		public PersistedCompleteRestoreAudit(RakshaRoot root) : base(root) { }
		public PersistedCompleteRestoreAudit() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself)
			{
				switch (_key)
				{
				
				// The inner message has no known keys, so anything found inside tag 11 is skipped.
				default: { _input.Skip(); break; }
				}
			}
			else if (_key == 11)
			{
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			}
			else
			{
				base.ReadKey(_key, _input);
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!_rwself)
			{
				base.Write(_output);
				_rwself = true;
				_output.Write(11, this, true);
				_rwself = false;
			}
			else
			{
			
			}
		}
	}
	
	/// <summary>
	/// Flat message with scalar strings and three arrays. Empty strings and null arrays are left
	/// out when writing.
	/// </summary>
	public class BasicPlayerInfo : ProtoItem
	{
		[DefaultValue("")] public string serverPlayerId = string.Empty;
		[DefaultValue("")] public string name = string.Empty;
		public com.torvinex.pangolin.config.Resource[] resources = new com.torvinex.pangolin.config.Resource[0];
		[DefaultValue("")] public string profileImage = string.Empty;
		public com.torvinex.pangolin.model.StatEntryTO[] stats = new com.torvinex.pangolin.model.StatEntryTO[0];
		public com.torvinex.pangolin.model.AccountMigrationRecord[] migrations = new com.torvinex.pangolin.model.AccountMigrationRecord[0];
		public BasicPlayerInfo(RakshaRoot root) : base(root) { }
		public BasicPlayerInfo() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { serverPlayerId = _input.ReadString(); break; }
			case 2: { name = _input.ReadString(); break; }
			// These arrays are read by element type, without a factory, unlike the Reward arrays
			// in this document.
			case 3: { resources = (com.torvinex.pangolin.config.Resource[]) _input.ReadObjects(typeof(com.torvinex.pangolin.config.Resource)); break; }
			case 4: { profileImage = _input.ReadString(); break; }
			case 5: { stats = (com.torvinex.pangolin.model.StatEntryTO[]) _input.ReadObjects(typeof(com.torvinex.pangolin.model.StatEntryTO)); break; }
			case 6: { migrations = (com.torvinex.pangolin.model.AccountMigrationRecord[]) _input.ReadObjects(typeof(com.torvinex.pangolin.model.AccountMigrationRecord)); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(serverPlayerId)) _output.Write(1, serverPlayerId);
			if (!string.IsNullOrEmpty(name)) _output.Write(2, name);
			if (resources != null)_output.Write(3, resources);
			if (!string.IsNullOrEmpty(profileImage)) _output.Write(4, profileImage);
			if (stats != null)_output.Write(5, stats);
			if (migrations != null)_output.Write(6, migrations);
		}
	}
	/// <summary>
	/// Flat header with two version strings and a client timestamp.
	/// </summary>
	public class BatchRequestHeader : ProtoItem
	{
		[DefaultValue("")] public string gameContentVersion = string.Empty;
		[DefaultValue("")] public string langContentVersion = string.Empty;
		[DefaultValue(0L)] public Number clientUtcTimeMs = 0L;
		public BatchRequestHeader(RakshaRoot root) : base(root) { }
		public BatchRequestHeader() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { gameContentVersion = _input.ReadString(); break; }
			case 2: { langContentVersion = _input.ReadString(); break; }
			case 3: { clientUtcTimeMs = _input.ReadLongZ(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(gameContentVersion)) _output.Write(1, gameContentVersion);
			if (!string.IsNullOrEmpty(langContentVersion)) _output.Write(2, langContentVersion);
			// The timestamp is always written, using the same Z variant and ReadLongZ pairing as
			// BaseCommsPersistence.clientUtcTimeMs.
			_output.WriteZ(3, clientUtcTimeMs);
		}
	}
	/// <summary>
	/// Single-field message. Any key other than 1 is skipped, and an empty ticket is not written.
	/// </summary>
	public class BatchResponseHeader : ProtoItem
	{
		[DefaultValue("")] public string authenticationTicket = string.Empty;
		public BatchResponseHeader(RakshaRoot root) : base(root) { }
		public BatchResponseHeader() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_key != 1) { _input.Skip(); return; }
			authenticationTicket = _input.ReadString();
		}
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(authenticationTicket)) _output.Write(1, authenticationTicket);
		}
	}
	/// <summary>
	/// leaderboardGroupId is always written, even when empty, while a null userProfile and a null
	/// rewards array are left out. The field numbers follow 1, 2, 3 as listed in ReadKey, not the
	/// order the fields are declared in.
	/// </summary>
	public class ClaimHolidayRewardReq : ProtoItem
	{
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO userProfile;
		public string leaderboardGroupId = string.Empty;
		public com.torvinex.pangolin.config.RewardTemplate[] rewards = new com.torvinex.pangolin.config.RewardTemplate[0];
		public ClaimHolidayRewardReq(RakshaRoot root) : base(root) { }
		public ClaimHolidayRewardReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { leaderboardGroupId = _input.ReadString(); break; }
			case 2: { rewards = (com.torvinex.pangolin.config.RewardTemplate[]) _input.ReadObjects(typeof(com.torvinex.pangolin.config.RewardTemplate)); break; }
			case 3: { userProfile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, leaderboardGroupId);
			if (rewards != null)_output.Write(2, rewards);
			if (userProfile != null) _output.Write(3, userProfile, true);
		}
	}

	
	/// <summary>
	/// The enum is carried as a uint and is always written. If field 1 is missing when reading,
	/// result keeps the enum's zero value.
	/// </summary>
	public class ClaimHolidayRewardResp : ProtoItem
	{
		public ClaimHolidayRewardResult result;
		public ClaimHolidayRewardResp(RakshaRoot root) : base(root) { }
		public ClaimHolidayRewardResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_key != 1) { _input.Skip(); return; }
			result = (ClaimHolidayRewardResult) _input.ReadUint();
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint) result);
		}
	}
	/// <summary>
	/// Both identifiers are always written, even when empty. userProfile is left out when null.
	/// </summary>
	public class CompleteEventMissionReq : ProtoItem
	{
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO userProfile;
		public string eventId = string.Empty;
		public string missionId = string.Empty;
		public CompleteEventMissionReq(RakshaRoot root) : base(root) { }
		public CompleteEventMissionReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { eventId = _input.ReadString(); break; }
			case 2: { missionId = _input.ReadString(); break; }
			case 3: { userProfile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, eventId);
			_output.Write(2, missionId);
			if (userProfile != null) _output.Write(3, userProfile, true);
		}
	}
	/// <summary>
	/// Has no fields. ReadKey skips every key, and Write emits nothing.
	/// </summary>
	public class CompleteEventMissionResp : ProtoItem
	{
		
		
		public CompleteEventMissionResp(RakshaRoot root) : base(root) { }
		public CompleteEventMissionResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
		
		}
	}
	/// <summary>
	/// Has no fields. Any content found is skipped on reading, and nothing is written.
	/// </summary>
	public class CompleteRestoreAudit : ProtoItem
	{
		
		
		public CompleteRestoreAudit(RakshaRoot root) : base(root) { }
		public CompleteRestoreAudit() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
		
		}
	}

	
	/// <summary>
	/// Every field is written on each call, including empty strings. storeType is cast to uint on
	/// writing and cast back on reading.
	/// </summary>
	public class ConsumePurchaseReq : ProtoItem
	{
		public com.torvinex.pangolin.model.StoreType storeType;
		public string receiptJson = string.Empty;
		public string localPrice = string.Empty;
		public string currencyCode = string.Empty;
		public string storeLocale = string.Empty;
		public ConsumePurchaseReq(RakshaRoot root) : base(root) { }
		public ConsumePurchaseReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { storeType = (com.torvinex.pangolin.model.StoreType) _input.ReadUint(); break; }
			case 2: { receiptJson = _input.ReadString(); break; }
			case 3: { localPrice = _input.ReadString(); break; }
			case 4: { currencyCode = _input.ReadString(); break; }
			case 5: { storeLocale = _input.ReadString(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint) storeType);
			_output.Write(2, receiptJson);
			_output.Write(3, localPrice);
			_output.Write(4, currencyCode);
			_output.Write(5, storeLocale);
		}
	}

	
	/// <summary>
	/// Holds parallel result lists. The purchase results are read by element type, and the rewards
	/// through Reward.ReadAndCreate.
	/// </summary>
	public class ConsumePurchaseResp : ProtoItem
	{
		
		public ConsumePurchaseResult[] consumedPurchaseResults = new ConsumePurchaseResult[0];
		
		public com.torvinex.pangolin.config.Reward[] rewards = new com.torvinex.pangolin.config.Reward[0];
		public ConsumePurchaseResp(RakshaRoot root) : base(root) { }
		public ConsumePurchaseResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { consumedPurchaseResults = (ConsumePurchaseResult[]) _input.ReadObjects(typeof(ConsumePurchaseResult)); break; }
			case 2: { rewards = (com.torvinex.pangolin.config.Reward[]) _input.ReadObjects(typeof(com.torvinex.pangolin.config.Reward), com.torvinex.pangolin.config.Reward.ReadAndCreate); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (consumedPurchaseResults != null)_output.Write(1, consumedPurchaseResults);
			if (rewards != null)_output.Write(2, rewards);
		}
	}

	
	/// <summary>
	/// result, retry and bug are always written. The four identifiers are written only when they
	/// are non-empty.
	/// </summary>
	public class ConsumePurchaseResult : ProtoItem
	{
		public PurchaseResult result;
		public bool retry = false;
		public bool bug = false;
		[DefaultValue("")] public string transactionId = string.Empty;
		[DefaultValue("")] public string skuId = string.Empty;
		[DefaultValue("")] public string inAppPurchaseChestId = string.Empty;
		[DefaultValue("")] public string shopItemId = string.Empty;
		public ConsumePurchaseResult(RakshaRoot root) : base(root) { }
		public ConsumePurchaseResult() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { result = (PurchaseResult) _input.ReadUint(); break; }
			case 2: { retry = _input.ReadBool(); break; }
			case 3: { bug = _input.ReadBool(); break; }
			case 4: { transactionId = _input.ReadString(); break; }
			case 5: { skuId = _input.ReadString(); break; }
			case 6: { inAppPurchaseChestId = _input.ReadString(); break; }
			case 7: { shopItemId = _input.ReadString(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint) result);
			_output.Write(2, retry);
			_output.Write(3, bug);
			if (!string.IsNullOrEmpty(transactionId)) _output.Write(4, transactionId);
			if (!string.IsNullOrEmpty(skuId)) _output.Write(5, skuId);
			if (!string.IsNullOrEmpty(inAppPurchaseChestId)) _output.Write(6, inAppPurchaseChestId);
			if (!string.IsNullOrEmpty(shopItemId)) _output.Write(7, shopItemId);
		}
	}

	
	/// <summary>
	/// result is written only when it is not Unknown. Because the field starts as Unknown, a
	/// missing key 2 reads back as Unknown, so an Unknown value survives a round trip without
	/// taking any space. Note that rewardId is key 1 and result is key 2, the reverse of their
	/// declaration order.
	/// </summary>
	public class ConsumeRewardResult : ProtoItem
	{
		[DefaultValue(ConsumeRewardResultStatus.Unknown)] public ConsumeRewardResultStatus result = ConsumeRewardResultStatus.Unknown;
		public string rewardId = string.Empty;
		public ConsumeRewardResult(RakshaRoot root) : base(root) { }
		public ConsumeRewardResult() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { rewardId = _input.ReadString(); break; }
			case 2: { result = (ConsumeRewardResultStatus) _input.ReadUint(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, rewardId);
			if (result != ConsumeRewardResultStatus.Unknown) _output.Write(2, (uint) result);
		}
	}

	
	/// <summary>
	/// rewardIds is always passed to Write, even when it is empty. userProfile is written only when
	/// it is non-null.
	/// </summary>
	public class ConsumeRewardsReq : ProtoItem
	{
		[DefaultValue(null)] public com.torvinex.pangolin.model.UserProfileTO userProfile;
		public string[] rewardIds = new string[0];
		public ConsumeRewardsReq(RakshaRoot root) : base(root) { }
		public ConsumeRewardsReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { rewardIds = _input.ReadStrings(); break; }
			case 2: { userProfile = (com.torvinex.pangolin.model.UserProfileTO) _input.ReadObject(typeof(com.torvinex.pangolin.model.UserProfileTO)); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, rewardIds);
			if (userProfile != null) _output.Write(2, userProfile, true);
		}
	}

	
	
	/// <summary>
	/// Single-field message. Any key other than 1 is skipped, and the array is left out only when
	/// it is null.
	/// </summary>
	public class ConsumeRewardsResp : ProtoItem
	{
		public ConsumeRewardResult[] results = new ConsumeRewardResult[0];
		public ConsumeRewardsResp(RakshaRoot root) : base(root) { }
		public ConsumeRewardsResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_key != 1) { _input.Skip(); return; }
			results = (ConsumeRewardResult[]) _input.ReadObjects(typeof(ConsumeRewardResult));
		}
		public override void Write(ProtoOutput _output)
		{
			if (results != null) _output.Write(1, results);
		}
	}

	
	public class EmptyResp : ProtoItem
	{
		
		public EmptyResp(RakshaRoot root) : base(root) { }
		public EmptyResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
		
		}
	}
	/// <summary>
	/// Single-field request. The group id is always written, and any key other than 1 is skipped on
	/// reading.
	/// </summary>
	public class GetFinalHolidayLeaderboardPositionReq : ProtoItem
	{
		public string leaderboardGroupId = string.Empty;
		public GetFinalHolidayLeaderboardPositionReq(RakshaRoot root) : base(root) { }
		public GetFinalHolidayLeaderboardPositionReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_key != 1) { _input.Skip(); return; }
			leaderboardGroupId = _input.ReadString();
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, leaderboardGroupId);
		}
	}
	/// <summary>
	/// All three fields are always written. finalScore uses the plain Write and ReadLong pair
	/// rather than the Z variant used for the timestamps.
	/// </summary>
	public class GetFinalHolidayLeaderboardPositionResp : ProtoItem
	{
		public FinalHolidayLeaderboardPositionResult result;
		[DefaultValue(0L)] public Number finalScore = 0L;
		[DefaultValue(0)] public int finalPosition = 0;
		public GetFinalHolidayLeaderboardPositionResp(RakshaRoot root) : base(root) { }
		public GetFinalHolidayLeaderboardPositionResp() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { result = (FinalHolidayLeaderboardPositionResult) _input.ReadUint(); break; }
			case 2: { finalScore = _input.ReadLong(); break; }
			case 3: { finalPosition = _input.ReadInt(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, (uint) result);
			_output.Write(2, finalScore);
			_output.Write(3, finalPosition);
		}
	}
	/// <summary>
	/// includePlayerInfo starts as true and is always written, so a message without key 3 reads
	/// back as true. pageToken is left out when empty.
	/// </summary>
	public class GetHolidayLeaderboardReq : ProtoItem
	{
		public string leaderboardGroupId = string.Empty;
		[DefaultValue("")] public string pageToken = string.Empty;
		public bool includePlayerInfo = true;
		public GetHolidayLeaderboardReq(RakshaRoot root) : base(root) { }
		public GetHolidayLeaderboardReq() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1: { leaderboardGroupId = _input.ReadString(); break; }
			case 2: { pageToken = _input.ReadString(); break; }
			case 3: { includePlayerInfo = _input.ReadBool(); break; }
			
			default: { _input.Skip(); break; }
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, leaderboardGroupId);
			if (!string.IsNullOrEmpty(pageToken)) _output.Write(2, pageToken);
			_output.Write(3, includePlayerInfo);
		}
	}
}
