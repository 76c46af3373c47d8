/*
 * Defines one drone: id and name, unlock cost and unlock requirements, weapon hardpoints, upgrade
 * options, prefab and image paths, offsets and placement type, colors, duration and permanence,
 * and optional charge and buff subsystems. ReadKey sets one field per key, building nested items
 * with ReadObject or ReadObjects, and skips keys 3, 7, 8 and 10, which have no field. Write emits
 * the same keys. It omits null objects and arrays, empty name, prefab and blurry-image strings,
 * and a Linear placement. It always writes id, explosionPrefab, the floats and permanent.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DroneTemplate : RakshaItem
	{
		/// <summary>
		/// Unlike the other strings, id carries no DefaultValue and Write emits it unconditionally.
		/// </summary>
		public string id = string.Empty;
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue((object)null)]
		public Resource unlock_cost;
		public WeaponHardpointItem[] weaponHardpoints = new WeaponHardpointItem[0];
		[DefaultValue("Sprites/Explosions/DroneExplosion_01")]
		public string explosionPrefab = "Sprites/Explosions/DroneExplosion_01";
		[DefaultValue("")]
		public string prefab = string.Empty;
		[DefaultValue(0f)]
		public float worldSize;
		public UpgradeItem[] upgradeOptions = new UpgradeItem[0];
		[DefaultValue(0f)]
		public float horizontalOffset;
		[DefaultValue(0f)]
		public float duration;
		/// <summary>
		/// A drone is permanent unless key 15 says otherwise. Write always emits the flag, so false
		/// survives a round trip.
		/// </summary>
		[DefaultValue(true)]
		public bool permanent = true;
		[DefaultValue((object)null)]
		public VehicleUnlockRequirementOtherVehicle requireOtherVehicle;
		[DefaultValue((object)null)]
		public VehicleUnlockRequirementPlayerLevel requirePlayerLevel;
		[DefaultValue((object)null)]
		public VehicleUnlockRequirementStat requireStat;
		[DefaultValue(DronePlacementType.Linear)]
		public DronePlacementType placementType;
		[DefaultValue(0f)]
		public float verticalOffset;
		public ColorTemplate[] colors = new ColorTemplate[0];
		[DefaultValue((object)null)]
		public DroneChargeSystem droneChargeSystem;
		[DefaultValue((object)null)]
		public DroneBuffSystem droneBuffSystem;
		[DefaultValue("")]
		public string blurryImage = string.Empty;
		public DroneTemplate(RakshaRoot root) : base(root) {}
		public DroneTemplate() {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					name = _input.ReadString();
					break;
				case 4:
					// Each nested object is read as a whole. A later occurrence of the same key
					// replaces the earlier one, because each case assigns rather than merges.
					unlock_cost = _input.ReadObject<Resource>();
					break;
				case 5:
					weaponHardpoints = _input.ReadObjects<WeaponHardpointItem>();
					break;
				case 6:
					explosionPrefab = _input.ReadString();
					break;
				case 9:
					prefab = _input.ReadString();
					break;
				case 11:
					worldSize = _input.ReadFloat();
					break;
				case 12:
					upgradeOptions = _input.ReadObjects<UpgradeItem>();
					break;
				case 13:
					horizontalOffset = _input.ReadFloat();
					break;
				case 14:
					duration = _input.ReadFloat();
					break;
				case 15:
					permanent = _input.ReadBool();
					break;
				case 16:
					requireOtherVehicle = _input.ReadObject<VehicleUnlockRequirementOtherVehicle>();
					break;
				case 17:
					requirePlayerLevel = _input.ReadObject<VehicleUnlockRequirementPlayerLevel>();
					break;
				case 18:
					requireStat = _input.ReadObject<VehicleUnlockRequirementStat>();
					break;
				case 19:
					placementType = unchecked((DronePlacementType)_input.ReadUint());
					break;
				case 20:
					verticalOffset = _input.ReadFloat();
					break;
				case 21:
					colors = _input.ReadObjects<ColorTemplate>();
					break;
				case 22:
					droneChargeSystem = _input.ReadObject<DroneChargeSystem>();
					break;
				case 23:
					droneBuffSystem = _input.ReadObject<DroneBuffSystem>();
					break;
				case 24:
					blurryImage = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write(1, id);
			if (!string.IsNullOrEmpty(name))
				_output.Write(2, name);
			if (unlock_cost != null)
				_output.Write(4, unlock_cost, true);
			// Arrays are checked only for null, so an empty array is still passed to Write.
			if (weaponHardpoints != null)
				_output.Write(5, weaponHardpoints);
			// This is written even when it holds the default path.
			_output.Write(6, explosionPrefab);
			if (!string.IsNullOrEmpty(prefab))
				_output.Write(9, prefab);
			// Every float is written even at zero.
			_output.Write(11, worldSize);
			if (upgradeOptions != null)
				_output.Write(12, upgradeOptions);
			_output.Write(13, horizontalOffset);
			_output.Write(14, duration);
			_output.Write(15, permanent);
			if (requireOtherVehicle != null)
				_output.Write(16, requireOtherVehicle, true);
			if (requirePlayerLevel != null)
				_output.Write(17, requirePlayerLevel, true);
			if (requireStat != null)
				_output.Write(18, requireStat, true);
			// Only non-Linear placements are written. A read that finds no key 19 leaves the field
			// as the instance was constructed.
			if (placementType != DronePlacementType.Linear)
				_output.Write(19, unchecked((uint)placementType));
			_output.Write(20, verticalOffset);
			if (colors != null)
				_output.Write(21, colors);
			// The nested subsystems are optional and are written only when present.
			if (droneChargeSystem != null)
				_output.Write(22, droneChargeSystem, true);
			if (droneBuffSystem != null)
				_output.Write(23, droneBuffSystem, true);
			if (!string.IsNullOrEmpty(blurryImage))
				_output.Write(24, blurryImage);
		}
	}
}
