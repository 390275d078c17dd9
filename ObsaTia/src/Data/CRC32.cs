/*
 * Computes a CRC-32 checksum as a HashAlgorithm. It uses a 256-entry lookup table built once and a
 * running register that is updated byte by byte and inverted at the end.
 */
using System;
using System.Security.Cryptography;

namespace ObsaTia.Data
{
	public class CRC32 : HashAlgorithm
	{
		private uint value;

		private static readonly uint[] crc_table;

		static CRC32()
		{
			crc_table = new uint[256];

			for (int i=0; i<crc_table.Length; ++i)
			{
				uint v = (uint)i;
				for (int j=0; j<8; ++j)
				{
					if ((v & 0x1) != 0)
					{
						// A set low bit is shifted out and the constant is XORed in; after eight
						// steps the entry holds the remainder for byte i.
						v = 0xEDB88320 ^ (v >> 1);
					}
					else
					{
						v = v >> 1;
					}
				}
				crc_table[i] = v;
			}
		}

		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			for (int i=0, idx=ibStart; i<cbSize; ++i, ++idx)
			{
				// The register's low byte XORed with the input byte picks a table entry, which is
				// XORed with the register shifted right by eight.
				value = crc_table[(value ^ array[idx]) & 0xFF] ^ (value >> 8);
			}
		}

		protected override byte[] HashFinal()
		{
			value ^= 0xffffffff;
			
			return BitConverter.GetBytes(value);
		}

		public override void Initialize()
		{
			value = 0xffffffff;
		}
	}
}
