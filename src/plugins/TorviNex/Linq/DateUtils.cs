using System;

namespace TorviNex.Linq
{
	public static class DateUtils
	{
		/// <summary> Whole seconds from the Unix epoch to the given UTC time. </summary>
		public static long DateTimeToUnixSecs(DateTime dateTime)
		{
			return (long)(dateTime - DateTime.UnixEpoch).TotalSeconds;
		}
	}
}
