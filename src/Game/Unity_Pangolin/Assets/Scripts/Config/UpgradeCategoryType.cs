/*
 * Lists the upgrade categories; NA is zero, so any unset value defaults to it.
 */
namespace com.torvinex.pangolin.config
{
	public enum UpgradeCategoryType
	{
		NA,
		Vehicles,
		Drones,
		Pickups,
	}
}
