/*
 * Describes one reward band of a holiday leaderboard: a rank range from rankTop to rankBottom, an
 * optional chest and a list of reward templates. The chest and rewards are held as ids and
 * resolved lazily through GameConfig. ReadKey and Write share keys 1, 2, 4 and 5; key 3 has no
 * case and is skipped on read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using raksha;
using com.torvinex.sharedlang;
using TorviNex.Linq;
using JsonFx.Json;

namespace com.torvinex.pangolin.config {
	public class HolidayRewardTier : RakshaItem
	{
		public int rankTop;
		public int rankBottom;

		private ChestTemplate _chest = null;
		[DefaultValue("")]
		public string chest_id = String.Empty;
		private RewardTemplate[] _rewards = null;
		public string[] rewards_id = new string[0];


		public HolidayRewardTier(RakshaRoot root) : base(root)
		{
		}

		public HolidayRewardTier() : base()
		{
		}

		[JsonIgnore]
		public ChestTemplate chest
		{
			get
			{
				// Fetched again only when _IsPropertyDirty returns true for the cached chest and
				// chest_id.
				if(_IsPropertyDirty(this._chest, this.chest_id))
				{
					this._chest = GetDb<GameConfig>().GetChestDatabaseById(this.chest_id);
				}
				return this._chest;
			}
			set
			{
				this.chest_id=(value != null ? value.id : String.Empty);
				this._chest = value;
			}
		}

		[JsonIgnore]
		public RewardTemplate[] rewards
		{
			get
			{
				// Filled once while null; later edits to rewards_id alone do not reload it.
				if(this._rewards == null)
				{
					this._rewards = GetDb<GameConfig>().GetHolidayRewardsList(this.rewards_id);
				}
				return this._rewards;
			}
			set
			{
				this.rewards_id=_GetListIds<RewardTemplate>(value, o=>o.id);
				this._rewards = value;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch(_key) {
			case 1 : {
				this.rankTop = _input.ReadIntZ();
				break;
			}
			case 2 : {
				this.rankBottom = _input.ReadIntZ();
				break;
			}
			case 4 : {
				this.chest_id = _input.ReadString();
				break;
			}
			case 5 : {
				this.rewards_id = _input.ReadStrings();
				break;
			}
			default: {
				_input.Skip();
				break;
			}
			}
		}

		public override void Write(ProtoOutput _output) {
			_output.WriteZ(1, this.rankTop);
			_output.WriteZ(2, this.rankBottom);
			// An empty chest_id is left out, so a record read back keeps the field's current
			// value, String.Empty on a new instance.
			if(!String.IsNullOrEmpty(chest_id)) {
				_output.Write(4, this.chest_id);
			}
			_output.Write(5, this.rewards_id);
		}
	}
}
