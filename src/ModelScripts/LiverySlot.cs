/*
 * Declares livery slot kinds; None is the zero member and so the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum LiverySlot
	{
		None,
		Plain,
		TwoTone1,
		TwoTone2,
		TwoTone3,
		TwoTone4,
		TwoTone5,
		ThreeTone1,
		ThreeTone2,
		ThreeTone3,
		ThreeTone4,
		ThreeTone5
	}
}
