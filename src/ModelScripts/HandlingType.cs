/*
 * Handling mode, Fixed (0, the default) or Input (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum HandlingType
	{
		Fixed,
		Input
	}
}
