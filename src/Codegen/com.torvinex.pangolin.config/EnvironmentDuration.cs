/*
 * Stores a duration in milliseconds together with an environment name and an environment group,
 * serialized as keys 1 to 3. The value property exposes the duration as a TimeSpan. Empty strings
 * are not written, but the milliseconds always are.
 */
using System;
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class EnvironmentDuration : RakshaItem
	{
		[DefaultValue(0L)]
		public long valueMsecs;
		[DefaultValue("")]
		public string environment = string.Empty;
		[DefaultValue("")]
		public string envGroup = string.Empty;
		public EnvironmentDuration(RakshaRoot root) : base(root) {}
		public EnvironmentDuration() {}
		public System.TimeSpan value
		{
			// A TimeSpan tick is 100 ns, so one millisecond is 10,000 ticks. For example, 1500 ms
			// becomes 15,000,000 ticks, which is 1.5 s.
			get { return new System.TimeSpan(valueMsecs * 10000L); }
			// Integer division drops sub-millisecond parts. For example, 15,000 ticks (1.5 ms) is
			// stored as 1.
			set { valueMsecs = value.Ticks / 10000L; }
		}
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
					valueMsecs = _input.ReadLong();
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
			_output.Write(3, valueMsecs);
		}
	}
}
