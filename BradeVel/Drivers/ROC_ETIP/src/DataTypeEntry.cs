using System;
using System.Collections;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// One data type of a tag database: a base type (no members), a structure (SubItems), or a
	/// custom string (CustomStringSize, Attribute 1). DriverStorage keeps them in index order, and
	/// tags and members refer to them by that index.
	/// </summary>
	public class DataTypeEntry
	{
		private string m_Name = "";
		private ArrayList m_SubItems = new ArrayList();
		private ushort m_CustomStringSize = 0;
		private ushort m_Attribute = 0;
		private ushort m_ConvertTblIndex = 0;
		private ushort m_LeafCount = 0;
		private bool m_IsInUse = false;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// The members (SubEntry), in declaration order.
		/// </summary>
		public ArrayList SubItems
		{
			get { return m_SubItems; }
			set { m_SubItems = value; }
		}

		/// <summary>
		/// Characters of a custom string type; 0 for any other type.
		/// </summary>
		public ushort CustomStringSize
		{
			get { return m_CustomStringSize; }
			set { m_CustomStringSize = value; }
		}

		public ushort Attribute
		{
			get { return m_Attribute; }
			set { m_Attribute = value; }
		}

		/// <summary>
		/// The Attribute of a predefined type's definition: the driver's conversion table for it.
		/// </summary>
		public ushort ConvertTblIndex
		{
			get { return m_ConvertTblIndex; }
			set { m_ConvertTblIndex = value; }
		}

		/// <summary>
		/// Number of leaf values in one item of the type (DriverStorage counts it).
		/// </summary>
		public ushort LeafCount
		{
			get { return m_LeafCount; }
			set { m_LeafCount = value; }
		}

		/// <summary>
		/// Set while a tag in use has this type; worked out from the used tags, never stored.
		/// </summary>
		public bool IsInUse
		{
			get { return m_IsInUse; }
			set { m_IsInUse = value; }
		}

		/// <summary>
		/// Looks a member up by name, in any case; dataType gets its type index.
		/// </summary>
		public bool GetSubItem(string name, ref ushort dataType)
		{
			foreach (SubEntry sub in m_SubItems)
			{
				if (String.Compare(sub.Name, name, true) == 0)
				{
					dataType = sub.DataType;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Bytes Save writes: the name, four ushorts (attribute, conversion table, string size, leaf
		/// count), the member count, then per member its name, type index and array size.
		/// </summary>
		public uint SizeOf()
		{
			uint size = (uint)DriverStorage.GetStringWriteLength(m_Name.Length) + 2 * 4 + 4;
			foreach (SubEntry sub in m_SubItems)
			{
				size += (uint)DriverStorage.GetStringWriteLength(sub.Name.Length) + 2 + 4;
			}
			return size;
		}

		public void Save(ref int curPos, ref byte[] tagDataBytes)
		{
			DriverStorage.WriteString(m_Name, ref curPos, ref tagDataBytes);
			WriteBytes(BitConverter.GetBytes(m_Attribute), ref curPos, tagDataBytes);
			WriteBytes(BitConverter.GetBytes(m_ConvertTblIndex), ref curPos, tagDataBytes);
			WriteBytes(BitConverter.GetBytes(m_CustomStringSize), ref curPos, tagDataBytes);
			WriteBytes(BitConverter.GetBytes(m_LeafCount), ref curPos, tagDataBytes);
			WriteBytes(BitConverter.GetBytes((uint)m_SubItems.Count), ref curPos, tagDataBytes);
			foreach (SubEntry sub in m_SubItems)
			{
				DriverStorage.WriteString(sub.Name, ref curPos, ref tagDataBytes);
				WriteBytes(BitConverter.GetBytes(sub.DataType), ref curPos, tagDataBytes);
				WriteBytes(BitConverter.GetBytes(sub.ArrayDim), ref curPos, tagDataBytes);
			}
		}

		public void Load(ref int curPos, byte[] tagDataBytes)
		{
			DriverStorage.ReadString(out m_Name, ref curPos, ref tagDataBytes);
			m_Attribute = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += 2;
			m_ConvertTblIndex = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += 2;
			m_CustomStringSize = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += 2;
			m_LeafCount = BitConverter.ToUInt16(tagDataBytes, curPos);
			curPos += 2;
			uint count = BitConverter.ToUInt32(tagDataBytes, curPos);
			curPos += 4;
			m_SubItems = new ArrayList((int)count);
			for (uint i = 0; i < count; i++)
			{
				SubEntry sub = new SubEntry();
				string name;
				DriverStorage.ReadString(out name, ref curPos, ref tagDataBytes);
				sub.Name = name;
				sub.DataType = BitConverter.ToUInt16(tagDataBytes, curPos);
				curPos += 2;
				sub.ArrayDim = BitConverter.ToUInt32(tagDataBytes, curPos);
				curPos += 4;
				m_SubItems.Add(sub);
			}
		}

		private static void WriteBytes(byte[] bytes, ref int curPos, byte[] tagDataBytes)
		{
			bytes.CopyTo(tagDataBytes, curPos);
			curPos += bytes.Length;
		}

		public override string ToString()
		{
			return m_Name;
		}
	}

	/// <summary>
	/// One member of a structure: its name, type index and array size (0: not an array; members
	/// have one dimension at most).
	/// </summary>
	public class SubEntry
	{
		private string m_Name = "";
		private ushort m_DataType = 0;
		private uint m_ArrayDim = 0;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public ushort DataType
		{
			get { return m_DataType; }
			set { m_DataType = value; }
		}

		public uint ArrayDim
		{
			get { return m_ArrayDim; }
			set { m_ArrayDim = value; }
		}

		public string NameWithArray
		{
			get { return (m_ArrayDim > 0) ? m_Name + "[" + m_ArrayDim + "]" : m_Name; }
		}

		public override string ToString()
		{
			return NameWithArray;
		}

		/// <summary>
		/// Splits a member type such as "DINT[10]" into the type name and the array size. A plain
		/// type clears the size; a malformed or multi-dimensional spec fails.
		/// </summary>
		public bool ParseDataTypeArray(string strData, out string dataType)
		{
			int nPos = strData.IndexOf('[');
			if (nPos == -1)
			{
				m_ArrayDim = 0;
				dataType = strData;
				return true;
			}
			dataType = strData.Substring(0, nPos);
			int nEnd = strData.IndexOf(']', nPos);
			uint dim;
			if (nEnd == -1 || !UInt32.TryParse(strData.Substring(nPos + 1, nEnd - nPos - 1), out dim))
				return false;
			m_ArrayDim = dim;
			return true;
		}
	}

	/// <summary>
	/// A type read from PreDefineDT.dat: name, member list (name, type, name, type ...), the
	/// Attribute value and the PLC versions it is defined for.
	/// </summary>
	public class PredefinedDataType
	{
		public string name;
		public ArrayList memberList;
		public ushort attribute;
		public ushort versionMin;
		public ushort versionMax;
	}

	/// <summary>
	/// A module type whose size comes from the module's settings (ModuleDefine.dat "VDT"): its
	/// members as "TYPE NAME", where a "{0}" in the type is filled in from the size less
	/// iSizeOffset (or, for rack types, iSizeOffset says how the format is filled).
	/// </summary>
	public class VarDataType
	{
		public ArrayList SubEntries = new ArrayList();
		public int iSizeOffset;
	}
}
