/*
 * Mission categories; Legacy is 0, the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum MissionCategoryType
	{
		Legacy,
		Tutorial,
		Daily,
		Event
	}
}
