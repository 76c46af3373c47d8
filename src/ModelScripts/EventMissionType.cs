/*
 * Sequence is pinned to 1, so the default value 0 names no member.
 */
namespace com.torvinex.pangolin.config
{
	public enum EventMissionType
	{
		Sequence = 1
	}
}
