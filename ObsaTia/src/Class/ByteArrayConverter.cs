/*
 * Copies a byte array into a TYPE value, pinning the array while Marshal reads it.
 */
using System.Runtime.InteropServices;

namespace ObsaTia.Class
{
  public class ByteArrayConverter<TYPE>
  {
	public static TYPE BytesToStructure(byte[] bytes)
	{
	  GCHandle pinnedPacket = GCHandle.Alloc(bytes, GCHandleType.Pinned);
	  var result = (TYPE)Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(), typeof (TYPE));
	  pinnedPacket.Free();
	  return result;
	}
  }
}
