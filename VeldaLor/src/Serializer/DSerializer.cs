using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace VeldaLor.Serializer
{
	/// <summary>
	/// A run-order command or answer (DataTable) as the bytes sent between the proxy and the stub.
	/// </summary>
	public class DSerializer
	{
		public static byte[] ToByteBuffer(DataTable table)
		{
			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, table);
			return stream.ToArray();
		}

		public static DataTable ToObject(byte[] buffer)
		{
			MemoryStream stream = new MemoryStream(buffer);
			return (DataTable)new BinaryFormatter().Deserialize(stream);
		}
	}
}
