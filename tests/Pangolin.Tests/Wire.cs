using raksha;

namespace Pangolin.Tests
{
	/// <summary> Writes an item the way a caller does and reads it back into a new one. </summary>
	static class Wire
	{
		public static byte[] Bytes(ProtoItem item)
		{
			var output = new ProtoOutput();
			item.Write(output);
			return output.ToArray();
		}

		/// <summary>
		/// The optional root goes to the input, so ids read there can resolve against it.
		/// </summary>
		public static T RoundTrip<T>(T item, RakshaRoot root = null) where T : ProtoItem, new()
		{
			var copy = new T();
			copy.Read(new ProtoInput(Bytes(item), root));
			return copy;
		}
	}
}
