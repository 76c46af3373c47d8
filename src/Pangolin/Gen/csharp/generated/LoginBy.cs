/*
 * Enum with a single member, slideme, whose value is zero.
 */
namespace com.torvinex.pangolin.model
{
	public enum LoginBy
	{
		slideme = 0
	}
}
