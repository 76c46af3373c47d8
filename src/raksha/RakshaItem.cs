using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace raksha
{
	/// <summary> An item that belongs to a root and resolves its linked items through the root's databases. </summary>
	public abstract class RakshaItem : ProtoItem
	{
		private static readonly ConcurrentDictionary<Type, FieldInfo> idFields = new ConcurrentDictionary<Type, FieldInfo>();

		protected RakshaItem(RakshaRoot root) : base(root)
		{
		}

		protected RakshaItem()
		{
		}

		public RakshaRoot Root
		{
			get { return this._root; }
		}

		public virtual RakshaItem SetRoot(RakshaRoot root)
		{
			this._root = root;
			return this;
		}

		/// <summary> Reads the item, which then belongs to the input's root. </summary>
		public override void Read(ProtoInput input)
		{
			if (input.Root != null && input.Root != this._root)
			{
				this.SetRoot(input.Root);
			}
			base.Read(input);
		}

		public T GetDb<T>() where T : RakshaDatabase
		{
			return this._root == null ? null : this._root.GetDb<T>();
		}

		/// <summary> True when a linked item must be looked up again: none is held, or the one held is not the item of that id. </summary>
		protected bool _IsPropertyDirty(object cached, object id)
		{
			if (cached == null)
			{
				return true;
			}
			FieldInfo idField = idFields.GetOrAdd(cached.GetType(), FindIdField);
			return idField == null || !object.Equals(idField.GetValue(cached), id);
		}

		private static FieldInfo FindIdField(Type type)
		{
			return type.GetField("id", BindingFlags.Public | BindingFlags.Instance)
				?? type.GetField("id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
		}

		/// <summary> The ids of a list of linked items, as its *_id field holds them. </summary>
		protected string[] _GetListIds<T>(T[] items, Func<T, string> getId)
		{
			if (items == null)
			{
				return new string[0];
			}
			var ids = new string[items.Length];
			for (var i = 0; i < items.Length; i++)
			{
				ids[i] = items[i] != null ? getId(items[i]) : string.Empty;
			}
			return ids;
		}
	}
}
