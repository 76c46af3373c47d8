using System;

namespace TorviNex.Linq
{
	public static class ArrayExtensions
	{
		/// <summary> Replaces the array with a copy that has the item added at its end. </summary>
		public static void AddToArray<T>(ref T[] array, T item)
		{
			Array.Resize(ref array, array.Length + 1);
			array[array.Length - 1] = item;
		}

		public static T[] FindAll<T>(this T[] array, Predicate<T> match)
		{
			return Array.FindAll(array, match);
		}
	}
}
