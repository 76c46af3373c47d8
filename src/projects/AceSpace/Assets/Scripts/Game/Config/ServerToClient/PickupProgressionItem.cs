/*
 * Describes one level of a pickup: an optional buff, resource, transformation vehicle or drone,
 * plus flags for picking a random owned drone or transformation. The buff, transformation and
 * drone are stored as id strings for serialization. Matching properties resolve those ids to
 * templates through GameConfig lookups and cache them. ReadKey and Write map each field to a
 * numbered key, and Write leaves out empty ids and a null resource.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PickupProgressionItem : RakshaItem
	{
		[JsonIgnore]
		public BuffTemplate buff
		{
			get
			{
				// Looks the buff up again only when _IsPropertyDirty reports true for the cached
				// object and buff_id; otherwise the cached template is returned.
				if(_IsPropertyDirty( _buff, buff_id )) { _buff = GetDb<GameConfig>().GetBuffDatabaseById( buff_id ); }
				return _buff;
			}
			set
			{
				// A null buff clears buff_id to empty, which Write then omits, so the link is
				// dropped on the next serialization.
				buff_id = value != null ? value.id : string.Empty; _buff = value;
			}
		}
		private BuffTemplate _buff;
		[DefaultValue(null)]
		public Resource resource = null;
		[JsonIgnore]
		public VehicleTemplate transformation
		{
			get
			{
				// Resolves from the transformation vehicle table, not the player vehicle table
				// used elsewhere for VehicleTemplate.
				if(_IsPropertyDirty( _transformation, transformation_id )) { _transformation = GetDb<GameConfig>().GetTransformationVehicleDatabaseById( transformation_id ); }
				return _transformation;
			}
			set
			{
				transformation_id = value != null ? value.id : string.Empty; _transformation = value;
			}
		}
		private VehicleTemplate _transformation;
		[JsonIgnore]
		public DroneTemplate drone
		{
			get
			{
				if(_IsPropertyDirty( _drone, drone_id )) { _drone = GetDb<GameConfig>().GetDroneDatabaseById( drone_id ); }
				return _drone;
			}
			set
			{
				// Setting null stores an empty drone_id, so no key 4 is written.
				drone_id = value != null ? value.id : string.Empty; _drone = value;
			}
		}
		private DroneTemplate _drone;
		[DefaultValue(false)]
		public bool randomOwnedDrone = false;
		[DefaultValue(false)]
		public bool randomOwnedTransformation = false;
		[DefaultValue("")]
		public string buff_id = string.Empty;
		[DefaultValue("")]
		public string transformation_id = string.Empty;
		[DefaultValue("")]
		public string drone_id = string.Empty;
		public PickupProgressionItem(RakshaRoot root) : base(root) { }
		public PickupProgressionItem() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					buff_id = _input.ReadString();
					break;
				case 2:
					resource = (Resource)_input.ReadObject(typeof(Resource));
					break;
				case 3:
					transformation_id = _input.ReadString();
					break;
				case 4:
					drone_id = _input.ReadString();
					break;
				case 5:
					// The two random flags sit on keys 5 and 6 and are always written, so false is
					// sent explicitly.
					randomOwnedDrone = _input.ReadBool();
					break;
				case 6:
					randomOwnedTransformation = _input.ReadBool();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// An empty or null id is skipped, and a reader that never sees the key keeps its
			// empty-string initial value.
			if(!string.IsNullOrEmpty( buff_id )) { _output.Write( 1, buff_id ); }
			if(resource != null) { _output.Write( 2, resource, true ); }
			if(!string.IsNullOrEmpty( transformation_id )) { _output.Write( 3, transformation_id ); }
			if(!string.IsNullOrEmpty( drone_id )) { _output.Write( 4, drone_id ); }
			_output.Write( 5, randomOwnedDrone );
			_output.Write( 6, randomOwnedTransformation );
		}
	}
}
