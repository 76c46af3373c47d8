/*
 * Carries the content of one local notification: body and headline translations for iOS and
 * Android, icons, a background colour, a sound, nested actions, an optional requirement and an id.
 * Translation and requirement references are stored as id strings and resolved lazily through
 * LangConfig or GameConfig, with the resolved object cached in a private field. ReadKey and Write
 * share keys 1 to 11; key 5 is not used, so a stream carrying it falls to the default branch and
 * is skipped.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LocalNotificationPayload : RakshaItem
	{
		[DefaultValue("")]
		public string iosBody_id = string.Empty;

		private Translation _iosBody;

		[JsonIgnore]
		public Translation iosBody
		{
			get
			{
				// The lookup by iosBody_id runs only when _IsPropertyDirty returns true, so
				// otherwise the cached translation is returned; androidHeadline and androidBody
				// follow the same pattern.
				if (_IsPropertyDirty(_iosBody, iosBody_id))
				{
					_iosBody = GetDb<LangConfig>().GetTranslationById(iosBody_id);
				}
				return _iosBody;
			}
			set
			{
				// Setting a translation stores its id for serialisation and keeps the cached
				// object in step; null stores an empty id.
				iosBody_id = value != null ? value.id : string.Empty;
				_iosBody = value;
			}
		}

		[DefaultValue("")]
		public string icon = string.Empty;

		[DefaultValue("")]
		public string androidHeadline_id = string.Empty;

		private Translation _androidHeadline;

		[JsonIgnore]
		public Translation androidHeadline
		{
			get
			{
				if (_IsPropertyDirty(_androidHeadline, androidHeadline_id))
				{
					_androidHeadline = GetDb<LangConfig>().GetTranslationById(androidHeadline_id);
				}
				return _androidHeadline;
			}
			set
			{
				androidHeadline_id = value != null ? value.id : string.Empty;
				_androidHeadline = value;
			}
		}

		[DefaultValue("")]
		public string androidBody_id = string.Empty;

		private Translation _androidBody;

		[JsonIgnore]
		public Translation androidBody
		{
			get
			{
				if (_IsPropertyDirty(_androidBody, androidBody_id))
				{
					_androidBody = GetDb<LangConfig>().GetTranslationById(androidBody_id);
				}
				return _androidBody;
			}
			set
			{
				androidBody_id = value != null ? value.id : string.Empty;
				_androidBody = value;
			}
		}

		[DefaultValue("")]
		public string backgroundColour = string.Empty;

		/// <summary>
		/// Nested actions, read under key 7 with ReadObjects as LocalNotificationAction instances.
		/// </summary>
		public LocalNotificationAction[] actions = new LocalNotificationAction[0];

		[DefaultValue("")]
		public string sound = string.Empty;

		[DefaultValue("")]
		public string bigIcon = string.Empty;

		[DefaultValue("")]
		public string requirement_id = string.Empty;

		private Requirement _requirement;

		[JsonIgnore]
		public Requirement requirement
		{
			get
			{
				if (_IsPropertyDirty(_requirement, requirement_id))
				{
					// The requirement resolves through GameConfig.GetRequirementDatabaseById
					// rather than LangConfig.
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

		[DefaultValue("")]
		public string id = string.Empty;
		

		public LocalNotificationPayload(RakshaRoot root)
			: base(root)
		{
		}

		public LocalNotificationPayload()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					iosBody_id = _input.ReadString();
					break;

				case 2:
					icon = _input.ReadString();
					break;

				case 3:
					androidHeadline_id = _input.ReadString();
					break;

				case 4:
					androidBody_id = _input.ReadString();
					break;

				case 6:
					backgroundColour = _input.ReadString();
					break;

				case 7:
					// The assignment replaces the actions array as a whole.
					actions = (LocalNotificationAction[])_input.ReadObjects(typeof(LocalNotificationAction));
					break;

				case 8:
					sound = _input.ReadString();
					break;

				case 9:
					bigIcon = _input.ReadString();
					break;

				case 10:
					requirement_id = _input.ReadString();
					break;

				case 11:
					id = _input.ReadString();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Every string field is written only when non-empty, so reading back an omitted key
			// leaves the field at its string.Empty initializer and the round trip is unchanged.
			if (!string.IsNullOrEmpty(iosBody_id))
			{
				_output.Write(1, iosBody_id);
			}
			if (!string.IsNullOrEmpty(icon))
			{
				_output.Write(2, icon);
			}
			if (!string.IsNullOrEmpty(androidHeadline_id))
			{
				_output.Write(3, androidHeadline_id);
			}
			if (!string.IsNullOrEmpty(androidBody_id))
			{
				_output.Write(4, androidBody_id);
			}
			if (!string.IsNullOrEmpty(backgroundColour))
			{
				_output.Write(6, backgroundColour);
			}
			// actions is checked only for null, so an empty array still reaches Write.
			if (actions != null)
			{
				_output.Write(7, actions);
			}
			if (!string.IsNullOrEmpty(sound))
			{
				_output.Write(8, sound);
			}
			if (!string.IsNullOrEmpty(bigIcon))
			{
				_output.Write(9, bigIcon);
			}
			if (!string.IsNullOrEmpty(requirement_id))
			{
				_output.Write(10, requirement_id);
			}
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(11, id);
			}
		}
	}
}
