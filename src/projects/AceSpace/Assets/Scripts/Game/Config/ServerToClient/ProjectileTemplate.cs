/*
 * Describes a projectile: its id, prefab, speed, damage, world size, allowed hit count and an
 * optional on-hit buff. The buff is resolved by onHitBuff_id through GameConfig's
 * GetBuffDatabaseById. ReadKey and Write share key numbers 1 and 3 to 8. The int fields use the
 * plain ReadInt and Write pair rather than the Z variants used by the other templates.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class ProjectileTemplate : RakshaItem
	{
		[DefaultValue(0)]
		public int speed = 0;
		[DefaultValue(0)]
		public int damage = 0;
		[JsonIgnore]
		public BuffTemplate onHitBuff
		{
			get
			{
				if(_IsPropertyDirty( _onHitBuff, onHitBuff_id )) { _onHitBuff = GetDb<GameConfig>().GetBuffDatabaseById( onHitBuff_id ); }
				return _onHitBuff;
			}
			set
			{
				// A null value clears the id to an empty string.
				onHitBuff_id = value != null ? value.id : string.Empty; _onHitBuff = value;
			}
		}
		private BuffTemplate _onHitBuff;
		public string id = string.Empty;
		[DefaultValue("")]
		public string prefab = string.Empty;
		[DefaultValue(0f)]
		public float worldSize = 0f;
		[DefaultValue(0)]
		public int allowedHits = 0;
		[DefaultValue("")]
		public string onHitBuff_id = string.Empty;
		public ProjectileTemplate(RakshaRoot root) : base(root) { }
		public ProjectileTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Key 2 has no case here and is skipped like any unknown key.
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 3:
					prefab = _input.ReadString();
					break;
				case 4:
					speed = _input.ReadInt();
					break;
				case 5:
					damage = _input.ReadInt();
					break;
				case 6:
					onHitBuff_id = _input.ReadString();
					break;
				case 7:
					worldSize = _input.ReadFloat();
					break;
				case 8:
					allowedHits = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// id and the numeric fields are written on every call, while prefab and onHitBuff_id
			// are left out when empty.
			_output.Write( 1, id );
			if(!string.IsNullOrEmpty( prefab )) { _output.Write( 3, prefab ); }
			_output.Write( 4, speed );
			_output.Write( 5, damage );
			if(!string.IsNullOrEmpty( onHitBuff_id )) { _output.Write( 6, onHitBuff_id ); }
			_output.Write( 7, worldSize );
			_output.Write( 8, allowedHits );
		}
	}
}
