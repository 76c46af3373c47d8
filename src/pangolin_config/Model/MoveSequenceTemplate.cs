/*
 * Groups an array of MoveSequenceItem steps and an array of BossObstacleItem entries under an id,
 * together with an activation distance. Keys are 1, 3, 30 and 40; key 2 and the numbers between
 * are skipped on read.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MoveSequenceTemplate : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue(0f)]
		public float activationDistance = 0;

		public MoveSequenceItem[] moves = new MoveSequenceItem[0];

		public BossObstacleItem[] obstacles = new BossObstacleItem[0];

		public MoveSequenceTemplate(RakshaRoot root)
			: base(root)
		{
		}

		public MoveSequenceTemplate()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;

				case 3:
					activationDistance = _input.ReadFloat();
					break;

				case 30:
					moves = (MoveSequenceItem[])_input.ReadObjects(typeof(MoveSequenceItem));
					break;

				case 40:
					obstacles = (BossObstacleItem[])_input.ReadObjects(typeof(BossObstacleItem));
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// id and activationDistance are always written; each array is skipped only when null,
			// so empty arrays are still emitted.
			_output.Write(1, id);
			_output.Write(3, activationDistance);
			if (moves != null)
			{
				_output.Write(30, moves);
			}
			if (obstacles != null)
			{
				_output.Write(40, obstacles);
			}
		}
	}
}
