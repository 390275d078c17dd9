using System;
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Stores up to 3 array dimensions
	/// </summary>
	public class ArrayType
	{
		/// <summary>
		/// A dimension of 0 means unused; the count is taken from the highest nonzero one, so dims
		/// 5,0,2 count as three dimensions.
		/// </summary>
		private uint	m_Dim0 = 0,m_Dim1 = 0,m_Dim2 = 0;

		public ArrayType()
		{
		}

		/// <summary>
		/// Check the specified dimensions to see if they represent a valid array.
		/// </summary>
		/// <param name="dim0">First dimension to check.</param>
		/// <param name="dim1">Second dimension to check.</param>
		/// <param name="dim2">Third dimension to check.</param>
		/// <returns>0 if the specified dimensions represent a valid array. Greater than 0 indicates invalid array:  2-second dimension to check, 3-third dimension to check</returns>
		/// <remarks>Valid means it can hold at most 4294967295 items</remarks>
		public uint IsValidArray(uint dim0, uint dim1, uint dim2)
		{
			uint dimCount = 0;
			return IsValidArray(dim0, dim1, dim2, out dimCount);
		}

		/// <summary>
		/// Checks the product against UInt32.MaxValue in 64-bit arithmetic. On failure it returns
		/// the failing dimension number and in nMaxValue the largest size that dimension may have,
		/// e.g. dims 65536 and 65537 return 2 and 4294967295/65536 = 65535.
		/// </summary>
		public uint IsValidArray(uint dim0, uint dim1, uint dim2, out uint nMaxValue)
		{
			nMaxValue = 0;
			ulong finalDim = 0;

			switch (GetNumOfDim(dim0, dim1, dim2))
			{
				case 1:
					break;
				case 2:
					finalDim = (ulong)dim0 * dim1;

					if (finalDim > UInt32.MaxValue)
					{
						nMaxValue = UInt32.MaxValue / dim0;
						return 2;
					}
					break;
				case 3:
					finalDim = (ulong)dim0 * dim1 * dim2;

					if (finalDim > UInt32.MaxValue)
					{
						nMaxValue = (uint)(UInt32.MaxValue / ((ulong)dim0 * dim1));
						return 3;
					}
					break;
			}
			return 0;
		}

		/// <summary>
		/// Either all three dimensions are stored or none are.
		/// </summary>
		public bool AssignDimensions(uint dim0, uint dim1, uint dim2)
		{
			if (IsValidArray(dim0, dim1, dim2) > 0)
				return false;
			m_Dim0 = dim0;
			m_Dim1 = dim1;
			m_Dim2 = dim2;
			return true;
		}

		public uint Dim0
		{
			get { return m_Dim0; }
			// A value that would push the element count past UInt32.MaxValue is ignored without
			// any error.
			set { if (IsValidArray(value, Dim1, Dim2) == 0) m_Dim0 = value; }
		}

		public uint Dim1
		{
			get { return m_Dim1; }
			set { if (IsValidArray(Dim0, value, Dim2) == 0) m_Dim1 = value; }
		}

		public uint Dim2
		{
			get { return m_Dim2; }
			set { if (IsValidArray(Dim0, Dim1, value) == 0) m_Dim2 = value; }
		}

		/// <summary>
		/// Gets/sets the number of arrays that this object contain.
		/// </summary>
		/// <remarks>Setting it to anything > 3 will clear the array dimensions and set it to 0</remarks>
		public uint NumOfDim
		{
			get { return GetNumOfDim(m_Dim0, m_Dim1, m_Dim2); }
			set {
				switch (value)
				{
					case 0: m_Dim0 = m_Dim1 = m_Dim2 = 0; break;
					case 1: m_Dim1 = m_Dim2 = 0; break;
					case 2: m_Dim2 = 0; break;
					case 3: break;
					default: m_Dim0 = m_Dim1 = m_Dim2 = 0; break;
				}
			}
		}

		/// <summary>
		/// Returns the info string of the dimensions of this array this object contains
		/// </summary>
		public string InfoString
		{
			get
			{
				switch (NumOfDim)
				{
					case 1: return "[" + m_Dim0 + "]";
					case 2: return "[" + m_Dim0 + "," + m_Dim1 + "]";
					case 3: return "[" + m_Dim0 + "," + m_Dim1 + "," + m_Dim2 + "]";
					default: return "";
				}
			}
		}

		/// <summary>
		/// Returns the number of dimensions the dimensions passed in refer to.
		/// </summary>
		/// <param name="dim0">First dimension to check.</param>
		/// <param name="dim1">Second dimension to check.</param>
		/// <param name="dim2">Third dimension to check.</param>
		/// <returns>Number of dimensions dim0, dim1, dim2 refer to.  0 - None, 1 - Single dimension, 2 - Two dimensions, 3 - Three dimensions</returns>
		public uint GetNumOfDim(uint dim0, uint dim1, uint dim2)
		{
			if (dim2 > 0)
				return 3;
			if (dim1 > 0)
				return 2;
			if (dim0 > 0)
				return 1;
			return 0;
		}

		/// <summary>
		/// Gets the number of arrays this object contains.
		/// </summary>
		/// <returns>The total number of arrays that represents the dimensions of this array object.</returns>
		public uint GetArrayCount()
		{
			switch (NumOfDim)
			{
				case 1: return m_Dim0;
				case 2: return m_Dim0 * m_Dim1;
				case 3: return m_Dim0 * m_Dim1 * m_Dim2;
				default: return 0;
			}
		}
		
		/// <summary>
		/// Gets the size of this array in bytes.
		/// </summary>
		/// <returns>The size of this array in bytes.</returns>
		public uint SizeOf()
		{
			// Always 12 bytes, three 4-byte values, whatever the number of dimensions.
			return (uint)(Marshal.SizeOf(m_Dim0) * 3);
		}

		/// <summary>
		/// Reads three consecutive little-endian uint values and advances curPos by 12. Each goes
		/// through the validating setter, so an overflowing value is not stored.
		/// </summary>
		public void Load(ref int curPos, byte[] tagDataBytes)
		{
			Dim0 = BitConverter.ToUInt32(tagDataBytes, curPos);
			curPos += Marshal.SizeOf(Dim0);
			Dim1 = BitConverter.ToUInt32(tagDataBytes, curPos);
			curPos += Marshal.SizeOf(Dim1);
			Dim2 = BitConverter.ToUInt32(tagDataBytes, curPos);
			curPos += Marshal.SizeOf(Dim2);
		}

		/// <summary>
		/// The buffer must already hold 12 bytes from curPos; the write order Dim0, Dim1, Dim2 must
		/// match Load.
		/// </summary>
		public void Save(ref int curPos, ref byte[] tagDataBytes)
		{
			byte[] byteData = BitConverter.GetBytes(Dim0);
			byteData.CopyTo(tagDataBytes, curPos);
			curPos += byteData.Length;
			byteData = BitConverter.GetBytes(Dim1);
			byteData.CopyTo(tagDataBytes, curPos);
			curPos += byteData.Length;
			byteData = BitConverter.GetBytes(Dim2);
			byteData.CopyTo(tagDataBytes, curPos);
			curPos += byteData.Length;
		}
	}
}
