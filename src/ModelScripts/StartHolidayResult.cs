/*
 * Outcomes of starting a holiday; Unknown is 0, the default value.
 */
namespace com.torvinex.pangolin.commands
{
	public enum StartHolidayResult
	{
		Unknown,
		Ok,
		RegistrationNotOpen,
		NonExistentHoliday
	}
}
