/*
 * Holds a reward that grants one player buff. The buff is stored as an id string and resolved on
 * demand to a PlayerBuffTemplate through GameConfig. ReadKey and Write keep that id under key 1.
 * The two interface implementations expose the resolved buff, the raw id, a fixed tracking group
 * name and the base database lookup.
 */
using System.ComponentModel;
using JsonFx.Json;
using com.torvinex.pangolin.config;
using com.torvinex.sharedlang;
using raksha;
namespace com.torvinex.pangolin.config
{
	public class PlayerBuffRewardTemplate : RakshaItem, IPlayerBuffReward, ISpecificRewardBase
	{
		[JsonIgnore]
		public PlayerBuffTemplate playerBuff
		{
			get
			{
				if(_IsPropertyDirty( _playerBuff, playerBuff_id )) { _playerBuff = GetDb<GameConfig>().GetPlayerBuffTemplateById( playerBuff_id ); }
				return _playerBuff;
			}
			set
			{
				// Keeps the id and the cache in step, and a null value stores an empty id.
				playerBuff_id = value != null ? value.Id : string.Empty; _playerBuff = value;
			}
		}
		private PlayerBuffTemplate _playerBuff;
		[DefaultValue("")]
		public string playerBuff_id = string.Empty;
		public PlayerBuffRewardTemplate(RakshaRoot root) : base(root) { }
		public PlayerBuffRewardTemplate() : base() { }
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key) {
				case 1:
					playerBuff_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			_output.Write( 1, playerBuff_id );
		}
		PlayerBuffTemplate IPlayerBuffReward.PlayerBuff
		{
			get
			{
				return playerBuff;
			}
		}
		string IPlayerBuffReward.PlayerBuffId
		{
			get
			{
				return playerBuff_id;
			}
		}
		string ISpecificRewardBase.GetTrackingRewardItemGroup()
		{
			return "PlayerBuffReward";
		}
		T ISpecificRewardBase.GetDb<T>()
		{
			return base.GetDb<T>();
		}
	}
}
