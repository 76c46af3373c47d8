/*
 * Pairs an id under key 1 with one nested LocalNotificationPayload under key 2; Write always emits
 * the id and emits the payload only when it is non-null.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LocalNotificationPayloadTemplate : RakshaItem
	{
		[DefaultValue(null)]
		public LocalNotificationPayload payload;

		public string id = string.Empty;

		public LocalNotificationPayloadTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public LocalNotificationPayloadTemplate()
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
					// A missing key 2 leaves payload null, matching its DefaultValue(null).
					payload = (LocalNotificationPayload)_input.ReadObject(typeof(LocalNotificationPayload));
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (payload != null)
			{
				_output.Write(2, payload, true);
			}
		}
	}
}
