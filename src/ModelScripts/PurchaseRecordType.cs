/*
 * Which kind of id a purchase record holds; ShopItemId is 0, the default.
 */
namespace com.torvinex.pangolin.config
{
	public enum PurchaseRecordType
	{
		ShopItemId,
		IAPChestId
	}
}
