/*
 * Adds a skin to a reward, held as an optional numeric Skin_id looked up as a SkinConfig when
 * needed, plus a string OldSkinId. Serialisation writes the base reward's fields first, then this
 * class's fields nested inside key 6. The _rwself flag marks which layer ReadKey and Write are
 * handling.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
    public class SkinReward : Reward, ISkinReward, ISpecificRewardBase
	{
		[DefaultValue(0)]
		public uint? Skin_id;
  
		private SkinConfig _Skin;

        [DefaultValue("")]
		public string OldSkinId = string.Empty;

		private bool _rwself;

		public SkinReward( RakshaRoot root ) : base( root ) {}

		public SkinReward() {}

		[JsonIgnore]
		public SkinConfig Skin
		{
			get
			{
				if ( _IsPropertyDirty( _Skin, Skin_id ) ) 
				{
					// A null id skips the GameConfig lookup and caches null.
					_Skin = Skin_id.HasValue
						? GetDb<GameConfig>().GetSkinConfigById( Skin_id.Value )
						: null;
				}
				return _Skin;
			}
			set
			{
				Skin_id = value != null ? value.id : (uint?)null;
				_Skin = value;
			}
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			if ( _rwself )
			{
				switch ( _key )
				{
					case 1:
							OldSkinId = _input.ReadString();
							break;
					case 2:
							Skin_id = _input.ReadUint();
							break;
					default:
							_input.Skip();
							break;
				}
				return;
			}
			
			// Key 6 is taken before base.ReadKey runs, so the base reward never sees it.
			if ( _key == 6 )
			{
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
				_output.Write( 6, this, true );
				_rwself = false;
				return;
			}
			if ( !string.IsNullOrEmpty( OldSkinId ) )
			{
				_output.Write( 1, OldSkinId );
			}
			// Example: a Skin_id of 0 or null writes nothing, and a fresh reader leaves Skin_id
			// null, so 0 does not survive a round trip.
			if ( Skin_id.HasValue && Skin_id.Value != 0 )
			{
				_output.Write( 2, Skin_id.Value );
			}
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "SkinReward";
		}

        uint? ISkinReward.SkinId { get { return Skin_id; } }

        T ISpecificRewardBase.GetDb<T>()
        {
            return GetDb<T>();
        }

    }
}
