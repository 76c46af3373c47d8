using System;
using System.Collections.Generic;

namespace raksha
{
	/// <summary> Holds the loaded config databases, one of each type, through which items resolve their links. </summary>
	public class RakshaRoot
	{
		private readonly Dictionary<Type, RakshaDatabase> databases = new Dictionary<Type, RakshaDatabase>();

		public T GetDb<T>() where T : RakshaDatabase
		{
			RakshaDatabase db;
			this.databases.TryGetValue(typeof(T), out db);
			return (T)db;
		}

		internal void AddDb(RakshaDatabase db)
		{
			this.databases[db.GetType()] = db;
		}
	}
}
