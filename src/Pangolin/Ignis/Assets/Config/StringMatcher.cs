using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	/// <summary>
	/// Indicates that a string must contain specific substrings.  Every
	/// string value in the list must appear for the matcher to pass.
	/// </summary>
	public class StringMatcher : RakshaItem
	{
		/// <summary>
		/// The required substrings.
		/// </summary>
		public string[] requiredStrings = new string[0];

		public StringMatcher(RakshaRoot root) : base(root) { }
		public StringMatcher() { }
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.requiredStrings = _input.ReadStrings();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, this.requiredStrings);
		}
	}
}
