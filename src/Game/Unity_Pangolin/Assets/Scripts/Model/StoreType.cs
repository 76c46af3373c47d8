/*
 * Store kinds use explicit numbers, and Unknown is zero, so an unset value reads as Unknown.
 */
namespace com.torvinex.pangolin.model
{
	public enum StoreType
	{
		Unknown = 0,
		GooglePlay = 1,
		AppStore = 2
	}
}
