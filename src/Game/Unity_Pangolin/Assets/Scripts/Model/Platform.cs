/*
 * Lists client platforms with explicit, fixed integer values.
 */
namespace com.torvinex.pangolin.model
{
	public enum Platform
	{
		/// <summary>
		/// A default-initialized Platform reads as NA.
		/// </summary>
		NA = 0,
		IOS = 1,
		ANDROID = 2,
		WEB = 3,
		WINDOWS_PHONE = 4,
		UNUSED5 = 5,
		UNUSED6 = 6
	}
}
