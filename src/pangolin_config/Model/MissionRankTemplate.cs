/*
 * Describes one mission rank as an id, a name, a description, a star count and an array of
 * Resource rewards, read and written under keys 1 to 5. name and desc are kept as plain strings
 * with no translation lookup.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MissionRankTemplate : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue("")]
		public string name = string.Empty;

		[DefaultValue("")]
		public string desc = string.Empty;

		[DefaultValue(0)]
		public int starCount = 0;

		public Resource[] Rewards = new Resource[0];

		public MissionRankTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public MissionRankTemplate()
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
					name = _input.ReadString();
					break;

				case 3:
					desc = _input.ReadString();
					break;

				case 4:
					starCount = _input.ReadInt();
					break;

				case 5:
					Rewards = (Resource[])_input.ReadObjects(typeof(Resource));
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// id and starCount are always written; name and desc are omitted when empty and
			// Rewards only when null, so an empty Rewards array is still emitted.
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(name))
			{
				_output.Write(2, name);
			}
			if (!string.IsNullOrEmpty(desc))
			{
				_output.Write(3, desc);
			}
			_output.Write(4, starCount);
			if (Rewards != null)
			{
				_output.Write(5, Rewards);
			}
		}
	}
}
