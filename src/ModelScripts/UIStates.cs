/*
 * UI screens and dialogs, from None (0, the default) to HolidayReward (14).
 */
namespace com.torvinex.pangolin.config
{
	public enum UIStates
	{
		None,
		MainMenu,
		Garage,
		Drones,
		Pickups,
		Shop,
		Missions,
		Leagues,
		Options,
		NameChange,
		Tutorial,
		LevelUp,
		BasicDialog,
		Holiday,
		HolidayReward
	}
}
