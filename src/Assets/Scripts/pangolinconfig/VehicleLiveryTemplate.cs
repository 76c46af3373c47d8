/*
 * Holds a vehicle livery entry (slot, mask, icon) read from and written to numbered proto keys 1
 * to 3. Write omits any field still at its default, and ReadKey restores only the keys present,
 * leaving the initializers otherwise.
 */
using raksha;
using com.torvinex.sharedlang;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class VehicleLiveryTemplate : RakshaItem
	{
		[System.ComponentModel.DefaultValue(LiverySlot.None)] public LiverySlot slot = LiverySlot.None;
		[System.ComponentModel.DefaultValue("")] public string mask = string.Empty;
		[System.ComponentModel.DefaultValue("")] public string icon = string.Empty;

		public VehicleLiveryTemplate(RakshaRoot root) : base (root)
		{
		}

		public VehicleLiveryTemplate()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			case 1:
				slot = (LiverySlot)_input.ReadUint();
				break;
			
			case 2:
				mask = _input.ReadString();
				break;
			
			case 3:
				icon = _input.ReadString();
				break;
			
			default:
				// Unrecognised keys are skipped rather than rejected, so input carrying extra keys
				// still loads.
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Default values are left out, e.g. slot None writes no key 1, and reading back keeps
			// None.
			if (slot != LiverySlot.None)
				_output.Write(1, (uint)slot);
			if (!string.IsNullOrEmpty(mask))
				_output.Write(2, mask);
			if (!string.IsNullOrEmpty(icon))
				_output.Write(3, icon);
		}
	}
}
