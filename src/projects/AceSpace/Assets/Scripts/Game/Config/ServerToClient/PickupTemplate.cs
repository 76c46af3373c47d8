/*
 * Holds the static settings for one pickup type: visuals, sound, motion types, magnet behaviour,
 * effect duration, linked stat and upgrade, and a list of per-level progression items. ReadKey and
 * Write map the fields to numbered keys with gaps. Any unknown key is skipped, so a reader ignores
 * fields it does not know. Write leaves out empty strings, None enum values and a null level list,
 * so those fields keep their initial values when the stream is read back.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PickupTemplate : RakshaItem
	{
		[DefaultValue(0f)]
		public float worldSize = 0f;
		[DefaultValue(false)]
		public bool rotate = false;
		[DefaultValue(0f)]
		public float speed = 0f;
		[DefaultValue(VerticalPickupMotionType.Physics)]
		public VerticalPickupMotionType verticalMotionType;
		[DefaultValue(HorizontalPickupMotionType.Physics)]
		public HorizontalPickupMotionType horizontalMotionType;
		public string id = string.Empty;
		[DefaultValue("")]
		public string prefab = string.Empty;
		[DefaultValue(UpgradeType.None)]
		public UpgradeType upgradeRef = UpgradeType.None;
		[DefaultValue("")]
		public string collectSound = string.Empty;
		[DefaultValue(true)]
		public bool affectedByMagnet = true;
		/// <summary>
		/// Each entry is one PickupProgressionItem, read on key 20 as a nested object array.
		/// </summary>
		public PickupProgressionItem[] pickupLevels = new PickupProgressionItem[0];
		[DefaultValue(5f)]
		public float duration = 5f;
		[DefaultValue(StatType.None)]
		public StatType stat = StatType.None;
		[DefaultValue("")]
		public string boostedPrefab = string.Empty;
		public PickupTemplate(RakshaRoot root) : base(root) { }
		public PickupTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					id = _input.ReadString();
					break;
				case 3:
					prefab = _input.ReadString();
					break;
				case 5:
					worldSize = _input.ReadFloat();
					break;
				case 6:
					// Enums travel as unsigned integers and are converted back through int, so an
					// unrecognised number still becomes an enum value without error.
					upgradeRef = (UpgradeType)(int)_input.ReadUint();
					break;
				case 7:
					collectSound = _input.ReadString();
					break;
				case 8:
					rotate = _input.ReadBool();
					break;
				case 10:
					speed = _input.ReadFloat();
					break;
				case 11:
					affectedByMagnet = _input.ReadBool();
					break;
				case 20:
					pickupLevels = (PickupProgressionItem[])_input.ReadObjects(typeof(PickupProgressionItem));
					break;
				case 21:
					duration = _input.ReadFloat();
					break;
				case 22:
					stat = (StatType)(int)_input.ReadUint();
					break;
				case 30:
					verticalMotionType = (VerticalPickupMotionType)(int)_input.ReadUint();
					break;
				case 31:
					horizontalMotionType = (HorizontalPickupMotionType)(int)_input.ReadUint();
					break;
				case 32:
					boostedPrefab = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, id );
			if(!string.IsNullOrEmpty( prefab )) { _output.Write( 3, prefab ); }
			// Floats and bools are always written, so a duration of 0 survives the round trip
			// instead of reverting to 5.
			_output.Write( 5, worldSize );
			// For example, with upgradeRef = None no key 6 is sent, and a reader keeps its initial
			// None.
			if(upgradeRef != UpgradeType.None) { _output.Write( 6, (uint)upgradeRef ); }
			if(!string.IsNullOrEmpty( collectSound )) { _output.Write( 7, collectSound ); }
			_output.Write( 8, rotate );
			_output.Write( 10, speed );
			_output.Write( 11, affectedByMagnet );
			if(pickupLevels != null) { _output.Write( 20, pickupLevels ); }
			_output.Write( 21, duration );
			if(stat != StatType.None) { _output.Write( 22, (uint)stat ); }
			// Compares against default(...), the zero value, not the Physics named in the
			// attribute.
			if(verticalMotionType != default(VerticalPickupMotionType)) { _output.Write( 30, (uint)verticalMotionType ); }
			if(horizontalMotionType != default(HorizontalPickupMotionType)) { _output.Write( 31, (uint)horizontalMotionType ); }
			if(!string.IsNullOrEmpty( boostedPrefab )) { _output.Write( 32, boostedPrefab ); }
		}
	}
}
