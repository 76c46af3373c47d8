/*
 * Reward config item with no data of its own: reading skips every key, writing emits nothing, and
 * tracking reports a fixed group name.
 */
using raksha;
using com.torvinex.sharedlang;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class VaultUnlockRewardTemplate : RakshaItem, IVaultUnlockReward, ISpecificRewardBase
	{
		public VaultUnlockRewardTemplate(RakshaRoot root) : base (root)
		{
		}

		public VaultUnlockRewardTemplate()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
			default:
				_input.Skip();
				break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
		}

		public string GetTrackingRewardItemGroup()
		{
			return "VaultUnlockReward";
		}

		/// <summary>
		/// Explicit interface member that forwards to the inherited GetDb for the same type.
		/// </summary>
		T ISpecificRewardBase.GetDb<T>()
		{
			return GetDb<T>();
		}
	}
}
