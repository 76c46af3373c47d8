/*
 * The modes are numbered implicitly from zero, so Anywhere is the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum WordSanitizationMode
	{
		Anywhere,
		StartOfWordOnly,
		EndOfWordOnly,
		WholeWordOnly,
	}
}
