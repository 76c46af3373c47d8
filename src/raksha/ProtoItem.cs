namespace raksha
{
	/// <summary> An item that reads and writes itself as one binary message of keyed fields. </summary>
	public abstract class ProtoItem
	{
		protected RakshaRoot _root;

		protected ProtoItem(RakshaRoot root)
		{
			this._root = root;
		}

		protected ProtoItem()
		{
		}

		/// <summary> Reads the fields of this item up to the end of the current message. </summary>
		public virtual void Read(ProtoInput input)
		{
			int key;
			while ((key = input.ReadFieldHeader()) != 0)
			{
				this.ReadKey(key, input);
			}
		}

		protected abstract void ReadKey(int _key, ProtoInput _input);

		public abstract void Write(ProtoOutput _output);
	}
}
