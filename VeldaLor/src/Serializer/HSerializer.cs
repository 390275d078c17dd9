using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace VeldaLor.Serializer
{
	/// <summary>
	/// A dialog request or answer (Hashtable) as the bytes sent between the proxy and the stub.
	/// </summary>
	public class HSerializer
	{
		public static byte[] ToByteBuffer(Hashtable table)
		{
			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, table);
			return stream.ToArray();
		}

		/// <summary>
		/// Gives null when the bytes hold something other than a Hashtable (a run-order
		/// DataTable), so the stub can tell the two kinds of request apart.
		/// </summary>
		public static Hashtable ToObject(byte[] buffer)
		{
			MemoryStream stream = new MemoryStream(buffer);
			return new BinaryFormatter().Deserialize(stream) as Hashtable;
		}
	}
}
