/*
 * Holds an explode ability's range, damage and delay bounds, reading each field from a stream by
 * key number and writing it back under the same key.
 */
using System;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class ExplodeSettings : RakshaItem
	{
		// Abilities Explode Settings
		[System.ComponentModel.DefaultValue(0f)]
		public float Range = 0F;

		[System.ComponentModel.DefaultValue(0f)]
		public float Damage = 0F;

		[System.ComponentModel.DefaultValue(3)]
		public int MinDelayDamage = 3;

		[System.ComponentModel.DefaultValue(10)]
		public int MaxDelayDamage = 10;

		public ExplodeSettings(RakshaRoot root) : base(root) {}
		public ExplodeSettings() { }

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: Range = _input.ReadFloat(); break;
				case 2: Damage = _input.ReadFloat(); break;
				// The delays use ReadIntZ to pair with WriteZ in Write, so both sides must change
				// together.
				case 3: MinDelayDamage = _input.ReadIntZ(); break;
				case 4: MaxDelayDamage = _input.ReadIntZ(); break;
				// Unknown keys are skipped rather than failing the read.
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.Write(1, this.Range);
			_output.Write(2, this.Damage);
			_output.WriteZ(3, this.MinDelayDamage);
			_output.WriteZ(4, this.MaxDelayDamage);
		}
	}
}
