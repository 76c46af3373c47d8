/*
 * Key/value string pair, read and written as numbered fields 1 and 2.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.sharedlang
{
	public class LangStrings : RakshaItem
	{
		[DefaultValue("")]
		public string key = string.Empty;

		[DefaultValue("")]
		public string value = string.Empty;

		public LangStrings(RakshaRoot root) : base(root)
		{
		}

		public LangStrings()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.key = _input.ReadString();
				break;
			case 2:
				this.value = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// Null or empty strings are not written; ReadKey never sets an absent field, so on a fresh
		/// instance it reads back as string.Empty.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(this.key))
			{
				_output.Write(1U, this.key);
			}
			if (!string.IsNullOrEmpty(this.value))
			{
				_output.Write(2U, this.value);
			}
		}
	}
}
