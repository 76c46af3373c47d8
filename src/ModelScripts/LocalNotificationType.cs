/*
 * Local notification kinds; Unknown is 0, the default value.
 */
namespace com.torvinex.pangolin.config
{
	public enum LocalNotificationType
	{
		Unknown,
		Constant,
		KeyRecharge,
		JobRecharge,
		ShopItemExpiry,
		Scheduled
	}
}
