/*
 * Holds per-device UI layout settings (allowed screen orientations, safe-region insets on four
 * sides, a scaler match value, an in-game camera zoom and an input multiplier) and converts them
 * to and from a keyed binary stream. ReadKey sets the one field that matches the key it is handed
 * and skips keys it does not know. Write emits the same keys. It writes the orientation list only
 * when it is non-empty, and it writes every numeric field even at zero.
 */
using System.ComponentModel;
using JsonFx.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using raksha;

namespace com.torvinex.pangolin.config
{
	public class DeviceUiScreenOrientationConfig : RakshaItem
	{
		/// <summary>
		/// Write emits key 2 once per element. ReadKey replaces the whole array from a single
		/// ReadUints call. An empty array writes nothing, so on read the field keeps its initial
		/// empty array.
		/// </summary>
		public UiConfigScreenOrientation[] ScreenOrientation = new UiConfigScreenOrientation[0];
		[DefaultValue(0)]
		public int safeRegionTop;
		[DefaultValue(0)]
		public int safeRegionBottom;
		[DefaultValue(0)]
		public int safeRegionLeft;
		[DefaultValue(0)]
		public int safeRegionRight;
		[DefaultValue(0f)]
		public float scalerMatchWidthOrHeight;
		[DefaultValue(0f)]
		public float inGameCameraZoom;
		[DefaultValue(0.36f)]
		public float inGameInputMultiplier = 0.36f;
		public DeviceUiScreenOrientationConfig(RakshaRoot root) : base(root) {}
		public DeviceUiScreenOrientationConfig() {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 2:
				{
					var _v = _input.ReadUints();
					ScreenOrientation = new UiConfigScreenOrientation[_v.Length];
					// The cast is unchecked, so a number with no named enum member is kept as a
					// raw value rather than rejected.
					for (int _i = ScreenOrientation.Length - 1; _i >= 0; _i--)
						ScreenOrientation[_i] = unchecked((UiConfigScreenOrientation)_v[_i]);
					break;
				}
				case 4:
					safeRegionTop = _input.ReadInt();
					break;
				case 5:
					safeRegionBottom = _input.ReadInt();
					break;
				case 6:
					safeRegionLeft = _input.ReadInt();
					break;
				case 7:
					safeRegionRight = _input.ReadInt();
					break;
				case 8:
					scalerMatchWidthOrHeight = _input.ReadFloat();
					break;
				case 9:
					inGameCameraZoom = _input.ReadFloat();
					break;
				case 10:
					inGameInputMultiplier = _input.ReadFloat();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// The null check means a nulled array writes nothing instead of throwing.
			if (ScreenOrientation != null && ScreenOrientation.Length > 0)
				for (int _i = 0, _l = ScreenOrientation.Length; _i < _l; _i++)
					_output.Write(2, unchecked((uint)ScreenOrientation[_i]));
			_output.Write(4, safeRegionTop);
			_output.Write(5, safeRegionBottom);
			_output.Write(6, safeRegionLeft);
			_output.Write(7, safeRegionRight);
			_output.Write(8, scalerMatchWidthOrHeight);
			_output.Write(9, inGameCameraZoom);
			_output.Write(10, inGameInputMultiplier);
		}
	}
}
