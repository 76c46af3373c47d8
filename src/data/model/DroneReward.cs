/*
 * Adds a drone reference to a reward, stored as the string Drone_id and looked up as a
 * DroneTemplate through GameConfig when needed. Serialisation writes the base reward's fields
 * first, then this class's field nested under key 5. ReadKey and Write use the _rwself flag in the
 * same way to tell the two layers apart.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DroneReward : Reward, IDroneReward, ISpecificRewardBase
	{
		private DroneTemplate _Drone;

        [DefaultValue("")]
		public string Drone_id = string.Empty;

		private bool _rwself;

		public DroneReward( RakshaRoot root ) : base( root ) {}

		public DroneReward() {}

		[JsonIgnore]
		public DroneTemplate Drone
		{
			get
			{
				// The lookup runs again only when _IsPropertyDirty reports that the cached
				// template no longer matches Drone_id.
				if ( _IsPropertyDirty( _Drone, Drone_id ) ) 
				{
					_Drone = GetDb<GameConfig>().GetDroneDatabaseById( Drone_id );
				}
				return _Drone;
			}
			set
			{
				// Assigning null clears the id to the empty string rather than leaving the old id.
				Drone_id = value != null ? value.id : string.Empty;
				_Drone = value;
			}
		}

		protected override void ReadKey( int _key, ProtoInput _input )
		{
			if ( _rwself )
			{
				switch ( _key )
				{
					case 1:
						Drone_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
				return;
			}
			
			if ( _key == 5 )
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
				_output.Write( 5, this, true );
				_rwself = false;
				return;
			}
			
			_output.Write( 1, Drone_id );
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "DroneReward";
		}

		string IDroneReward.DroneId { get { return Drone_id; } }

		T ISpecificRewardBase.GetDb<T>()
		{
			return GetDb<T>();
		}
	}
}
