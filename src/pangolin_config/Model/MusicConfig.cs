/*
 * Holds two music settings: a ChestTemplate reward referenced by AppleMusicSyncReward_id and
 * resolved lazily through GameConfig, and an upsell URL kept as a plain string. Both are written
 * only when non-empty, under keys 1 and 2.
 */
using raksha;
using com.torvinex.sharedlang;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class MusicConfig : RakshaItem
	{
		[DefaultValue("")]
		public string AppleMusicSyncReward_id = string.Empty;

		private ChestTemplate _AppleMusicSyncReward;

		[JsonIgnore]
		public ChestTemplate AppleMusicSyncReward
		{
			get
			{
				// The chest lookup by id runs only when _IsPropertyDirty returns true; otherwise
				// the cached chest is returned.
				if (_IsPropertyDirty(_AppleMusicSyncReward, AppleMusicSyncReward_id))
				{
					_AppleMusicSyncReward = GetDb<GameConfig>().GetChestDatabaseById(AppleMusicSyncReward_id);
				}
				return _AppleMusicSyncReward;
			}
			set
			{
				// A null chest clears the id, so Write then omits key 1 and reading back yields an
				// empty id.
				AppleMusicSyncReward_id = value != null ? value.id : string.Empty;
				_AppleMusicSyncReward = value;
			}
		}

		[DefaultValue("")]
		public string AppleMusicUpsellUrl = string.Empty;
		

		public MusicConfig(RakshaRoot root)
			: base(root)
		{
		}

		public MusicConfig()
		{
		}


		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					AppleMusicSyncReward_id = _input.ReadString();
					break;

				case 2:
					AppleMusicUpsellUrl = _input.ReadString();
					break;

				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(AppleMusicSyncReward_id))
			{
				_output.Write(1, AppleMusicSyncReward_id);
			}
			if (!string.IsNullOrEmpty(AppleMusicUpsellUrl))
			{
				_output.Write(2, AppleMusicUpsellUrl);
			}
		}
	}
}
