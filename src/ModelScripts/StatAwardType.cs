/*
 * Stat award mode, Set (0, the default) or Add (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum StatAwardType
	{
		Set,
		Add
	}
}
