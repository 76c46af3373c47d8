using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.pangolin.config
{
	public class SkinRewardTemplate : RakshaItem, ISkinReward
	{
		/// <summary>
		/// Reward id of StatItem in case of StatReward or ItemId in case of Item
		/// </summary>
		[DefaultValue(0)]
		public uint? skin_id = null;
		
		/// <summary>
		/// Id that is passed in the signed request to notify the server of the RewardTemplate id.
		/// </summary>
		[DefaultValue("")]
		public string oldSkinId = string.Empty;

		private SkinConfig _skin;
		public SkinRewardTemplate(RakshaRoot root) : base(root) { }
		public SkinRewardTemplate() { }
		
		/// <summary>
		/// Reward id of StatItem in case of StatReward or ItemId in case of Item
		/// </summary>
		[JsonIgnore]
		public SkinConfig skin {
			get {
				if(this._IsPropertyDirty(this._skin, this.skin_id))
					this._skin = this.skin_id != null ? this.GetDb<GameConfig>().GetSkinConfigById(this.skin_id.Value) : null;
				return this._skin;
			}
			set {
				this.skin_id = value != null ? (uint?)value.id : null;
				this._skin = value;
			}
		}
		
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key) {
			case 1:
				this.oldSkinId = _input.ReadString();
				break;
			case 2:
				this.skin_id = _input.ReadUint();
				break;
			default:
				_input.Skip();
				break;
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			if(!string.IsNullOrEmpty(this.oldSkinId)) {
				_output.Write(1, this.oldSkinId);
			}
			if(this.skin_id.HasValue && this.skin_id != 0) {
				_output.Write(2, this.skin_id.Value);
			}
		}

		string ISpecificRewardBase.GetTrackingRewardItemGroup() {
			return "SkinReward";
		}

		SkinConfig ISkinReward.Skin {
			get {
				return this.skin;
			}
		}

		uint? ISkinReward.SkinId {
			get {
				return this.skin_id;
			}
		}

		T ISpecificRewardBase.GetDb<T>() {
			return base.GetDb<T>();
		}
	}
}
