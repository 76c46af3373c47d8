/*
 * Lane layouts an AI spawn can use, numbered 0–3 in the order listed.
 */
namespace com.torvinex.pangolin.config
{
	public enum AISpawnMode
	{
		StandardLanes,
		RightSideLanes,
		BottomLanes,
		LeftSideLanes
	}
}
