/*
 * Adds a nullable vehicle body id to a reward and looks up the body config from GameConfig. The id
 * is stored inside a nested object at key 12 that follows the base reward fields. The _rwself flag
 * chooses whether ReadKey and Write handle the outer layout or that nested object, whose key 1
 * holds the id.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
    public class VehicleBodyReward : Reward, IVehicleBodyReward, ISpecificRewardBase
	{
		[DefaultValue(0)]
		public uint? body_id;
  
		private VehicleBodyConfig _body;

		private bool _rwself;

		public VehicleBodyReward( RakshaRoot root ) : base( root ) {}

		public VehicleBodyReward() {}

		[JsonIgnore]
		public VehicleBodyConfig body
		{
			get
			{
				if ( _IsPropertyDirty( _body, body_id ) ) 
				{
					// Without an id there is no lookup, and the body is null.
					_body = body_id.HasValue
						? GetDb<GameConfig>().GetVehicleBodyConfigById( body_id.Value )
						: null;
				}
				return _body;
			}
			set
			{
                // Setting null clears the id, so the getter does not look up a stale body.
                body_id = value != null ? value.id : (uint?)null;
				_body = value;
			}
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			if ( _rwself )
			{
				switch ( _key )
				{
					case 1:
							body_id = _input.ReadUint();
							break;
					default:
							_input.Skip();
							break;
				}
				return;
			}
			
			if ( _key == 12 )
			{
				// The nested read comes back into ReadKey with the flag set, so key 1 is taken as
				// body_id.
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
				_output.Write( 12, this, true );
				_rwself = false;
				return;
			}
			
			// A null or zero id is left out, so reading it back gives a null body_id, not zero.
			if ( body_id.HasValue && body_id.Value != 0 )
			{
				_output.Write( 1, body_id.Value );
			}
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "VehicleBodyReward";
		}

        VehicleBodyConfig IVehicleBodyReward.Body { get { return body; } }
        uint? IVehicleBodyReward.BodyId { get { return body_id; } }

        T ISpecificRewardBase.GetDb<T>()
        {
            return GetDb<T>();
        }
    }
}
