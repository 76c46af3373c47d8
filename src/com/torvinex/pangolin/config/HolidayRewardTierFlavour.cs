/*
 * Holds one colour string that travels through a keyed Proto stream as field 1. ReadKey stores it
 * when key 1 arrives and skips every other key.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class HolidayRewardTierFlavour : RakshaItem
	{
		[DefaultValue("")]
		public string colour = String.Empty;


		public HolidayRewardTierFlavour(RakshaRoot root) : base(root)
		{
		}

		public HolidayRewardTierFlavour() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.colour = _input.ReadString();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			// A null or empty colour is left out of the output, so reading it back keeps the
			// String.Empty initial value.
			if(!String.IsNullOrEmpty(colour)) {
				_output.Write(1, this.colour);
			}
		}
	}
}
