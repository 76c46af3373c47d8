using raksha;

namespace com.torvinex.pangolin.config
{
	public class FeatureFlag : RakshaItem
	{
		// Identifier of this flag
		public string id = string.Empty;

		// The feature flag is off (false) or on (true).
		[System.ComponentModel.DefaultValue(false)]
		public bool enabled = false;

		// What requirements specify if this feature is turned on (true) or off (false)?
		[System.ComponentModel.DefaultValue((Requirement)null)]
		public Requirement requirement;

		public FeatureFlag(RakshaRoot root) : base(root) {}
		public FeatureFlag() { }

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: id = _input.ReadString(); break;
				case 2: enabled = _input.ReadBool(); break;
				case 3: requirement = com.torvinex.pangolin.config.Requirement.ReadAndCreate(_input); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, this.id);
			_output.Write(2, this.enabled);
			if (this.requirement != null ) { _output.Write(3, this.requirement, true); }
		}
	}
}
