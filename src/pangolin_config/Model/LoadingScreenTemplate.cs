/*
 * Maps a loading-screen entry, an id and a prefab name, to and from the keyed proto stream:
 * ReadKey fills one field per key, and Write emits key 1 always and key 2 only when prefab is
 * non-empty.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class LoadingScreenTemplate : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue("")]
		public string prefab = string.Empty;

		public LoadingScreenTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public LoadingScreenTemplate()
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
					prefab = _input.ReadString();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(prefab))
			{
				_output.Write(2, prefab);
			}
		}
	}
}
