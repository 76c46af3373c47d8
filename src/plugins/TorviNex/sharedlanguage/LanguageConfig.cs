/*
 * Per-language settings record: id, native name, enabled flag, default culture, the
 * exportToTransifex flag and transifexId, read and written as fields 1–6.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.sharedlang
{
	public class LanguageConfig : RakshaItem
	{
		public string id = string.Empty;

		[DefaultValue("")]
		public string nativeName = string.Empty;

		[DefaultValue(false)]
		public bool enabled;

		[DefaultValue("")]
		public string defaultCulture = string.Empty;

		[DefaultValue(false)]
		public bool exportToTransifex;

		[DefaultValue("")]
		public string transifexId = string.Empty;

		public LanguageConfig(RakshaRoot root) : base(root)
		{
		}

		public LanguageConfig()
		{
		}

		/// <summary>
		/// Each key sets one field; unknown keys are skipped, and a field missing from the input
		/// keeps the object's current value.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				this.id = _input.ReadString();
				break;
			case 2:
				this.nativeName = _input.ReadString();
				break;
			case 3:
				this.enabled = _input.ReadBool();
				break;
			case 4:
				this.defaultCulture = _input.ReadString();
				break;
			case 5:
				this.exportToTransifex = _input.ReadBool();
				break;
			case 6:
				this.transifexId = _input.ReadString();
				break;
			default:
				_input.Skip();
				break;
			}
		}

		/// <summary>
		/// The id and both flags are always written, even when empty or false; the other strings
		/// only when non-empty, so an omitted one reads back as string.Empty on a fresh instance.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1U, this.id);
			if (!string.IsNullOrEmpty(this.nativeName))
			{
				_output.Write(2U, this.nativeName);
			}
			_output.Write(3U, this.enabled);
			if (!string.IsNullOrEmpty(this.defaultCulture))
			{
				_output.Write(4U, this.defaultCulture);
			}
			_output.Write(5U, this.exportToTransifex);
			if (!string.IsNullOrEmpty(this.transifexId))
			{
				_output.Write(6U, this.transifexId);
			}
		}
	}
}
