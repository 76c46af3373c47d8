/*
 * Stores a long value together with an environment name and an environment group. It uses the same
 * key layout as EnvironmentDuration but keeps the raw number with no unit conversion. Empty
 * strings are not written. The value is always written, so zero is stored explicitly.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class EnvironmentLong : RakshaItem
	{
		[DefaultValue(0L)]
		public long value;
		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue("")]
		public string envGroup = string.Empty;
		public EnvironmentLong(RakshaRoot root) : base(root) {}
		public EnvironmentLong() {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					environment = _input.ReadString();
					break;
				case 2:
					envGroup = _input.ReadString();
					break;
				case 3:
					value = _input.ReadLong();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(environment))
				_output.Write(1, environment);
			if (!string.IsNullOrEmpty(envGroup))
				_output.Write(2, envGroup);
			_output.Write(3, value);
		}
	}
}
