using System;
using System.IO;
using System.Text;

namespace raksha
{
	/// <summary>
	/// Writes items as binary messages: each field a varint header (key and wire type) and a value. Ints are varints,
	/// the Z variants zigzag varints, floats 4 bytes, strings UTF-8; strings, nested items and arrays are length-delimited.
	/// </summary>
	public class ProtoOutput
	{
		internal const int VarintType = 0;
		internal const int LengthType = 2;
		internal const int Fixed32Type = 5;

		private MemoryStream stream = new MemoryStream();

		/// <summary> The bytes written so far. </summary>
		public byte[] ToArray()
		{
			return this.stream.ToArray();
		}

		public void Write(uint key, int value)
		{
			this.Write(key, (long)value);
		}

		public void Write(uint key, uint value)
		{
			this.Write(key, (ulong)value);
		}

		public void Write(uint key, long value)
		{
			this.Write(key, (ulong)value);
		}

		public void Write(uint key, ulong value)
		{
			this.WriteHeader(key, VarintType);
			this.WriteVarint(value);
		}

		public void Write(uint key, bool value)
		{
			this.Write(key, value ? 1UL : 0UL);
		}

		public void Write(uint key, float value)
		{
			this.WriteHeader(key, Fixed32Type);
			this.WriteFloat(value);
		}

		public void WriteZ(uint key, int value)
		{
			this.Write(key, ZigZag(value));
		}

		public void WriteZ(uint key, long value)
		{
			this.Write(key, ZigZag(value));
		}

		/// <summary> Writes a string; a null one is not written. </summary>
		public void Write(uint key, string value)
		{
			if (value != null)
			{
				this.WriteHeader(key, LengthType);
				this.WriteString(value);
			}
		}

		public void Write(uint key, string[] values)
		{
			this.WriteArray(key, values, this.WriteString);
		}

		public void Write(uint key, int[] values)
		{
			this.WriteArray(key, values, value => this.WriteVarint((ulong)(long)value));
		}

		public void Write(uint key, uint[] values)
		{
			this.WriteArray(key, values, value => this.WriteVarint(value));
		}

		public void Write(uint key, long[] values)
		{
			this.WriteArray(key, values, value => this.WriteVarint((ulong)value));
		}

		public void WriteZ(uint key, int[] values)
		{
			this.WriteArray(key, values, value => this.WriteVarint(ZigZag(value)));
		}

		public void WriteZ(uint key, long[] values)
		{
			this.WriteArray(key, values, value => this.WriteVarint(ZigZag(value)));
		}

		/// <summary> Writes an item nested in this message, length-delimited; a null one is not written. </summary>
		public void Write(uint key, ProtoItem item, bool heap)
		{
			if (item != null)
			{
				this.WriteHeader(key, LengthType);
				this.WriteNested(item.Write);
			}
		}

		/// <summary> Writes an item array as one field; a null element comes back as an item with its defaults. </summary>
		public void Write(uint key, ProtoItem[] items)
		{
			this.WriteArray(key, items, item => this.WriteNested(output => { if (item != null) item.Write(output); }));
		}

		private void WriteArray<T>(uint key, T[] values, Action<T> writeElement)
		{
			if (values != null)
			{
				this.WriteHeader(key, LengthType);
				this.WriteNested(output =>
				{
					foreach (T value in values)
					{
						writeElement(value);
					}
				});
			}
		}

		/// <summary> Writes what the writer writes, preceded by its length. </summary>
		private void WriteNested(Action<ProtoOutput> writer)
		{
			MemoryStream outer = this.stream;
			this.stream = new MemoryStream();
			writer(this);
			byte[] bytes = this.stream.ToArray();
			this.stream = outer;
			this.WriteBytes(bytes);
		}

		private void WriteHeader(uint key, int wireType)
		{
			this.WriteVarint((ulong)key << 3 | (uint)wireType);
		}

		private void WriteString(string value)
		{
			this.WriteBytes(Encoding.UTF8.GetBytes(value));
		}

		private void WriteBytes(byte[] bytes)
		{
			this.WriteVarint((ulong)bytes.Length);
			this.stream.Write(bytes, 0, bytes.Length);
		}

		private void WriteFloat(float value)
		{
			int bits = BitConverter.SingleToInt32Bits(value);
			for (var i = 0; i < 4; i++)
			{
				this.stream.WriteByte((byte)(bits >> (8 * i)));
			}
		}

		private void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				this.stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			this.stream.WriteByte((byte)value);
		}

		private static ulong ZigZag(long value)
		{
			return (ulong)((value << 1) ^ (value >> 63));
		}
	}
}
