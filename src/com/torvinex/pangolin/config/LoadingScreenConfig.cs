/*
 * Holds an id and a list of loading screen templates, read and written under keys 1 and 2, with
 * any other key skipped on read.
 */
using System;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class LoadingScreenConfig : RakshaItem
	{
		public string id = String.Empty;
		public LoadingScreenTemplate[] LoadingScreens = new LoadingScreenTemplate[0];


		public LoadingScreenConfig(RakshaRoot root) : base(root)
		{
		}

		public LoadingScreenConfig() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.id = _input.ReadString();
				break;
			}
			case 2 : {
				this.LoadingScreens = (LoadingScreenTemplate[])_input.ReadObjects(typeof(LoadingScreenTemplate));
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, id);
			// A null LoadingScreens array is left out; a new instance read back then keeps its
			// empty-array initializer.
			if(this.LoadingScreens != null) {
				_output.Write(2, this.LoadingScreens);
			}
		}
	}
}
