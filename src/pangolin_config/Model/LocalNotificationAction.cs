/*
 * Describes one notification action as an identifier, a title translation, an icon and a
 * foreground flag, serialised under keys 1 to 4. The title is stored as title_id and resolved
 * through LangConfig on demand.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LocalNotificationAction : RakshaItem
	{
		[DefaultValue("")]
		public string identifier = string.Empty;

		[DefaultValue("")]
		public string title_id = string.Empty;

		private Translation _title;

		[JsonIgnore]
		public Translation title
		{
			get
			{
				// The LangConfig lookup runs only when _IsPropertyDirty returns true for _title
				// and title_id; otherwise the cached _title is returned.
				if (_IsPropertyDirty(_title, title_id))
				{
					_title = GetDb<LangConfig>().GetTranslationById(title_id);
				}
				return _title;
			}
			set
			{
				// A null value clears title_id to empty, which Write then omits.
				title_id = value != null ? value.id : string.Empty;
				_title = value;
			}
		}

		[DefaultValue("")]
		public string icon = string.Empty;

		[DefaultValue(false)]
		public bool foreground;
		

		public LocalNotificationAction(RakshaRoot root)
			: base(root)
		{
		}

		public LocalNotificationAction()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					identifier = _input.ReadString();
					break;

				case 2:
					title_id = _input.ReadString();
					break;

				case 3:
					icon = _input.ReadString();
					break;

				case 4:
					foreground = _input.ReadBool();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(identifier))
			{
				_output.Write(1, identifier);
			}
			if (!string.IsNullOrEmpty(title_id))
			{
				_output.Write(2, title_id);
			}
			if (!string.IsNullOrEmpty(icon))
			{
				_output.Write(3, icon);
			}
			// foreground is written even when false.
			_output.Write(4, foreground);
		}
	}
}
