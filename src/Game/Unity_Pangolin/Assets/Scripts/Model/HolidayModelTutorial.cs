namespace com.torvinex.pangolin.model
{
	/// <summary>
	/// Holiday tutorial types that match when is the tutorial popup triggered and what does it need to show.
	/// </summary>
	public enum HolidayModelTutorial
	{
		// No tutorial. The holiday model was not parsed yet or this holiday has no tutorial.
		None = 0,
		// Pre-registration (can participate in T-2 days from the start).
		Pre = 1,
		// Registration.
		Registration = 2,
		// Running.
		Running = 3,
		// Running (last day reminder).
		RunningReminder = 4,
		// Results.
		Results = 5,
	}
}
