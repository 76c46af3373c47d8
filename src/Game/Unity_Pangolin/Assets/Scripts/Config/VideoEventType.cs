/*
 * The members are numbered implicitly from zero, so AfterFirstRace is 0 and Interstitial is 3.
 */
namespace com.torvinex.pangolin.config
{
	public enum VideoEventType
	{
		AfterFirstRace,
		OnMainMenu,
		OnRaceResults,
		Interstitial,
	}
}
