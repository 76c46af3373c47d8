/*
 * Holds one float multiplier, starting at 0, that is stored in a keyed Proto stream under key 2.
 */
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class LeagueRoomEntryTemplate : RakshaItem
	{
		[DefaultValue(0f)]
		public float multiplier = 0f;


		public LeagueRoomEntryTemplate(RakshaRoot root) : base(root)
		{
		}

		public LeagueRoomEntryTemplate() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			// Key 2 is the only key recognized, and Write uses the same number. Key 1 and every
			// other key go through Skip.
			case 2 : {
				this.multiplier = _input.ReadFloat();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(2, this.multiplier);
		}
	}
}
