/*
 * Reads the name and time stamp fields of the header from tag data bytes. Each field is a fixed
 * 32-char block, and reading one moves curPos past the whole block.
 */
using System;

namespace BradeVel.Drivers.ROC_ETIP
{
	public partial class DriverStorage
	{
		/// <summary>
		/// Reads the name WriteName stores: 32 two-byte chars, ending at the first zero.
		/// </summary>
		void ReadName( ref int curPos, ref byte[] tagDataBytes )
		{
			m_Name = ReadFixedString( ref curPos, tagDataBytes );
		}

		void ReadTimeStamp( ref int curPos, ref byte[] tagDataBytes )
		{
			m_TimeStamp = ReadFixedString( ref curPos, tagDataBytes );
		}

		static string ReadFixedString( ref int curPos, byte[] tagDataBytes )
		{
			string str = "";
			bool bEnd = false;
			for (int i = 0; i < 32; i++)
			{
				char c = BitConverter.ToChar(tagDataBytes, curPos);
				curPos += 2;
				if (c == '\0')
					bEnd = true;
				// Characters after the first zero are still read and skipped, so curPos always
				// advances 64 bytes.
				if (!bEnd)
					str += c;
			}
			return str;
		}
	}
}
