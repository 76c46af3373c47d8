/*
 * Holds one scheduled local notification: an id, an event type, a signed offset, payload entries,
 * an absolute schedule time and an optional requirement. ReadKey and Write use keys 1 to 6, and a
 * key that Write omits leaves the field at an initializer equal to the omitted value.
 */
using System;
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LocalNotificationConfig : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue(LocalNotificationType.Unknown)]
		public LocalNotificationType eventType = LocalNotificationType.Unknown;

		[DefaultValue(0)]
		public int offset = 0;

		public LocalNotificationPayload[] payloads = new LocalNotificationPayload[0];

		[DefaultValue(0L)]
		public long scheduleTimeMsecs = 0;

		/// <summary>
		/// Converts scheduleTimeMsecs to and from a DateTime counted from RakshaConstants.Epoch;
		/// for example 1500 gives Epoch plus 1.5 seconds, and setting Epoch plus 2.7 ms stores 2
		/// because the long cast truncates.
		/// </summary>
		public DateTime scheduleTime
		{
			get { return RakshaConstants.Epoch.AddMilliseconds(scheduleTimeMsecs); }
			set { scheduleTimeMsecs = (long)(value - RakshaConstants.Epoch).TotalMilliseconds; }
		}

		[DefaultValue("")]
		public string requirement_id = string.Empty;

		private Requirement _requirement;

		[JsonIgnore]
		public Requirement requirement
		{
			get
			{
				// The GameConfig lookup runs only when _IsPropertyDirty returns true; a null value
				// in the setter clears requirement_id.
				if (_IsPropertyDirty(_requirement, requirement_id))
				{
					_requirement = GetDb<GameConfig>().GetRequirementDatabaseById(requirement_id);
				}
				return _requirement;
			}
			set
			{
				requirement_id = value != null ? value.id : string.Empty;
				_requirement = value;
			}
		}


		public LocalNotificationConfig(RakshaRoot root)
			: base(root)
		{
		}

		public LocalNotificationConfig()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;

				case 2:
					eventType = (LocalNotificationType)_input.ReadUint();
					break;

				case 3:
					// offset is read with ReadIntZ and written with WriteZ; the two calls must
					// stay paired.
					offset = _input.ReadIntZ();
					break;

				case 4:
					payloads = (LocalNotificationPayload[])_input.ReadObjects(typeof(LocalNotificationPayload));
					break;

				case 5:
					scheduleTimeMsecs = _input.ReadLong();
					break;

				case 6:
					requirement_id = _input.ReadString();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (eventType != LocalNotificationType.Unknown)
			{
				_output.Write(2, (uint)eventType);
			}
			_output.WriteZ(3, offset);
			// Only null is skipped; an empty payloads array is still passed to Write.
			if (payloads != null)
			{
				_output.Write(4, payloads);
			}
			_output.Write(5, scheduleTimeMsecs);
			if (!string.IsNullOrEmpty(requirement_id))
			{
				_output.Write(6, requirement_id);
			}
		}
	}
}
