using System;

namespace raksha
{
	/// <summary>
	/// Msecs fields count milliseconds from this, so 86400000 gives 2 January 1970.
	/// </summary>
	public static class RakshaConstants
	{
		/// <summary> The origin of every *Msecs date field: the Unix epoch, UTC. </summary>
		public static readonly DateTime Epoch = DateTime.UnixEpoch;
	}
}
