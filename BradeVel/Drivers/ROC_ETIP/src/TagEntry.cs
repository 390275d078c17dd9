using System;
using System.Runtime.InteropServices;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for TagEntry.
	/// </summary>
	public class TagEntry
	{
		private ushort		m_DataType = 2;
		private ushort		m_ScopeIndex = 0;
		private string		m_Name = "";
		private ArrayType	m_ArrayData = new ArrayType();
		private bool		m_IsAlias = false;
		private bool		m_IsInUse = false;
		private bool		m_IsDisabled = false;

		public TagEntry()
		{
		}

		public ushort	DataType
		{
			get { return m_DataType; }
			set { m_DataType = value; }
		}

		public ushort	ScopeIndex
		{
			get { return m_ScopeIndex; }
			set { m_ScopeIndex = value; }
		}

		public string	Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public string	NameWithArray
		{
			get { return m_Name + ArrayData.InfoString; }
		}

		public ArrayType ArrayData
		{
			get { return m_ArrayData; }
			set { m_ArrayData = value; }
		}
		
		public bool		IsAlias
		{
			get { return m_IsAlias; }
			set { m_IsAlias = value; }
		}

		public bool		IsInUse
		{
			get { return m_IsInUse; }
			set { m_IsInUse = value; }
		}

		public bool		IsDisabled
		{
			get { return m_IsDisabled; }
			set { m_IsDisabled = value; }
		}

		public override string ToString()
		{
			return NameWithArray;
		}

		/// <summary>
		/// Parses the string passed in to remove the array subscripts and sets the array info of this tag with the subscripts.
		/// </summary>
		/// <param name="strData">
		/// The string containing the datatype and possibly array subscripts.
		/// </param>
		/// <param name="dataType">
		/// Receives the datatype of the string passed in.  The array subscripts are removed.
		/// </param>
		/// <returns>True if parsing was successful, false otherwise.</returns>
		public bool ParseDataTypeArray(string strData, out string dataType)
		{
			int nPos = strData.IndexOf('[');

			if (nPos == -1)
			{
				// Plain types clear any earlier dimensions; bracketed input overwrites only the
				// dimensions it names.
				ArrayData.NumOfDim = 0;
				dataType = strData;
				return true;
			}

			dataType = strData.Substring(0,nPos);	// Remove ranges

			String tempStr = strData.Substring(nPos+1);

			if ((nPos = tempStr.IndexOf(',')) == -1)
			{
				if ((nPos = tempStr.IndexOf(']')) == -1)
					return false;
				ArrayData.Dim0 = UInt32.Parse(tempStr.Substring(0, nPos));
				return true;
			}
			ArrayData.Dim0 = UInt32.Parse(tempStr.Substring(0, nPos));
			tempStr = tempStr.Substring(nPos+1);
			if ((nPos = tempStr.IndexOf(',')) == -1)
			{
				if ((nPos = tempStr.IndexOf(']')) == -1)
					return false;
				ArrayData.Dim1 = UInt32.Parse(tempStr.Substring(0, nPos));
				return true;
			}
			ArrayData.Dim1 = UInt32.Parse(tempStr.Substring(0, nPos));
			tempStr = tempStr.Substring(nPos+1);
			if ((nPos = tempStr.IndexOf(']')) == -1)
				return false;
			ArrayData.Dim2 = UInt32.Parse(tempStr.Substring(0, nPos));
			return true;
		}


		/// <summary>
		/// Strip off legacy name with brackets sizes and sets to new array data
		/// </summary>
		/// <remarks>Brackets have ODD sizes in legacy file, so they should be incremented by 1</remarks>
		public bool ParseLegacyName()
		{
			int nPos = m_Name.IndexOf('[');

			if (nPos == -1)
			{
				return true;
			}
			string tempStr = m_Name;
			m_Name = m_Name.Substring(0,nPos);	// Remove ranges

			tempStr = tempStr.Substring(nPos+1);

			if ((nPos = tempStr.IndexOf('[')) == -1)
			{
				if ((nPos = tempStr.IndexOf(']')) == -1)
					return false;
				ArrayData.Dim0 = UInt32.Parse(tempStr.Substring(0, nPos)) + 1;
				return true;
			}
			ArrayData.Dim0 = UInt32.Parse(tempStr.Substring(0, nPos).TrimEnd(']')) + 1;
			tempStr = tempStr.Substring(nPos+1);
			if ((nPos = tempStr.IndexOf('[')) == -1)
			{
				if ((nPos = tempStr.IndexOf(']')) == -1)
					return false;
				ArrayData.Dim1 = UInt32.Parse(tempStr.Substring(0, nPos)) + 1;
				return true;
			}
			ArrayData.Dim1 = UInt32.Parse(tempStr.Substring(0, nPos).TrimEnd(']')) + 1;
			tempStr = tempStr.Substring(nPos+1);
			if ((nPos = tempStr.IndexOf(']')) == -1)
				return false;
			ArrayData.Dim2 = UInt32.Parse(tempStr.Substring(0, nPos)) + 1;
			return true;
		}

		/// <summary>
		/// Gets the size of this tag in bytes.
		/// </summary>
		/// <returns>The size of this object in bytes.</returns>
		public uint SizeOf()
		{
			// Must match the bytes written by Save: name, 12 array bytes, then two 2-byte values.
			// The second value, counted here as ScopeIndex, carries the flag bits too.
			return (uint)(Marshal.SizeOf(m_DataType) + DriverStorage.GetStringWriteLength(Name.Length)
							+ m_ArrayData.SizeOf() + Marshal.SizeOf(m_ScopeIndex));
		}

		public void Load(ref int curPos, byte[] tagDataBytes)
		{
			DriverStorage.ReadString(out m_Name, ref curPos, ref tagDataBytes);
			ArrayData.Load(ref curPos, tagDataBytes);

			m_DataType = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += Marshal.SizeOf(m_DataType);
			ushort extType = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += Marshal.SizeOf(extType);

			// The high two bits of the second value are the disabled and alias flags, leaving 14
			// bits, 0 to 16383, for the scope index.
			m_IsDisabled = ((extType & 0x4000) != 0);
			m_IsAlias = ((extType & 0x8000) != 0);
			m_ScopeIndex = (ushort)(extType & 0x3FFF);

			// Runs after ArrayData.Load, so dimensions found in a legacy name override the stored
			// ones.
			ParseLegacyName();
		}

		public void Save(ref int curPos, ref byte[] tagDataBytes)
		{
			DriverStorage.WriteString(Name, ref curPos, ref tagDataBytes);
			ArrayData.Save(ref curPos, ref tagDataBytes);

			byte[] byteData = BitConverter.GetBytes(m_DataType);
			byteData.CopyTo(tagDataBytes, curPos);
			curPos += byteData.Length;

			// Scope indices above 0x3FFF would collide with the flag bits.
			ushort extType = m_ScopeIndex;
			if (m_IsDisabled) extType |= 0x4000;
			if (m_IsAlias) extType |= 0x8000;
			byteData = BitConverter.GetBytes(extType);
			byteData.CopyTo(tagDataBytes, curPos);
			curPos += byteData.Length;
			
		}
	}
}
