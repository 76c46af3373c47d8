using System;
using System.Collections.Generic;

namespace raksha
{
	/// <summary> The items of one database array by their id, valid while that array stays in place. </summary>
	public class ArrayByIdCache
	{
		private readonly Array array;

		private readonly Dictionary<object, object> items;

		public ArrayByIdCache(Array array, int length)
		{
			this.array = array;
			this.items = new Dictionary<object, object>(length);
		}

		public bool IsValidFor(Array array)
		{
			return ReferenceEquals(this.array, array);
		}

		public object this[object id]
		{
			set
			{
				this.items[id] = value;
			}
		}

		public bool TryGetValue(object id, out object item)
		{
			return this.items.TryGetValue(id, out item);
		}
	}
}
