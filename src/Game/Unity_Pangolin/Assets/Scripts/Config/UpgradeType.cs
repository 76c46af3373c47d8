/*
 * Enumerates upgrade slots in numbered blocks with deliberate gaps between the blocks.
 */
namespace com.torvinex.pangolin.config
{
    public enum UpgradeType
    {
        /// <summary>
        /// MainWeapon1 is fixed at zero and each following member counts up by one, so Pickup15 is
        /// 21.
        /// </summary>
        MainWeapon1 = 0,
        MainWeapon2,
        Buff,
        Armor,
        SideWeapon1,
        SideWeapon2,
        SideWeapon3,
        Pickup1,
        Pickup2,
        Pickup3,
        Pickup4,
        Pickup5,
        Pickup6,
        Pickup7,
        Pickup8,
        Pickup9,
        Pickup10,
        Pickup11,
        Pickup12,
        Pickup13,
        Pickup14,
        Pickup15,

        /// <summary>
        /// This block restarts at 30, leaving 22 through 29 unassigned, so Transformation9 is 38.
        /// </summary>
        Transformation1 = 30,
        Transformation2,
        Transformation3,
        Transformation4,
        Transformation5,
        Transformation6,
        Transformation7,
        Transformation8,
        Transformation9,

        /// <summary>
        /// None sits at 1000, far above every other member.
        /// </summary>
        None = 1000,
    }
}
