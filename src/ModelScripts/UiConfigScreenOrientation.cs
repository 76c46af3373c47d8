/*
 * Screen orientation options; Unknown is 0, so an unset value reads as Unknown.
 */
namespace com.torvinex.pangolin.config
{
	public enum UiConfigScreenOrientation
	{
		Unknown,
		Portrait,
		PortraitUpsideDown,
		Landscape,
		LandscapeLeft,
		LandscapeRight,
		AutoRotation
	}
}
