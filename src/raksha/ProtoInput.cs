using System;
using System.Collections.Generic;
using System.Text;

namespace raksha
{
	/// <summary>
	/// Reads a message written by <see cref="ProtoOutput"/>: fields of a varint header (key and wire type) and a value;
	/// nested items and arrays are length-delimited and read inside a limit that ends where they end.
	/// </summary>
	public class ProtoInput
	{
		/// <summary> A place in the input to come back to, with the limit in force there. </summary>
		public struct CheckpointItem
		{
			internal int Position;
			internal int Limit;
			internal int WireType;
		}

		private readonly byte[] data;

		private int position;

		private int limit;

		private int wireType;

		private int key;

		public ProtoInput(byte[] data, RakshaRoot root)
		{
			this.data = data;
			this.limit = data.Length;
			this.Root = root;
		}

		public ProtoInput(byte[] data) : this(data, null)
		{
		}

		/// <summary> The root that every item read here belongs to. </summary>
		public RakshaRoot Root { get; private set; }

		/// <summary> Reads the next field's header and returns its key, or 0 at the end of the current message. </summary>
		public int ReadFieldHeader()
		{
			if (this.position >= this.limit)
			{
				return 0;
			}
			ulong header = this.ReadVarint();
			this.wireType = (int)(header & 7);
			this.key = (int)(header >> 3);
			return this.key;
		}

		/// <summary> Passes over the value of the field whose header was read last. </summary>
		public void Skip()
		{
			switch (this.wireType)
			{
			case ProtoOutput.VarintType:
				this.ReadVarint();
				break;
			case ProtoOutput.LengthType:
				this.Advance(this.ReadLength());
				break;
			case ProtoOutput.Fixed32Type:
				this.Advance(4);
				break;
			default:
				throw new FormatException("Unknown wire type " + this.wireType);
			}
		}

		/// <summary> Enters the length-delimited value that follows, so that its own field keys can be scanned. </summary>
		public CheckpointItem StartCheckPoint()
		{
			var point = new CheckpointItem { Position = this.position, Limit = this.limit, WireType = this.wireType };
			this.limit = this.ReadLength() + this.position;
			return point;
		}

		/// <summary> Goes back to where <see cref="StartCheckPoint"/> was called. </summary>
		public void RestoreCheckpoint(CheckpointItem point)
		{
			this.position = point.Position;
			this.limit = point.Limit;
			this.wireType = point.WireType;
		}

		public string ReadString()
		{
			int length = this.ReadLength();
			int start = this.position;
			this.Advance(length);
			return Encoding.UTF8.GetString(this.data, start, length);
		}

		public int ReadInt()
		{
			return (int)this.ReadVarint();
		}

		public uint ReadUint()
		{
			return (uint)this.ReadVarint();
		}

		public long ReadLong()
		{
			return (long)this.ReadVarint();
		}

		public ulong ReadUlong()
		{
			return this.ReadVarint();
		}

		public int ReadIntZ()
		{
			uint value = (uint)this.ReadVarint();
			return (int)(value >> 1) ^ -(int)(value & 1);
		}

		public long ReadLongZ()
		{
			ulong value = this.ReadVarint();
			return (long)(value >> 1) ^ -(long)(value & 1);
		}

		public bool ReadBool()
		{
			return this.ReadVarint() != 0;
		}

		public float ReadFloat()
		{
			int start = this.position;
			this.Advance(4);
			return BitConverter.Int32BitsToSingle(
				this.data[start] | this.data[start + 1] << 8 | this.data[start + 2] << 16 | this.data[start + 3] << 24);
		}

		public string[] ReadStrings()
		{
			return this.ReadArray(this.ReadString);
		}

		public int[] ReadInts()
		{
			return this.ReadArray(this.ReadInt);
		}

		public uint[] ReadUints()
		{
			return this.ReadArray(this.ReadUint);
		}

		public long[] ReadLongs()
		{
			return this.ReadArray(this.ReadLong);
		}

		public int[] ReadIntZs()
		{
			return this.ReadArray(this.ReadIntZ);
		}

		public long[] ReadLongZs()
		{
			return this.ReadArray(this.ReadLongZ);
		}

		/// <summary> Reads the length-delimited value that follows into the given item. </summary>
		public ProtoItem ReadObject(ProtoItem item)
		{
			int outer = this.limit;
			this.limit = this.ReadLength() + this.position;
			item.Read(this);
			this.position = this.limit;
			this.limit = outer;
			return item;
		}

		public ProtoItem ReadObject(Type type)
		{
			return this.ReadObject((ProtoItem)Activator.CreateInstance(type));
		}

		public T ReadObject<T>() where T : ProtoItem, new()
		{
			return (T)this.ReadObject(new T());
		}

		/// <summary> Reads an item array, each element a new item of the given type. </summary>
		public Array ReadObjects(Type type)
		{
			return this.ReadObjects(type, input => input.ReadObject(type));
		}

		/// <summary> Reads an item array, each element made and read by the factory, which starts at that element's length. </summary>
		public Array ReadObjects(Type type, Func<ProtoInput, ProtoItem> factory)
		{
			ProtoItem[] items = this.ReadArray(() => factory(this));
			Array array = Array.CreateInstance(type, items.Length);
			items.CopyTo(array, 0);
			return array;
		}

		public T[] ReadObjects<T>() where T : ProtoItem, new()
		{
			return (T[])this.ReadObjects(typeof(T));
		}

		/// <summary> Reads a packed array, or a run of fields of the same key with one element each (enum arrays are written so). </summary>
		private T[] ReadArray<T>(Func<T> readElement)
		{
			var items = new List<T>();
			if (this.wireType == ProtoOutput.VarintType)
			{
				do
				{
					items.Add(readElement());
				}
				while (this.NextFieldHasKey(this.key));
				return items.ToArray();
			}
			int outer = this.limit;
			this.limit = this.ReadLength() + this.position;
			while (this.position < this.limit)
			{
				items.Add(readElement());
			}
			this.limit = outer;
			return items.ToArray();
		}

		/// <summary> Reads the next field's header if it has that key and the same wire type; otherwise stays where it is. </summary>
		private bool NextFieldHasKey(int key)
		{
			int start = this.position;
			int type = this.wireType;
			if (this.ReadFieldHeader() == key && this.wireType == type)
			{
				return true;
			}
			this.position = start;
			this.wireType = type;
			this.key = key;
			return false;
		}

		private ulong ReadVarint()
		{
			ulong value = 0;
			for (var shift = 0; shift < 64; shift += 7)
			{
				if (this.position >= this.limit)
				{
					throw new FormatException("Message ends inside a varint");
				}
				byte b = this.data[this.position++];
				value |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
				{
					return value;
				}
			}
			throw new FormatException("Varint longer than 64 bits");
		}

		private int ReadLength()
		{
			ulong length = this.ReadVarint();
			if (length > (ulong)(this.limit - this.position))
			{
				throw new FormatException("Length " + length + " runs past the end of the message");
			}
			return (int)length;
		}

		private void Advance(int count)
		{
			if (count > this.limit - this.position)
			{
				throw new FormatException("Message ends inside a field");
			}
			this.position += count;
		}
	}
}
