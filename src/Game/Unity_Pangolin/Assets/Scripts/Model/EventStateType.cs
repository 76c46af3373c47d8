namespace com.torvinex.pangolin.model
{
	/// <summary>
	/// Values are implicit, 0 to 3 in declaration order; reordering or inserting members changes
	/// their numbers.
	/// </summary>
	public enum EventStateType
	{
		/// <summary>The event is not available, not visible to the user.</summary>
		Inactive,
		/// <summary>The event is planned, its registrations are allowed. It still lacks players.</summary>
		Starting,
		/// <summary>The event is active, players can compete in it and its results are calculated.</summary>
		Active,
		/// <summary>Time is up, the event is waiting inactive to be cleaned up in a day or so.</summary>
		Finished,
	}
}
