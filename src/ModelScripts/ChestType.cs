/*
 * Declares chest kinds; All is the zero member and so the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum ChestType
	{
		All,
		Gacha_Any,
		Gacha_Box
	}
}
