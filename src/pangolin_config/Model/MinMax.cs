/*
 * Stores an integer Min and Max pair under keys 1 and 2; Write emits both unconditionally, so zero
 * values are written out explicitly rather than left to the initializers.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MinMax : RakshaItem
	{
		[DefaultValue(0)]
		public int Min = 0;

		[DefaultValue(0)]
		public int Max = 0;
		

		public MinMax(RakshaRoot root)
			: base(root)
		{
		}

		public MinMax()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					Min = _input.ReadInt();
					break;

				case 2:
					Max = _input.ReadInt();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, Min);
			_output.Write(2, Max);
		}
	}
}
