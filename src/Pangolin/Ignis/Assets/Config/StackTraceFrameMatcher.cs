/*
 * Holds a declaring type name and a method name that together describe one stack trace frame.
 * ReadKey fills whichever of the two keys arrives, and Write emits them under the same keys.
 */
using JsonFx.Json;
using System.ComponentModel;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// Stack trace frame matching criteria.
	/// </summary>
	public class StackTraceFrameMatcher : RakshaItem
	{
		/// <summary>
		/// The declaringType.
		/// </summary>
		[DefaultValue("")]
		public string declaringType = string.Empty;
		
		/// <summary>
		/// The method name.
		/// </summary>
		[DefaultValue ("")]
		public string methodName = string.Empty;
		
		public StackTraceFrameMatcher(RakshaRoot root) : base(root) { }
		public StackTraceFrameMatcher() { }

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.declaringType = _input.ReadString();
				break;
			case 2:
				this.methodName = _input.ReadString();
				break;
			// Unknown keys are passed to Skip instead of failing, so data carrying extra keys
			// still loads.
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// Empty names are not written. On reading, an absent key leaves the field at its
			// string.Empty initializer, so an empty name still round-trips.
			if(!string.IsNullOrEmpty(this.declaringType)) {
				_output.Write(1, this.declaringType);
			}
			if(!string.IsNullOrEmpty(this.methodName)) {
				_output.Write(2, this.methodName);
			}
		}
	}
}
