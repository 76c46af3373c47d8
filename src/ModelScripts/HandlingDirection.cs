/*
 * Handling axis, Horizontal (0, the default) or Vertical (1).
 */
namespace com.torvinex.pangolin.config
{
	public enum HandlingDirection
	{
		Horizontal,
		Vertical
	}
}
