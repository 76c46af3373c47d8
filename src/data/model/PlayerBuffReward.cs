/*
 * Adds a player-buff id to a reward and looks up the matching template from GameConfig when it is
 * read. The _rwself flag switches ReadKey and Write between two layouts. With the flag clear they
 * use the base reward fields plus a nested object at key 2. With it set they use that nested
 * object's own fields, where key 1 holds the id.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class PlayerBuffReward : Reward, IPlayerBuffReward, ISpecificRewardBase
	{
		private PlayerBuffTemplate _PlayerBuff;

        [DefaultValue("")]
		public string PlayerBuff_id = string.Empty;

		private bool _rwself;

		public PlayerBuffReward( RakshaRoot root ) : base( root ) {}

		public PlayerBuffReward() {}

		[JsonIgnore]
		public PlayerBuffTemplate PlayerBuff
		{
			get
			{
				// The template is fetched again only when _IsPropertyDirty reports true for the
				// cached value and PlayerBuff_id.
				if ( _IsPropertyDirty( _PlayerBuff, PlayerBuff_id ) ) 
				{
					_PlayerBuff = GetDb<GameConfig>().GetPlayerBuffTemplateById( PlayerBuff_id );
				}
				return _PlayerBuff;
			}
			set
			{
				// A null template stores an empty id, so the id and the cache stay in step.
				PlayerBuff_id = value != null ? value.Id : string.Empty;
				_PlayerBuff = value;
			}
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			if ( _rwself )
			{
				switch ( _key )
				{
					case 1:
						PlayerBuff_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if ( _key == 2 )
			{
				// The nested read comes back into ReadKey with the flag set, so its keys mean the
				// inner fields.
				_rwself = true;
				_input.ReadObject( this );
				_rwself = false;
				return;
			}
			
			base.ReadKey( _key, _input );
		}

		public override void Write( ProtoOutput _output )
		{
			if ( !_rwself )
			{
				base.Write( _output );
				_rwself = true;
				// Writing this object as the nested entry comes back into Write with the flag set,
				// which then writes only key 1.
				_output.Write( 2, this, true );
				_rwself = false;
				return;
			}
			
			_output.Write( 1, PlayerBuff_id );
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "PlayerBuffReward";
		}

		string IPlayerBuffReward.PlayerBuffId { get { return PlayerBuff_id; } }

		T ISpecificRewardBase.GetDb<T>()
		{
			return GetDb<T>();
		}
	}
}
