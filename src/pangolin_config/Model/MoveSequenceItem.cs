/*
 * Holds one step of a move sequence as four floats, position, distance, stayDuration and
 * travelDuration, under keys 1 to 4. Write emits all four unconditionally, so each value
 * round-trips even at zero; the code attaches no unit or range to them.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MoveSequenceItem : RakshaItem
	{
		[DefaultValue(0f)]
		public float position = 0;

		[DefaultValue(0f)]
		public float distance = 0;

		[DefaultValue(0f)]
		public float stayDuration = 0;

		[DefaultValue(0f)]
		public float travelDuration = 0;
		

		public MoveSequenceItem(RakshaRoot root)
			: base(root)
		{
		}

		public MoveSequenceItem()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					position = _input.ReadFloat();
					break;

				case 2:
					distance = _input.ReadFloat();
					break;

				case 3:
					stayDuration = _input.ReadFloat();
					break;

				case 4:
					travelDuration = _input.ReadFloat();
					break;

				// Unknown keys are skipped so the remaining fields still read.
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, position);
			_output.Write(2, distance);
			_output.Write(3, stayDuration);
			_output.Write(4, travelDuration);
		}
	}
}
