/*
 * Holds a generic level-up reward as an icon string and a Name translation id. The Translation is
 * resolved from LangConfig on demand when _IsPropertyDirty flags the cache. ReadKey and Write use
 * keys 1 and 2.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PlayerLevelGenericRewardTemplate : RakshaItem
	{
		[JsonIgnore]
		public Translation Name
		{
			get
			{
				if(_IsPropertyDirty( _Name, Name_id )) { _Name = GetDb<LangConfig>().GetTranslationById( Name_id ); }
				return _Name;
			}
			set
			{
				Name_id = value != null ? value.id : string.Empty; _Name = value;
			}
		}
		private Translation _Name;
		[DefaultValue("")]
		public string Icon = string.Empty;
		[DefaultValue("")]
		public string Name_id = string.Empty;
		public PlayerLevelGenericRewardTemplate(RakshaRoot root) : base(root) { }
		public PlayerLevelGenericRewardTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					Icon = _input.ReadString();
					break;
				case 2:
					Name_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// Both strings are written only when non-empty; an absent key reads back as the empty
			// default, so the round trip leaves the values unchanged.
			if(!string.IsNullOrEmpty( Icon )) { _output.Write( 1, Icon ); }
			if(!string.IsNullOrEmpty( Name_id )) { _output.Write( 2, Name_id ); }
		}
	}
}
