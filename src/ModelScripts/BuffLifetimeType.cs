/*
 * Buff lifetime options; Timed is 0, so it is the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum BuffLifetimeType
	{
		Timed,
		Permanent,
		SingleUse
	}
}
