/*
 * Holds an integer min and max, each starting at 0, read from and written to a Proto stream under
 * keys 1 and 2. Nothing here checks that min is at most max.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class IntRange : RakshaItem
	{
		[DefaultValue(0)]
		public int min;
		[DefaultValue(0)]
		public int max;


		public IntRange(RakshaRoot root) : base(root)
		{
		}

		public IntRange() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				// Both bounds use ReadIntZ on input and WriteZ on output, so a change to one side
				// must be matched on the other.
				this.min = _input.ReadIntZ();
				break;
			}
			case 2 : {
				this.max = _input.ReadIntZ();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.WriteZ(1, this.min);
			_output.WriteZ(2, this.max);
		}
	}
}
