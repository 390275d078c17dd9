using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// One model's variable file: its worksheets, data types and variable entries, kept in the
	/// model's custom settings file (EXTFile). The file is the EXT block header (model, count, name,
	/// data length) followed by the data:
	///   UInt16 worksheet count, UInt16 user data type count, UInt32 member count,
	///   UInt32 variable count, UInt32 string pool length (chars);
	///   per worksheet: configuration, resource and worksheet name (each UInt32 offset, UInt16 length);
	///   per user data type: Int16 SubItemsInfo, UInt16 SubItemListIndex, UInt16 ArraySize,
	///     UInt16 ArrayType, UInt16 DataTypeSize, name (UInt32 offset, UInt16 length);
	///   per member: UInt16 DataType, UInt16 WordOffset, UInt16 BitOffset, name (offset, length);
	///   per variable: the VAREntry fields in their order, names and comments as offset and length;
	///   the string pool, UTF-16 like the header's name.
	/// All numbers little-endian, offsets and lengths in chars of the pool. The standard data types
	/// are not stored; user types follow them in the type list.
	/// </summary>
	public class VARFile
	{
		public enum DATA_TYPE_EDITOR_MODE
		{
			ADD,
			MODIFY
		}

		/// <summary>
		/// The standard data types and their sizes in words (0: a single bit). Type 0 is the bit
		/// type the editors treat as such, type 1 (INT) the one a new variable starts with, and the
		/// device page greys type 9 for bit devices.
		/// </summary>
		private static readonly string[] StandardTypeNames = { "BOOL", "INT", "DINT", "UINT", "UDINT", "WORD", "DWORD", "TIME", "DATE", "REAL" };
		private static readonly ushort[] StandardTypeSizes = { 0, 1, 2, 1, 2, 1, 2, 2, 2, 2 };

		/// <summary>Longest name a variable, a data type or a member may have.</summary>
		public const int VAR_NAME_MAX = 30;

		private const int BODY_HEADER_SIZE = 16;
		/// <summary>Device codes of variables carry this bit; the rest is the variable's index.</summary>
		private const ushort VAR_DEVICE_CODE = 0x8000;

		public int m_StandardDataTypesCount;
		public int m_VAREntryCount;
		public int m_WorkSheetCount;
		/// <summary>Data type name -> index in m_stDataTypeList.</summary>
		public Hashtable m_TblDataTypes;
		public VAREntry[] m_VAREntryList;
		public VarWorksheet[] m_stWorkSheetList;
		public VARDataType[] m_stDataTypeList;

		private EXTFile m_EXTFile;
		private ushort m_usModel;
		private System.Resources.ResourceManager m_rmString;

		public VARFile()
		{
			m_rmString = new System.Resources.ResourceManager(String.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
			m_StandardDataTypesCount = StandardTypeNames.Length;
			Clear();
		}

		/// <summary>
		/// The number of data types, standard ones included; the list holds exactly these.
		/// </summary>
		public int m_DataTypeCount
		{
			get { return m_stDataTypeList.Length; }
		}

		private void Clear()
		{
			m_VAREntryList = new VAREntry[0];
			m_VAREntryCount = 0;
			m_stWorkSheetList = new VarWorksheet[0];
			m_WorkSheetCount = 0;
			m_stDataTypeList = new VARDataType[m_StandardDataTypesCount];
			for (int i = 0; i < m_StandardDataTypesCount; i++)
			{
				m_stDataTypeList[i].m_strName = StandardTypeNames[i];
				m_stDataTypeList[i].m_usDataTypeSize = StandardTypeSizes[i];
				m_stDataTypeList[i].m_stSubItems = new VARSubItem[0];
			}
			SyncDataTypeTable();
		}

		private void SyncDataTypeTable()
		{
			m_TblDataTypes = new Hashtable();
			for (int i = 0; i < m_stDataTypeList.Length; i++)
			{
				if (!m_TblDataTypes.ContainsKey(m_stDataTypeList[i].m_strName))
				{
					m_TblDataTypes.Add(m_stDataTypeList[i].m_strName, i);
				}
			}
		}

		#region file
		public bool Initialize(EXTFile ExtFile, ushort usModel)
		{
			return Initialize(ExtFile, usModel, true);
		}

		/// <summary>
		/// Reads the model's variable file. False when the model has none (no data or an emptied
		/// block) or it cannot be read; with bShowError a file that cannot be read is reported.
		/// </summary>
		public bool Initialize(EXTFile ExtFile, ushort usModel, bool bShowError)
		{
			m_EXTFile = ExtFile;
			m_usModel = usModel;
			Clear();
			if (ExtFile == null || !ExtFile.m_bEXTFileLoaded || usModel >= ExtFile.m_ExtFileInfo.Length)
			{
				return false;
			}
			byte[] data;
			ExtFile.GetExtFileData(usModel, out data);
			if (data == null || data.Length < EXTFile.EDIT_EXT_HEADER_SIZE || BitConverter.ToUInt32(data, EXTFile.EDIT_EXT_SIZE_OFFSET) == 0)
			{
				return false;
			}
			try
			{
				Read(data);
			}
			catch (Exception)
			{
				Clear();
				if (bShowError)
				{
					MessageBox.Show(m_rmString.GetString("VAR_MSG_FILE_READ_ERROR"), m_rmString.GetString("VAR_TITLE_FILE_READ_ERROR"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				return false;
			}
			return true;
		}

		private void Read(byte[] data)
		{
			int size = (int)BitConverter.ToUInt32(data, EXTFile.EDIT_EXT_SIZE_OFFSET);
			BinaryReader r = new BinaryReader(new MemoryStream(data, EXTFile.EDIT_EXT_DATA_OFFSET, size));
			int wsCount = r.ReadUInt16();
			int typeCount = r.ReadUInt16();
			int subCount = (int)r.ReadUInt32();
			int varCount = (int)r.ReadUInt32();
			int poolLength = (int)r.ReadUInt32();
			long poolStart = BODY_HEADER_SIZE + wsCount * 18 + typeCount * 16 + (long)subCount * 12 + (long)varCount * 24;
			if (poolStart + poolLength * 2L != size)
			{
				throw new InvalidDataException();
			}
			string pool = Encoding.Unicode.GetString(data, EXTFile.EDIT_EXT_DATA_OFFSET + (int)poolStart, poolLength * 2);

			VarWorksheet[] sheets = new VarWorksheet[wsCount];
			for (int i = 0; i < wsCount; i++)
			{
				sheets[i].m_strConfigurationName = ReadString(r, pool);
				sheets[i].m_strResourceName = ReadString(r, pool);
				sheets[i].m_strWorkSheetName = ReadString(r, pool);
			}

			VARDataType[] types = new VARDataType[m_StandardDataTypesCount + typeCount];
			System.Array.Copy(m_stDataTypeList, types, m_StandardDataTypesCount);
			for (int i = m_StandardDataTypesCount; i < types.Length; i++)
			{
				types[i].m_sSubItemsInfo = r.ReadInt16();
				types[i].m_usSubItemListIndex = r.ReadUInt16();
				types[i].m_usArraySize = r.ReadUInt16();
				types[i].m_usArrayType = r.ReadUInt16();
				types[i].m_usDataTypeSize = r.ReadUInt16();
				types[i].m_strName = ReadString(r, pool);
			}
			VARSubItem[] subs = new VARSubItem[subCount];
			for (int i = 0; i < subCount; i++)
			{
				subs[i].m_usDataType = r.ReadUInt16();
				subs[i].m_usWordOffset = r.ReadUInt16();
				subs[i].m_usBitOffset = r.ReadUInt16();
				subs[i].m_strName = ReadString(r, pool);
			}
			// A struct's members are its SubItemsInfo entries from SubItemListIndex on; an array's
			// SubItemsInfo is its first index.
			for (int i = m_StandardDataTypesCount; i < types.Length; i++)
			{
				int count = (types[i].m_usArraySize == 0 && types[i].m_sSubItemsInfo > 0) ? types[i].m_sSubItemsInfo : 0;
				types[i].m_stSubItems = new VARSubItem[count];
				System.Array.Copy(subs, types[i].m_usSubItemListIndex, types[i].m_stSubItems, 0, count);
			}

			VAREntry[] vars = new VAREntry[varCount];
			for (int i = 0; i < varCount; i++)
			{
				vars[i].m_usDeviceCode = r.ReadUInt16();
				vars[i].m_usDataType = r.ReadUInt16();
				vars[i].m_ulAddress = r.ReadUInt32();
				vars[i].m_ulVarNameOffset = r.ReadUInt32();
				vars[i].m_usVarNameLength = r.ReadUInt16();
				vars[i].m_usWorkSheet = r.ReadUInt16();
				vars[i].m_ulCommentOffset = r.ReadUInt32();
				vars[i].m_usCommentLength = r.ReadUInt16();
				vars[i].m_ucDeviceType = r.ReadByte();
				vars[i].m_ucBitPosition = r.ReadByte();
				vars[i].m_strVarName = pool.Substring((int)vars[i].m_ulVarNameOffset, vars[i].m_usVarNameLength);
				vars[i].m_strComment = pool.Substring((int)vars[i].m_ulCommentOffset, vars[i].m_usCommentLength);
			}

			// Every reference must name an existing type or worksheet.
			for (int i = m_StandardDataTypesCount; i < types.Length; i++)
			{
				if ((types[i].m_usArraySize > 0 && types[i].m_usArrayType >= types.Length))
					throw new InvalidDataException();
				foreach (VARSubItem sub in types[i].m_stSubItems)
					if (sub.m_usDataType >= types.Length)
						throw new InvalidDataException();
			}
			foreach (VAREntry v in vars)
			{
				if (v.m_usDataType >= types.Length || v.m_usWorkSheet >= wsCount)
					throw new InvalidDataException();
			}

			m_stWorkSheetList = sheets;
			m_WorkSheetCount = wsCount;
			m_stDataTypeList = types;
			m_VAREntryList = vars;
			m_VAREntryCount = varCount;
			SyncDataTypeTable();
		}

		private static string ReadString(BinaryReader r, string pool)
		{
			int offset = (int)r.ReadUInt32();
			return pool.Substring(offset, r.ReadUInt16());
		}

		private static void WriteString(BinaryWriter w, StringBuilder pool, string str, out uint offset, out ushort length)
		{
			if (str == null)
			{
				str = "";
			}
			offset = (uint)pool.Length;
			length = (ushort)str.Length;
			pool.Append(str);
			w.Write(offset);
			w.Write(length);
		}

		private static void WriteString(BinaryWriter w, StringBuilder pool, string str)
		{
			uint offset;
			ushort length;
			WriteString(w, pool, str, out offset, out length);
		}

		/// <summary>
		/// The data part of the file for the current worksheets and data types and the given
		/// variables, whose name and comment offsets and device codes are set on the way.
		/// </summary>
		private byte[] MakeData(VAREntry[] stVAREntryList)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			StringBuilder pool = new StringBuilder();
			int subCount = 0;
			for (int i = m_StandardDataTypesCount; i < m_stDataTypeList.Length; i++)
			{
				subCount += m_stDataTypeList[i].m_stSubItems.Length;
			}

			w.Write((ushort)m_WorkSheetCount);
			w.Write((ushort)(m_stDataTypeList.Length - m_StandardDataTypesCount));
			w.Write((uint)subCount);
			w.Write((uint)stVAREntryList.Length);
			w.Write((uint)0);	// string pool length, set at the end

			for (int i = 0; i < m_WorkSheetCount; i++)
			{
				WriteString(w, pool, m_stWorkSheetList[i].m_strConfigurationName);
				WriteString(w, pool, m_stWorkSheetList[i].m_strResourceName);
				WriteString(w, pool, m_stWorkSheetList[i].m_strWorkSheetName);
			}
			int subIndex = 0;
			for (int i = m_StandardDataTypesCount; i < m_stDataTypeList.Length; i++)
			{
				m_stDataTypeList[i].m_usSubItemListIndex = (ushort)subIndex;
				subIndex += m_stDataTypeList[i].m_stSubItems.Length;
				w.Write(m_stDataTypeList[i].m_sSubItemsInfo);
				w.Write(m_stDataTypeList[i].m_usSubItemListIndex);
				w.Write(m_stDataTypeList[i].m_usArraySize);
				w.Write(m_stDataTypeList[i].m_usArrayType);
				w.Write(m_stDataTypeList[i].m_usDataTypeSize);
				WriteString(w, pool, m_stDataTypeList[i].m_strName);
			}
			for (int i = m_StandardDataTypesCount; i < m_stDataTypeList.Length; i++)
			{
				foreach (VARSubItem sub in m_stDataTypeList[i].m_stSubItems)
				{
					w.Write(sub.m_usDataType);
					w.Write(sub.m_usWordOffset);
					w.Write(sub.m_usBitOffset);
					WriteString(w, pool, sub.m_strName);
				}
			}
			for (int i = 0; i < stVAREntryList.Length; i++)
			{
				stVAREntryList[i].m_usDeviceCode = (ushort)(VAR_DEVICE_CODE | (i & 0x7FFF));
				w.Write(stVAREntryList[i].m_usDeviceCode);
				w.Write(stVAREntryList[i].m_usDataType);
				w.Write(stVAREntryList[i].m_ulAddress);
				WriteString(w, pool, stVAREntryList[i].m_strVarName, out stVAREntryList[i].m_ulVarNameOffset, out stVAREntryList[i].m_usVarNameLength);
				w.Write(stVAREntryList[i].m_usWorkSheet);
				WriteString(w, pool, stVAREntryList[i].m_strComment, out stVAREntryList[i].m_ulCommentOffset, out stVAREntryList[i].m_usCommentLength);
				w.Write(stVAREntryList[i].m_ucDeviceType);
				w.Write(stVAREntryList[i].m_ucBitPosition);
			}
			w.Write(Encoding.Unicode.GetBytes(pool.ToString()));
			w.Seek(12, SeekOrigin.Begin);
			w.Write((uint)pool.Length);
			w.Flush();
			return ms.ToArray();
		}

		/// <summary>
		/// A new, empty variable file for a model: the EXT block header with model, use count and
		/// name, and no worksheets, data types or variables.
		/// </summary>
		public void CreateVARFile(ushort usModel, string strVARFileName, int iCounter, out byte[] FileData)
		{
			VARFile empty = new VARFile();
			byte[] data = empty.MakeData(new VAREntry[0]);
			FileData = new byte[EXTFile.EDIT_EXT_HEADER_SIZE + data.Length];
			BitConverter.GetBytes(usModel).CopyTo(FileData, EXTFile.EDIT_EXT_MODEL_OFFSET);
			BitConverter.GetBytes((ushort)iCounter).CopyTo(FileData, EXTFile.EDIT_EXT_COUNTER_OFFSET);
			string name = (strVARFileName == null) ? "" : strVARFileName;
			for (int i = 0; i < name.Length && i < EXTFile.EDIT_EXT_FILE_NAME_MAX; i++)
			{
				BitConverter.GetBytes((ushort)name[i]).CopyTo(FileData, EXTFile.EDIT_EXT_NAME_OFFSET + i * 2);
			}
			BitConverter.GetBytes((uint)data.Length).CopyTo(FileData, EXTFile.EDIT_EXT_SIZE_OFFSET);
			data.CopyTo(FileData, EXTFile.EDIT_EXT_DATA_OFFSET);
		}

		/// <summary>
		/// Writes the worksheets, data types and the given variables back into the model's block
		/// (kept in the EXTFile until it is saved). The block header stays as it is. Refused when
		/// all files together would exceed the size limit.
		/// </summary>
		public bool SaveVARFile(VAREntry[] stVAREntryList)
		{
			byte[] old;
			m_EXTFile.GetExtFileData(m_usModel, out old);
			VAREntry[] entries = (VAREntry[])stVAREntryList.Clone();
			byte[] data = MakeData(entries);
			byte[] file = new byte[EXTFile.EDIT_EXT_HEADER_SIZE + data.Length];
			System.Array.Copy(old, file, EXTFile.EDIT_EXT_SIZE_OFFSET);
			BitConverter.GetBytes((uint)data.Length).CopyTo(file, EXTFile.EDIT_EXT_SIZE_OFFSET);
			data.CopyTo(file, EXTFile.EDIT_EXT_DATA_OFFSET);
			if (!m_EXTFile.CheckEXTFileSize(m_usModel, (uint)file.Length))
			{
				MessageBox.Show(String.Format(m_rmString.GetString("VAR_MSG_FILE_SIZE_OVER"), m_EXTFile.m_ulMaxEXTFileSize / 1024),
					m_rmString.GetString("VAR_TITLE_SAVE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			m_EXTFile.SetExtFileData(m_usModel, file);
			m_VAREntryList = entries;
			m_VAREntryCount = entries.Length;
			return true;
		}

		public bool GetVAREntry(int iIndex, out VAREntry stVAREntry)
		{
			stVAREntry = new VAREntry();
			if (iIndex < 0 || iIndex >= m_VAREntryCount)
			{
				return false;
			}
			stVAREntry = m_VAREntryList[iIndex];
			return true;
		}
		#endregion

		#region data types
		/// <summary>
		/// The type an array type is made of, through nested arrays; any other type is its own
		/// base type.
		/// </summary>
		public ushort GetBaseDataType(ushort usDataType)
		{
			while (usDataType < m_stDataTypeList.Length && m_stDataTypeList[usDataType].m_usArraySize > 0)
			{
				usDataType = m_stDataTypeList[usDataType].m_usArrayType;
			}
			return usDataType;
		}

		public bool AddDataType(bool bArray, string[] strDataType, out bool bModified, out int iIndex)
		{
			string strErrorLog;
			return AddDataType(bArray, strDataType, out bModified, out iIndex, true, out strErrorLog);
		}

		/// <summary>
		/// Adds a struct (name, then member name and type pairs) or an array type (name, first and
		/// last index, element type). A user type of the same name is replaced in place (bModified).
		/// A refusal gives its reason in strErrorLog, and in a message box with bShowMessage.
		/// </summary>
		public bool AddDataType(bool bArray, string[] strDataType, out bool bModified, out int iIndex, bool bShowMessage, out string strErrorLog)
		{
			bModified = false;
			iIndex = -1;
			string strError = null;
			VARDataType stDataType;
			bool bMade = MakeDataType(bArray, strDataType, out stDataType, out strError);
			int iExist = (bMade && m_TblDataTypes.ContainsKey(stDataType.m_strName)) ? (int)m_TblDataTypes[stDataType.m_strName] : -1;
			if (!bMade)
			{
				// strError says why
			}
			else if (iExist >= 0 && iExist < m_StandardDataTypesCount)
			{
				strError = "VAR_ERROR_LOG_ERROR7";
			}
			else if (iExist >= 0)
			{
				if (UsesDataType(stDataType, iExist))
				{
					strError = "VAR_ERROR_LOG_ERROR9";
				}
				else
				{
					m_stDataTypeList[iExist] = stDataType;
					bModified = true;
					iIndex = iExist;
				}
			}
			else if (m_stDataTypeList.Length >= 0xFFFF)
			{
				strError = "VAR_ERROR_LOG_ERROR2";
			}
			else
			{
				VARDataType[] types = new VARDataType[m_stDataTypeList.Length + 1];
				m_stDataTypeList.CopyTo(types, 0);
				types[types.Length - 1] = stDataType;
				m_stDataTypeList = types;
				iIndex = types.Length - 1;
				m_TblDataTypes[stDataType.m_strName] = iIndex;
			}
			return Result(strError, bShowMessage, out strErrorLog);
		}

		/// <summary>
		/// Replaces the user type at iIndex with the given definition (forms as in AddDataType).
		/// </summary>
		public bool EditDataType(bool bArray, string[] strDataType, int iIndex, out bool bModified)
		{
			bModified = false;
			string strError = null;
			string strErrorLog;
			VARDataType stDataType;
			if (iIndex < m_StandardDataTypesCount || iIndex >= m_stDataTypeList.Length)
			{
				return false;
			}
			if (!MakeDataType(bArray, strDataType, out stDataType, out strError))
			{
				// strError says why
			}
			else if (m_TblDataTypes.ContainsKey(stDataType.m_strName) && (int)m_TblDataTypes[stDataType.m_strName] != iIndex)
			{
				strError = ((int)m_TblDataTypes[stDataType.m_strName] < m_StandardDataTypesCount) ? "VAR_ERROR_LOG_ERROR7" : "VAR_ERROR_LOG_ERROR10";
			}
			else if (UsesDataType(stDataType, iIndex))
			{
				strError = "VAR_ERROR_LOG_ERROR9";
			}
			else
			{
				m_stDataTypeList[iIndex] = stDataType;
				SyncDataTypeTable();
				bModified = true;
			}
			return Result(strError, true, out strErrorLog);
		}

		/// <summary>
		/// Removes a user type; the types after it move down one, and references to them with them.
		/// </summary>
		public bool DeleteDataType(int iIndex)
		{
			if (iIndex < m_StandardDataTypesCount || iIndex >= m_stDataTypeList.Length)
			{
				return false;
			}
			VARDataType[] types = new VARDataType[m_stDataTypeList.Length - 1];
			for (int i = 0, j = 0; i < m_stDataTypeList.Length; i++)
			{
				if (i == iIndex)
				{
					continue;
				}
				types[j] = m_stDataTypeList[i];
				if (types[j].m_usArraySize > 0 && types[j].m_usArrayType > iIndex)
				{
					types[j].m_usArrayType--;
				}
				types[j].m_stSubItems = (VARSubItem[])types[j].m_stSubItems.Clone();
				for (int k = 0; k < types[j].m_stSubItems.Length; k++)
				{
					if (types[j].m_stSubItems[k].m_usDataType > iIndex)
					{
						types[j].m_stSubItems[k].m_usDataType--;
					}
				}
				j++;
			}
			m_stDataTypeList = types;
			SyncDataTypeTable();
			return true;
		}

		private bool Result(string strError, bool bShowMessage, out string strErrorLog)
		{
			if (strError == null)
			{
				strErrorLog = "";
				return true;
			}
			strErrorLog = m_rmString.GetString(strError);
			if (bShowMessage)
			{
				MessageBox.Show(strErrorLog, m_rmString.GetString("VAR_TITLE_STRUCTURE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return false;
		}

		/// <summary>
		/// Builds a type from its text form and lays out a struct's members: bits are packed into
		/// words, any other member starts on the next word. Sizes are in words.
		/// </summary>
		private bool MakeDataType(bool bArray, string[] strDataType, out VARDataType stDataType, out string strError)
		{
			stDataType = new VARDataType();
			stDataType.m_stSubItems = new VARSubItem[0];
			strError = null;
			if (strDataType == null || strDataType.Length < 1 || !IsValidVarName(strDataType[0]))
			{
				strError = "VAR_ERROR_LOG_ERROR6";
				return false;
			}
			stDataType.m_strName = strDataType[0];
			if (bArray)
			{
				int iFirst, iLast;
				if (strDataType.Length != 4 || !int.TryParse(strDataType[1], out iFirst) || !int.TryParse(strDataType[2], out iLast)
					|| iFirst < short.MinValue || iLast > short.MaxValue || iFirst > iLast)
				{
					strError = "VAR_ERROR_LOG_ERROR2";
					return false;
				}
				if (!m_TblDataTypes.ContainsKey(strDataType[3]))
				{
					strError = "VAR_ERROR_LOG_ERROR1";
					return false;
				}
				ushort usType = (ushort)(int)m_TblDataTypes[strDataType[3]];
				int iCount = iLast - iFirst + 1;
				stDataType.m_sSubItemsInfo = (short)iFirst;
				stDataType.m_usArraySize = (ushort)iCount;
				stDataType.m_usArrayType = usType;
				int iSize = (m_stDataTypeList[usType].m_usDataTypeSize == 0) ? (iCount + 15) / 16 : iCount * m_stDataTypeList[usType].m_usDataTypeSize;
				stDataType.m_usDataTypeSize = (ushort)Math.Min(iSize, 0xFFFF);
				return true;
			}

			if (strDataType.Length < 3 || strDataType.Length % 2 != 1)
			{
				strError = "VAR_ERROR_LOG_ERROR2";
				return false;
			}
			VARSubItem[] subs = new VARSubItem[(strDataType.Length - 1) / 2];
			Hashtable names = new Hashtable();
			int iWord = 0, iBit = 0;
			for (int i = 0; i < subs.Length; i++)
			{
				string strName = strDataType[1 + i * 2];
				string strType = strDataType[2 + i * 2];
				if (!IsValidVarName(strName))
				{
					strError = "VAR_ERROR_LOG_ERROR6";
					return false;
				}
				if (names.ContainsKey(strName.ToUpper()))
				{
					strError = "VAR_ERROR_LOG_ERROR8";
					return false;
				}
				names[strName.ToUpper()] = i;
				if (strType == null || !m_TblDataTypes.ContainsKey(strType))
				{
					strError = "VAR_ERROR_LOG_ERROR1";
					return false;
				}
				subs[i].m_strName = strName;
				subs[i].m_usDataType = (ushort)(int)m_TblDataTypes[strType];
				int iSize = m_stDataTypeList[subs[i].m_usDataType].m_usDataTypeSize;
				if (iSize == 0)
				{
					subs[i].m_usWordOffset = (ushort)iWord;
					subs[i].m_usBitOffset = (ushort)iBit;
					if (++iBit == 16)
					{
						iBit = 0;
						iWord++;
					}
				}
				else
				{
					if (iBit > 0)
					{
						iBit = 0;
						iWord++;
					}
					subs[i].m_usWordOffset = (ushort)Math.Min(iWord, 0xFFFF);
					iWord += iSize;
				}
			}
			if (iBit > 0)
			{
				iWord++;
			}
			stDataType.m_sSubItemsInfo = (short)subs.Length;
			stDataType.m_stSubItems = subs;
			stDataType.m_usDataTypeSize = (ushort)Math.Min(iWord, 0xFFFF);
			return true;
		}

		/// <summary>
		/// True when the type, or a type it is made of, is the type at iIndex.
		/// </summary>
		private bool UsesDataType(VARDataType stDataType, int iIndex)
		{
			if (stDataType.m_usArraySize > 0)
			{
				return stDataType.m_usArrayType == iIndex || UsesDataType(m_stDataTypeList[stDataType.m_usArrayType], iIndex);
			}
			foreach (VARSubItem sub in stDataType.m_stSubItems)
			{
				if (sub.m_usDataType == iIndex || UsesDataType(m_stDataTypeList[sub.m_usDataType], iIndex))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region names
		public static bool IsValidVarName(string strName)
		{
			return IsValidVarName(strName, VAR_NAME_MAX);
		}

		/// <summary>
		/// An identifier: 1 to iMaxLength letters, digits and '_', not starting with a digit.
		/// </summary>
		public static bool IsValidVarName(string strName, int iMaxLength)
		{
			if (strName == null || strName.Length == 0 || strName.Length > iMaxLength)
			{
				return false;
			}
			for (int i = 0; i < strName.Length; i++)
			{
				char c = strName[i];
				bool bLetter = (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_';
				bool bDigit = (c >= '0' && c <= '9');
				if (!bLetter && !(bDigit && i > 0))
				{
					return false;
				}
			}
			return true;
		}
		#endregion
	}
}
