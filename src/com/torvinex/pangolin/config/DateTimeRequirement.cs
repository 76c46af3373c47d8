/*
 * Tests whether a moment lies between StartDate and EndDate, both ends included.
 */
namespace com.torvinex.pangolin.config
{
	public partial class DateTimeRequirement
	{
		public bool ContainsDate(System.DateTime dt) {
			return StartDate <= dt && dt <= EndDate;
		}
	}
}
