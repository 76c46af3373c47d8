/*
 * Holds name-entry settings: minimum and maximum character counts, a list of equivalent-character
 * strings and an array of WordSanitizations entries, under keys 1 to 4.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class NameConfig : RakshaItem
	{
		/// <summary>
		/// The initializers 3 and 12 match the DefaultValue attributes and remain when keys 1 or 2
		/// are absent.
		/// </summary>
		[DefaultValue(3)]
		public int MinimumCharacters = 3;

		[DefaultValue(12)]
		public int MaximumCharacters = 12;

		public string[] EquivalentCharacters = new string[0];

		public WordSanitizations[] BadWords = new WordSanitizations[0];
		

		public NameConfig(RakshaRoot root)
			: base(root)
		{
		}

		public NameConfig()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					MinimumCharacters = _input.ReadIntZ();
					break;

				case 2:
					MaximumCharacters = _input.ReadIntZ();
					break;

				case 3:
					EquivalentCharacters = _input.ReadStrings();
					break;

				case 4:
					BadWords = (WordSanitizations[])_input.ReadObjects(typeof(WordSanitizations));
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// The counts use WriteZ, paired with ReadIntZ in ReadKey; EquivalentCharacters is
			// written unconditionally and BadWords only when non-null.
			_output.WriteZ(1, MinimumCharacters);
			_output.WriteZ(2, MaximumCharacters);
			_output.Write(3, EquivalentCharacters);
			if (BadWords != null)
			{
				_output.Write(4, BadWords);
			}
		}
	}
}
