/*
 * Describes a reward that grants one vehicle body, stored as body_id and resolved on demand to a
 * VehicleBodyConfig from the GameConfig database. ReadKey and Write carry only key 1. The explicit
 * interface members expose the body, its id and database access to code that works through
 * IVehicleBodyReward and ISpecificRewardBase.
 */
using raksha;
using com.torvinex.sharedlang;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class VehicleBodyRewardTemplate : RakshaItem, IVehicleBodyReward, ISpecificRewardBase
	{
		[System.ComponentModel.DefaultValue(0)] public uint? body_id;
		private VehicleBodyConfig _body;

		public VehicleBodyRewardTemplate(RakshaRoot root) : base (root)
		{
		}

		public VehicleBodyRewardTemplate()
		{
		}

		[JsonIgnore] public VehicleBodyConfig body
		{
			get
			{
				if (_IsPropertyDirty(_body, body_id))
				{
					_body = body_id != null ? GetDb<GameConfig>().GetVehicleBodyConfigById(body_id.Value) : null;
				}
				
				return _body;
			}
			
			set
			{
				body_id = value != null ? value.id : default(uint?);
				_body = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				body_id = _input.ReadUint();
				break;
			
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Null and 0 are both omitted, so on reading into a fresh instance either one comes
			// back as null.
			if (body_id != null && body_id.Value != 0)
				_output.Write(1, body_id.Value);
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "VehicleBodyReward";
		}

		VehicleBodyConfig IVehicleBodyReward.Body
		{
			get { return body; }
		}

		uint? IVehicleBodyReward.BodyId
		{
			get { return body_id; }
		}

		T ISpecificRewardBase.GetDb<T>()
		{
			return GetDb<T>();
		}
	}
}
