/*
 * Declares outcomes of starting an event; Unknown is the zero member and the default.
 */
namespace com.torvinex.pangolin.commands
{
	public enum StartEventResult
	{
		Unknown,
		Ok,
		EventNotStarted,
		NonExistentEvent
	}
}
