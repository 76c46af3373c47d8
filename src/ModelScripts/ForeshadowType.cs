/*
 * Foreshadow placement, Screen (0, the default) or World (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum ForeshadowType
	{
		Screen,
		World
	}
}
