/*
 * Base for typed reward views: fetches a database by its type and gives a tracking item group.
 */
using raksha;

namespace com.torvinex.pangolin.config
{
	public interface ISpecificRewardBase
	{
		T GetDb<T>() where T : RakshaDatabase;

		string GetTrackingRewardItemGroup();
	}
}
