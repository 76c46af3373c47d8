/*
 * Translatable text entry: an id, its key/value strings and the doNotTranlate flag, read and
 * written as fields 1–3.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.sharedlang
{
	public class Translation : RakshaItem
	{
		public string id = string.Empty;

		public LangStrings[] translations = new LangStrings[0];

		[DefaultValue(false)]
		public bool doNotTranlate;

		public Translation(RakshaRoot root) : base(root)
		{
		}

		public Translation()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.translations = (LangStrings[])_input.ReadObjects(typeof(LangStrings));
				break;
			case 3:
				this.doNotTranlate = _input.ReadBool();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// The id and flag are always written, the translations array only when non-null; an
		/// omitted field is left at the object's current value, the empty array on a fresh
		/// instance.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1U, this.id);
			if (this.translations != null)
			{
				_output.Write(2U, this.translations);
			}
			_output.Write(3U, this.doNotTranlate);
		}
	}
}
