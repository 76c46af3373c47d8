/*
 * Stat scope options, from Global (0, the default) to Event (5).
 */
namespace com.torvinex.pangolin.config
{
	public enum StatScopeType
	{
		Global,
		Race,
		Transformation,
		Session,
		Day,
		Event
	}
}
