/*
 * Describes a reward source: its chest name, open sprite, prefab, chest type, UI enable group and
 * the rewards it may give.
 */
using com.torvinex.sharedlang;

namespace com.torvinex.pangolin.config
{
	public interface IRewardsSourceInfo
	{
		string UIEnableGroup { get; }
		Translation ChestName { get; }
		string ChestOpenSprite { get; }
		string PrefabResource { get; }  
		ChestType ChestType { get; }  
        Reward[] GetPossibleRewards();
	}
}
