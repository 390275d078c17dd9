/*
 * Keeps one model's tag database and converts it to and from a byte block stored in an EXTFile.
 * The database holds an ordered data type list (the seven base types first, then structures), tags
 * keyed by scope and upper-cased name, and program scopes. Predefined data types, module data
 * types and module definitions are read once from .dat files beside the assembly into static
 * tables shared by every instance. Tags and structure members refer to data types only by list
 * index, so a type is always appended at the end, and deleting one shifts every higher index down
 * by one. Callers construct an instance, call InitNew or Load, edit it, and finish with Save,
 * which checks the size and the leaf tag count before writing.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Description of the driver storage
	/// </summary>
	public partial class DriverStorage
	{
		/// <summary>
		/// Storage format version. Save writes it in the low byte of the version word, and Load
		/// rejects a block whose low byte is larger.
		/// </summary>
		static uint m_CurrentVersion = 5;

		/// <summary>
		/// Predefined types valid for the current PLC version, as name to member list (member name
		/// and type alternating). It is rebuilt lazily by BuildPredefinedDT and is reset by every
		/// constructor.
		/// </summary>
		static Hashtable m_PredefinedDT;
		/// <summary>
		/// Every definition from PreDefineDT.dat, whatever its version range. A name can appear
		/// more than once with different ranges.
		/// </summary>
		static ArrayList m_PredefinedDTAll;
		/// <summary>
		/// The order of these names fixes indexes 0 to 6 in every storage. Other code relies on it:
		/// 4 is BOOL, and 7 is the first index that is not a base type.
		/// </summary>
		static string [] m_BaseDataTypes = {"INT", "REAL", "DINT", "SINT", "BOOL", "STRING", "LINT"};

		/// <summary>
		/// Module data types from ModuleDT.dat, as name to alternating member name and type list.
		/// </summary>
		static Hashtable m_ModuleDT;

		/// <summary>
		/// Module definitions keyed by catalog number, or by catalog number, '!' and revision for
		/// revision-specific entries.
		/// </summary>
		static Hashtable m_ModuleDefine;
		/// <summary>
		/// Catalog numbers from the optional IGNORE block. It stays null when ModuleDefine.dat has
		/// no such block.
		/// </summary>
		static Hashtable m_ModuleIgnore;

		ushort m_Model;
		string m_Name;

		string m_TimeStamp;

		uint m_RefCount;
		/// <summary>
		/// m_DataTypeList and m_DataTypeNameToIndex must always agree: each map value is the boxed
		/// ushort list index of the entry with that name.
		/// </summary>
		ArrayList m_DataTypeList;
		Hashtable m_DataTypeNameToIndex;
		/// <summary>
		/// Keys are the scope index as four hex digits, '!', and the upper-cased tag name, so one
		/// name may exist once per scope.
		/// </summary>
		DriverTagList m_TagList;
		Hashtable m_RackList;
		/// <summary>
		/// Scope entries; code that resolves program names by index only looks at the first Scope's
		/// Names list.
		/// </summary>
		ArrayList m_ScopeList;
		ResourceManager m_RM;

		/// <summary>
		/// Limit read from XMLFile. It is compared with the leaf count from GetTagCount, not with
		/// the number of tag entries.
		/// </summary>
		uint m_MaxTagCount;
		/// <summary>
		/// Default range given to predefined entries whose file header leaves VersionMin or
		/// VersionMax at zero.
		/// </summary>
		ushort m_DefVersionMin;
		ushort m_DefVersionMax;
		ushort m_PLCVersion;

		public string Name
		{
			get { return m_Name; }
			set
			{
				// A name that is too long is dropped silently and the old name is kept. WriteName
				// stores a fixed field of MaxDSNameLength characters.
				if (value.Length > Define.MaxDSNameLength)
				{
					return;
				}
				m_Name = value;
			}
		}
		public string TimeStamp
		{
			get { return m_TimeStamp; }
			set
			{
				// 32 matches the fixed character field written by WriteTimeStamp; longer values
				// are ignored silently.
				if (value.Length > 32)
				{
					return;
				}
				m_TimeStamp = value;
			}
		}
		public ushort Model
		{
			get { return m_Model; }
		}
		public uint BaseTypeCount
		{
			// This is always 7, the length of the static base type table, whatever the storage
			// holds.
			get { return (uint)m_BaseDataTypes.Length; }
		}
		public uint DataTypeCount
		{
			get { return (uint)m_DataTypeList.Count; }
		}
		public uint TagCount
		{
			get { return (uint) m_TagList.Count; }
		}
		public uint ScopeCount
		{
			get { return (uint) m_ScopeList.Count; }
		}
		public uint RefCount
		{
			get { return m_RefCount; }
			set { m_RefCount = value; }
		}
		public Hashtable RackList
		{
			get{ return m_RackList; }
		}
		public ushort PLCVersion
		{
			get { return m_PLCVersion; }
			set 
			{
				m_PLCVersion = value;
			}
		}
		public uint MaxTagCount
		{
			get { return m_MaxTagCount; }
		}

		#region backwards compatibility member
		public ArrayList ScopeList
		{
			get { return m_ScopeList; }
		}
		#endregion backwards compatibility member

		/// <summary>
		/// Writes a length byte, then the characters, then zero padding, so the whole field (length
		/// byte included) is a multiple of 4 bytes. Example: "ABCD" gives GetStringWriteLength(4) =
		/// 8, so it writes 1 length byte, 4 characters and 3 zeros. Only the low 8 bits of each
		/// char are stored.
		/// </summary>
		public static void WriteString( string strData, ref int curPos, ref byte[] tagDataBytes )
		{
			int len = strData.Length;
			tagDataBytes[curPos] = (byte)len;
			curPos++;
			int writeLen = GetStringWriteLength( len ) - 1;
			for (int i = 0; i < writeLen; i++ )
			{
				if (i < strData.Length)
				{
					tagDataBytes[curPos] = (byte)strData[i];
				}
				else
				{
					tagDataBytes[curPos] = 0;
				}
				curPos++;
			}
		}

		/// <summary>
		/// Mirror of WriteString. It reads the length byte and that many characters, then moves
		/// curPos past the padded field so the next read starts on the same 4-byte boundary the
		/// writer used.
		/// </summary>
		public static void ReadString( out string strData, ref int curPos, ref byte[] tagDataBytes )
		{
			strData = "";
			int ptr = curPos;
			byte len = tagDataBytes[ptr];
			ptr++;
			for (int i = 0; i < len; i++ )
			{
				strData += (char)(tagDataBytes[ptr] );
				ptr++;
			}
			curPos += GetStringWriteLength( len );
		}

		/// <summary>
		/// The length plus one for the length byte, rounded up to a multiple of 4. Examples: 0
		/// gives 4, 3 gives 4, 4 gives 8, 7 gives 8.
		/// </summary>
		public static int GetStringWriteLength( int length )
		{
			length++;
			byte left = (byte)(length%4);
			if (left != 0)
				length += (byte)(4 - left);
			return length;
		}

		/// <summary>
		/// Strips everything from the first '[', so "DINT[10]" becomes "DINT". A '[' at position 0
		/// is left in place.
		/// </summary>
		public static string RemoveArrayData( string name )
		{
			int pos = name.IndexOf('[');
			if (pos > 0)
				name = name.Substring(0, pos);
			return name;
		}

		public DriverStorage()
		{
			// Each instance gets its own lists and maps. Only the type definition tables further
			// down are static.
			m_DataTypeList = new ArrayList();
			m_DataTypeNameToIndex = new Hashtable();
			m_RackList = new Hashtable();
			m_ScopeList = new ArrayList();
			m_TagList = new DriverTagList( new UpperCompare() );
			// The resource base name is this namespace followed by ".String"; message box texts
			// are looked up through it.
			string strMgrName = String.Format("{0}.String", this.GetType().Namespace);
			m_RM = new ResourceManager(strMgrName, Assembly.GetExecutingAssembly());

			XMLFile file = new XMLFile();
			m_MaxTagCount = file.MaxTagCount;

			m_DefVersionMin = 13;
			m_DefVersionMax = 17;

			// PreDefined DataType
			if ((object)m_PredefinedDT != null)
			{
				// Clearing the version-filtered table makes the first later lookup rebuild it with
				// whatever PLCVersion holds at that moment, since PLCVersion is zeroed at the end
				// of construction and Load sets it afterwards.
				m_PredefinedDT.Clear();
				m_PredefinedDT = null;
			}

			// Both file tables are static and are loaded only while still null, so the files are
			// read once per process.
			if ( ( object ) m_PredefinedDTAll == null )
				LoadPreDefinedDataTypes ( "PreDefineDT.dat", out  m_PredefinedDTAll );

			if ( ( object )m_ModuleDT == null )
				LoadModuleDataTypes( "ModuleDT.dat", out m_ModuleDT );
			
			// LoadModuleDefine returns at once when the static module table already exists.
			LoadModuleDefine();

			m_PLCVersion = 0;
		}

		/// <summary>
		/// Starts an empty storage for the next model reported by the EXTFile and saves it right
		/// away. Returns false when no model info is left or when Save fails.
		/// </summary>
		public bool InitNew(EXTFile extFile)
		{
			ushort model;
			string name;
			
			if (!extFile.GetNextModelInfo(out model, out name))
			{
				return false;
			}
			m_Model = model;
			m_Name = name;
			m_TimeStamp = "";

			//add predifined DT
			for ( int i = 0 ; i < m_BaseDataTypes.Length ; i++ )
			{
				// Base types are appended in table order, so their indexes equal their positions
				// in m_BaseDataTypes.
				DataTypeEntry newEntry = new DataTypeEntry();
				newEntry.Name = m_BaseDataTypes[i];
				AddDataType( newEntry, true );
			}
	
			return Save( extFile );
		}

		public static byte [] GetInitTagDataBytes()
		{
			// Builds an empty header: total length, format version with PLC version 0 in bits 8 to
			// 15, and a zero reference count. Any remaining header bytes stay zero.
			byte[] tagDataBytes = new byte[ Define.SizeOfHeader ];

			byte[] tmpBytes = null;
			int curPos = 0;

			tmpBytes = BitConverter.GetBytes(tagDataBytes.Length);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			tmpBytes = BitConverter.GetBytes(m_CurrentVersion);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			uint refCount = 0;
			tmpBytes = BitConverter.GetBytes(refCount);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;
			return tagDataBytes;
		}

		/// <summary>
		/// Keeps, for each name, the first entry in file order whose VersionMin to VersionMax range
		/// contains usVersion. Example: with entries A(13..15) and A(16..17), version 16 keeps only
		/// the second.
		/// </summary>
		public static void BuildPredefinedDT ( ushort usVersion )
		{
			if (((object) m_PredefinedDT != null) && (m_PredefinedDT.Count != 0))
			{
				m_PredefinedDT.Clear();
			}
			m_PredefinedDT = new Hashtable( 40 );
			for ( int i = 0 ; i < m_PredefinedDTAll.Count ; i++ )
			{
				PredefinedDataType predefine = m_PredefinedDTAll[i] as PredefinedDataType;
				// The Contains check means a later entry with the same name and an overlapping
				// range is ignored.
				if (( predefine.versionMin <= usVersion ) 
					&& ( predefine.versionMax >= usVersion)
					&& ( !m_PredefinedDT.Contains(predefine.name)))
				{
					m_PredefinedDT.Add( predefine.name, predefine.memberList );
				}
			}
		}

		public static bool IsAnyPredefined ( string dtName )
		{	// this one used by LoadProject, with no driver at all.
			// the table has no defined range, cause some firmware may have some definitions removed off current version, but character exist in older version

			// first check the base data types
			for ( int i = 0 ; i < m_BaseDataTypes.Length ; i++ )
			{ // the type name is not case sensitive
				// Only the argument is upper-cased, so table names are expected to be stored in
				// upper case. m_PredefinedDTAll must already be loaded by an earlier constructor
				// call.
				if ( dtName.ToUpper() == m_BaseDataTypes[i] )
				{
					return true;
				}
			}
			// then check the predefined types
			for ( int j = 0 ; j < m_PredefinedDTAll.Count ; j++ )
			{
				// This searches every version's definitions, so a type removed in the current PLC
				// version still counts as predefined.
				PredefinedDataType pdt = m_PredefinedDTAll[j] as PredefinedDataType;
				if ( dtName.ToUpper() == pdt.name )
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Get the full length of used Scope and Program Name
		/// </summary>
		public ushort GetScopeNumber()
		{
			// Counts the controller as one, plus every program name in every scope. Example:
			// scopes holding 3 and 2 names give 6.
			ushort count = 1;//controller is 1;
			foreach (Scope s in m_ScopeList)
			{
				count += (ushort)s.Names.Count;
			}
			return count;			
		}

		/// <summary>
		/// Returns the number of local tags that have been exported with
		/// the scope.  This should be used when a scope has been exported
		/// and subsequently the program for that scope has been deleted.
		/// The PLC view all the local tags in those scopes besides where
		/// it belongs as unexported local tags.
		/// </summary>
		public int GetScopeTagCount(ushort scopeIndex)
		{
			int count = 0;
			for (int i = 0; i < m_TagList.Count; ++i)
			{
				// Counts top-level tag entries whose scope index matches, without expanding
				// structures or arrays.
				if (((TagEntry)m_TagList.GetByArrayIndex(i)).ScopeIndex == scopeIndex)
					++count;
			}
			return count;
		}

        /// <summary>
        /// Returns the total count of enabled tags imported.
        /// This count does not include any virtual tags for substructures
        /// in arrays.
        /// </summary>
        public int GetEnableTagCount()
        {
            int count = 0;
            for (int i = 0; i < m_TagList.Count; ++i)
            {
                // Counts tag entries, not leaves. GetTagCount expands structures and arrays
                // instead.
                if (false == ((TagEntry)m_TagList.GetByArrayIndex(i)).IsDisabled)
                    ++count;
            }
            return count;
        }

		#region UI Operations

		public bool Load( EXTFile extFile, ushort model )
		{
			// Reads the layout Save writes: length, version word, reference count, name, time
			// stamp, three counts, data types, tags, then scopes. Any change to one side must be
			// made in Save, Load and CalculateByteLength together.
			this.m_Model = model;

			byte [] buffer = null;
			extFile.GetTagDataBytes( this.m_Model, out buffer );

			int curPos = 0;

			// The stored total length is skipped over; the buffer is trusted to hold all the
			// counted records.
			uint tagSize = BitConverter.ToUInt32(buffer, curPos);
			curPos += Marshal.SizeOf(tagSize);
			uint curVersion = BitConverter.ToUInt32(buffer, curPos);
			// Bits 8 to 15 carry the PLC version and the low byte the format version. Example:
			// 0x1005 gives PLC version 16 and format 5.
			ushort plcVersion = (ushort)((curVersion & 0xFF00) >> 8);
			curVersion &= 0xFF;
			if (curVersion > m_CurrentVersion) 
				// tag db at least must be the same version as current 
			{
				// tag db build by newer version is not supported	
				// curVersion will also be in the sample version as current
				// E.g current version is 3, then 0 1 2 3 will be all accepted
				return false;
			}
			m_PLCVersion = plcVersion;
			// Advances by the size of the uint version field (4 bytes), not by the masked value.
			curPos += Marshal.SizeOf(m_CurrentVersion);
			m_RefCount = BitConverter.ToUInt32(buffer, curPos);
			curPos += Marshal.SizeOf(m_RefCount);

			//read name
			ReadName( ref curPos, ref buffer );
			ReadTimeStamp (ref curPos, ref buffer);

			// DataType number
			uint dtNum = BitConverter.ToUInt32(buffer,curPos);
			curPos += Marshal.SizeOf( dtNum );

			// Tag (name+type) size
			uint TagCount = BitConverter.ToUInt32(buffer,curPos);
			curPos += Marshal.SizeOf( TagCount );

			// Scope size
			uint ScopeCount = BitConverter.ToUInt32(buffer,curPos);
			curPos += Marshal.SizeOf( ScopeCount );
			// reading of datatype definition
			m_DataTypeList.Clear();
			for ( int i = 0 ; i < dtNum ; i++ )
			{
				DataTypeEntry dt = new DataTypeEntry();
				dt.Load( ref curPos, buffer );
				AddDataType( dt, false );
			}

			// load tag definition
			string upName;
			for ( int i = 0 ; i < TagCount ; i++ )
			{
				TagEntry newTag = new TagEntry();
				newTag.Load( ref curPos, buffer );
                // Keys are rebuilt from the loaded scope index and name. If the same key appears
                // twice, the later record replaces the earlier one.
                upName = newTag.ScopeIndex.ToString("X4") + "!" + newTag.Name.ToUpper();
				if ( m_TagList.ContainsKey( upName ))
				{
					m_TagList.Remove( upName );
				}
				m_TagList.Add( upName,newTag );
			}

            // load scope definition
			for (int i = 0; i < ScopeCount; i++)
			{
				// Each scope record is a ushort type, a ushort name count, and that many padded
				// strings. Scopes are appended to m_ScopeList as it stands.
				Scope scope = new Scope();
				ushort scopeType = BitConverter.ToUInt16(buffer, curPos);
				curPos += Marshal.SizeOf(scopeType);
				scope.Type = scopeType;
				ushort nameCount = BitConverter.ToUInt16(buffer, curPos);
				curPos += Marshal.SizeOf(nameCount);
				for (int j = 0; j < nameCount; j++)
				{
					string name;
					ReadString(out name, ref curPos, ref buffer);
					scope.Names.Add(name);
				}
				m_ScopeList.Add(scope);
			}

			return true;
		}

		public bool CheckTagCount()
		{
			// Compares the expanded leaf count of enabled tags with the configured maximum. The
			// message shows the maximum and how far it is exceeded.
			uint count = GetTagCount();
			if (count > m_MaxTagCount)
			{
                MessageBox.Show(String.Format(m_RM.GetString("IOI_MSG_TAG_COUNT_EXCEED"),
														m_MaxTagCount, count - m_MaxTagCount),
							m_RM.GetString("TAG_DATA_ERROR_TITLE"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		public bool Save( EXTFile extFile )
		{
			// The size is computed before anything is written, so every record's SizeOf must match
			// exactly what its Save writes.
			uint tagDataLen = CalculateByteLength();
			byte[] tagDataBytes = new byte[tagDataLen];
			byte[] tmpBytes = null;
			int curPos = 0;

			// Both checks run before the buffer is filled. On failure nothing is handed to the
			// EXTFile and the stored block is left as it was.
			if (!extFile.CheckEXTFileSize( m_Model, tagDataLen))
				return false;

			if ( !CheckTagCount() )
				return false;

			//write totallength
			tmpBytes = BitConverter.GetBytes(tagDataLen);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;
			// Packs PLCVersion into bits 8 to 15 above the format version. Example: PLCVersion 16
			// with format 5 gives 0x1005.
			uint curVersion = (uint) (((uint)PLCVersion << 8) | m_CurrentVersion);

			tmpBytes = BitConverter.GetBytes(curVersion);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;
			tmpBytes = BitConverter.GetBytes(m_RefCount);
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			WriteName( ref curPos, ref tagDataBytes );

			// set time stamp as current when written
			DateTime cTime = System.DateTime.Now;
			// "u" is Universal Format. it has clean informat, and can be translate to any locale
			// it has special 'Z' as suffix
			TimeStamp = cTime.ToString( "u", CultureInfo.InvariantCulture.DateTimeFormat );
			WriteTimeStamp(ref curPos, ref tagDataBytes);

			// Counts are written before the records so Load knows how many of each to read.
			tmpBytes = BitConverter.GetBytes( (uint)DataTypeCount );
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			tmpBytes = BitConverter.GetBytes( (uint)TagCount );
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			tmpBytes = BitConverter.GetBytes( (uint)ScopeCount );
			tmpBytes.CopyTo(tagDataBytes, curPos);
			curPos += tmpBytes.Length;

			// save all the data type in order
			foreach ( DataTypeEntry dtEntry in m_DataTypeList )
			{
				// Types are written in index order, which keeps the indexes stored in tags and
				// members valid after reload.
				dtEntry.Save( ref curPos, ref tagDataBytes );
			}

			// save all the tags' name and type in order
			for (int i = 0 ; i < TagCount ; i++ )
			{
				((TagEntry) m_TagList.GetByArrayIndex(i)).Save(ref curPos, ref tagDataBytes);
			}

			// save all the scope names
			foreach (Scope scope in m_ScopeList)
			{
				// Writes the same scope record layout that Load reads: type, name count, then
				// padded strings.
				tmpBytes = BitConverter.GetBytes(scope.Type);
				tmpBytes.CopyTo(tagDataBytes, curPos);
				curPos += tmpBytes.Length;
				tmpBytes = BitConverter.GetBytes((ushort)scope.Names.Count);
				tmpBytes.CopyTo(tagDataBytes, curPos);
				curPos += tmpBytes.Length;

				for (int i = 0; i < scope.Names.Count; i++)
					WriteString(scope.Names[i] as string, ref curPos, ref tagDataBytes);
			}

			// The finished buffer replaces the model's stored tag data only after all writes
			// succeed.
			extFile.SetTagDataBytes(m_Model, tagDataBytes);
			return true;
		}

		// return the stored name of a data type matching the given name regardless of case, or null if none exists.
		public string DataTypeNameInStorage ( string strDTName )
		{
			// A linear, case-insensitive scan that returns the key's stored spelling. Callers use
			// it to find a clash before choosing an index.
			foreach (DictionaryEntry dtNameInStorage in m_DataTypeNameToIndex)
			{ // if data type acutally exist 
				if ( dtNameInStorage.Key.ToString().ToUpper() == strDTName.ToUpper() )
				{
					return dtNameInStorage.Key.ToString();
				}
			}
			return null;
		}

		public DATATYPE_ERR AddDataType ( ArrayList dtMembersList, out bool bInUseChanged )
		{
			// dtMembersList[0] is the type name. It is followed either by "!!!" and a size for a
			// custom string type, or by pairs of member name and member type. An existing name (in
			// any case) is replaced at its index.
			bInUseChanged = false;
			DataTypeEntry dtEntry = new DataTypeEntry();
			dtEntry.Name = (string) dtMembersList[0];

			// valid dataType names
			if ( !IsValidName( dtEntry.Name, false ) )
			{
				return DATATYPE_ERR.ERR_NAME;
			}

			// collect all data
			if ( (string) dtMembersList[1] == "!!!" )
			{ // customer string structure
				// The size text must be a number; UInt16.Parse throws otherwise. Sizes above
				// Define.MaxCharacter are rejected.
				dtEntry.CustomStringSize = UInt16.Parse( (string) dtMembersList[2] );
				if (dtEntry.CustomStringSize > Define.MaxCharacter)
				    return DATATYPE_ERR.ERR_SUB_DT;
				dtEntry.Attribute = 1;
			}
			else
			{
				// A name plus whole pairs gives an odd count. Example: 5 entries make 2 members,
				// while 4 entries are rejected.
				if ( ( dtMembersList.Count % 2 ) != 1 )
				{
					return DATATYPE_ERR.ERR_NUM_SUB_ITEM;
				}

				// Example: [name, "A", "DINT", "B", "REAL"] yields 2 members, read from positions
				// 1-2 and 3-4.
				int subCount = ( dtMembersList.Count - 1 ) / 2;
				dtEntry.SubItems = new ArrayList( subCount );
				for ( int i = 0 ; i < subCount ; i++ )
				{
					SubEntry newSubEntry = new SubEntry();
					newSubEntry.Name = dtMembersList[i * 2 + 1].ToString();
					if ( !IsValidName(newSubEntry.Name, false) )
					{
						MessageBox.Show( m_RM.GetString("SUBENTRY_HAS_INVALID_NAME")  + newSubEntry.Name, 
									m_RM.GetString ("IOI_TITLE_STRUCTURE_ERROR"),
									MessageBoxButtons.OK, MessageBoxIcon.Warning ) ;
						return DATATYPE_ERR.ERR_NUM_SUB_ITEM;
					}

					// Member names must be unique without regard to case; the first duplicate
					// found stops the whole add.
					foreach (SubEntry existingSubEntry in dtEntry.SubItems)
					{
						if (newSubEntry.Name.ToUpper() == existingSubEntry.Name.ToUpper())
						{
							MessageBox.Show( m_RM.GetString("SUBENTRY_REDUNDENT")  + newSubEntry.Name, 
								m_RM.GetString ("IOI_TITLE_STRUCTURE_ERROR"),
								MessageBoxButtons.OK, MessageBoxIcon.Warning ) ;
							return DATATYPE_ERR.ERR_SUB_NAME;
						}
					}

					// Resolves the member type and its array part, possibly adding predefined
					// types as a side effect before a later member fails.
					DATATYPE_ERR dto = ParseDataTypeString(dtEntry.Name, dtMembersList[i * 2 + 2].ToString(), ref newSubEntry);
					if (DATATYPE_ERR.VALID != dto)
						return dto;
					dtEntry.SubItems.Add( newSubEntry );
				}
			}

			// now the data type is parsed
			// seeking if a data type with the same name exists
			string strTempName = DataTypeNameInStorage ( dtEntry.Name );
			ushort usDTIndex;
			if ( strTempName != null )
			{
				// Stays true unless the old type is in use and its content differs. So
				// bInUseChanged can only be set for a type that is in use.
				bool bIdentical = true;

				// seeking if the old dt is in use
				usDTIndex = (ushort)m_DataTypeNameToIndex[(string)strTempName];

				// Content is compared only for types still referenced by a structure or tag. An
				// unused type is replaced without comparison.
				if ( IsDataTypeInUse ( usDTIndex ) )
				{
					DataTypeEntry oldDataType;
					oldDataType = this.GetDataType(strTempName);

					// seeking if a data type with exactly the same name and content exists
					if (0 != oldDataType.CustomStringSize && oldDataType.CustomStringSize == dtEntry.CustomStringSize)
					{
						// Two custom string types with the same nonzero size count as identical.
						bIdentical = true;
					}
					else if (oldDataType.SubItems.Count == dtEntry.SubItems.Count)
					{
						// Despite its name, the outer loop variable walks the new members. Each
						// one must match an old member of the same name in NameWithArray and
						// DataType, otherwise the comparison stops at the first mismatch.
						foreach (SubEntry oldSubEntry in dtEntry.SubItems)
						{
							bIdentical = false;
							foreach (SubEntry curSubEntry in oldDataType.SubItems)
							{
								if (oldSubEntry.Name == curSubEntry.Name)
								{
									if ((oldSubEntry.NameWithArray == curSubEntry.NameWithArray) &&
										(oldSubEntry.DataType == curSubEntry.DataType))
										bIdentical = true;
									break;
								}
							}
							if (!bIdentical) break;
						}
					}
					else
					{
						bIdentical = false;
					}
				}
				usDTIndex = (ushort)m_DataTypeNameToIndex[(string) strTempName];
				// The change is reported only when some in-use tag uses this type directly, or
				// uses a structure that contains it.
				if ( !bIdentical && DataTypeUsedByInUseTag ( strTempName, usDTIndex ) )
					bInUseChanged = true;
				// Replaces in place and re-keys the map with the new spelling of the name. The
				// leaf count is recomputed because the members may have changed.
				m_DataTypeList[usDTIndex] = dtEntry;
				m_DataTypeNameToIndex.Remove( strTempName );
				m_DataTypeNameToIndex.Add( dtEntry.Name,  (ushort) usDTIndex );
				SetLeafCount(usDTIndex);
			}
			else
			{
				// A new name is appended at index DataTypeCount with its leaf count computed.
				AddDataType( dtEntry, true );
			}

			return DATATYPE_ERR.VALID;
		}

		/// <summary>
		/// Depth first: member types are collected before DTName, so the list comes out in an order
		/// where each type follows the types it uses. Base types appear too, since they are reached
		/// as members.
		/// </summary>
		public void CollectRelatedDataType( ArrayList DTList, string DTName )
		{
			DataTypeEntry dt = GetDataType( DTName );
			for ( int j = 0 ; j < dt.SubItems.Count ; j++ )
			{
				SubEntry sub = (SubEntry)dt.SubItems[j];
				DataTypeEntry subDT = GetDataType( sub.DataType );
				if ( !DTList.Contains ( subDT.Name ) )
					CollectRelatedDataType ( DTList, subDT.Name );
			}
			DTList.Add ( DTName );
		}

		/// <summary>
		/// Works in the opposite direction from CollectRelatedDataType. It adds strDTName and every
		/// type that contains it directly or transitively, as name to index. A type is listed once
		/// it is found to contain the current name.
		/// </summary>
		void CollectRelatedDataTypes(Hashtable dtList, string strDTName, ushort dtIndex)
		{
			if (!dtList.ContainsKey(strDTName))
				dtList.Add(strDTName, dtIndex);
			foreach(DataTypeEntry dt in m_DataTypeList)
			{
				for (int j = 0; j < dt.SubItems.Count; j++)
				{
					SubEntry sub = (SubEntry)dt.SubItems[j];
					DataTypeEntry subDT = GetDataType( sub.DataType );
					if (subDT.Name == strDTName)
					{
						CollectRelatedDataTypes(dtList, dt.Name, (ushort)m_DataTypeNameToIndex[dt.Name]);
						break;
					}
				}
			}
		}
		
		bool DataTypeUsedByInUseTag(string dtName, ushort dtValue)
		{
			// True when any in-use tag has a type among dtName and its containing structures.
			Hashtable dtList = new Hashtable();
			CollectRelatedDataTypes(dtList, dtName, dtValue);

			for (int j = 0; j < TagCount; j++)
			{
				TagEntry tagEntry = (TagEntry) m_TagList.GetByIndex(j);
				if ( dtList.ContainsValue(tagEntry.DataType) && tagEntry.IsInUse)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Sets NewDataTypeIndex to the existing index when the name clashes (and the user agrees
		/// or bNoPrompt is set), otherwise to DataTypeCount, where the append will land.
		/// </summary>
		public bool AddDataType ( ArrayList dtMembersList, bool bNoPrompt, out uint NewDataTypeIndex )
		{ 
			// output is DT index
			NewDataTypeIndex = 0;
			// temp name is a conflict data type name
			string strTempName = DataTypeNameInStorage ( dtMembersList[0].ToString() );
			
			if (strTempName != null)
			{
				// inform the user
				if (bNoPrompt ||
					(MessageBox.Show( m_RM.GetString ("IOI_MSG_STRUCTURE_EXISTS"),
										m_RM.GetString ("IOI_TITLE_STRUCTURE_ERROR"), 
										MessageBoxButtons.YesNo, 
										MessageBoxIcon.Question ) == DialogResult.Yes ))
				{
					// Answering No leaves storage unchanged and returns false. Answering Yes lets
					// the new definition replace the old one at this index.
					NewDataTypeIndex = (ushort)m_DataTypeNameToIndex[strTempName];
				}
				else
				{
					return false;
				}
			}
			else
			{
				NewDataTypeIndex = (uint)DataTypeCount;
			}
			bool bInUseChanged;
			// Validation errors only give false. NewDataTypeIndex has already been set by then, so
			// callers must check the result first.
			if ( DATATYPE_ERR.VALID != AddDataType( dtMembersList, out bInUseChanged ) )
				return false;

			return true;
		}

		public MODULE_ERR AddModuleDefine( string strCatNum, string strRevision, string strConn, bool bTryAll, 
																						out ArrayList tagArray )
		{
			tagArray = null;
			Module module = null;
			// A revision-specific definition takes priority. The catalog-only entry is the
			// fallback.
			if (strRevision != null)
			{
				string catRevision = strCatNum + '!' + strRevision;
				module = (Module) m_ModuleDefine[ catRevision ];
			}

			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				// An unknown catalog number listed in the IGNORE block gives IGNORE rather than
				// FAIL, so callers can skip it quietly.
				if (module == null)
				{
					if (m_ModuleIgnore != null && m_ModuleIgnore.ContainsKey(strCatNum))
						return MODULE_ERR.IGNORE;
					else
						return MODULE_ERR.FAIL;
				}
			}

			// first predefined in the module if user defined have same name
			foreach ( string strDataType in module.DataTypes )
			{
				// The module's data types are added before its tags are fetched, so the tag types
				// already exist. A type whose name is already stored is kept as it is.
				if ( !AddModuleDT( strDataType ) )
				{
					return MODULE_ERR.FAIL;
				}
			}

			bool bCONNMatch;
			// bCONNMatch reports whether strConn matched one of the module's connections; a
			// mismatch returns FAIL even though tagArray is set.
			tagArray = module.GetTags( strConn, bTryAll, out bCONNMatch );

			if (!bCONNMatch)
				return MODULE_ERR.FAIL;

			return MODULE_ERR.VALID;
		}
		#region module properties

		public bool ModuleIgnoreConn(string strCatNum)
		{
			// Each single-argument lookup uses only the catalog-only entry and gives false for an
			// unknown catalog number.
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.IgnoreCONN;
		}
		public bool ModuleHaveConm(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveCONM;
		}
		public bool ModuleHaveVDT(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveVDT;
		}
		public bool ModuleHaveRack(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveRack;
		}
		public bool ModuleHaveDNet(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveDNet;
		}
		public bool ModuleHaveGeneric(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveGeneric;
		}

		public bool ModuleHaveRIO(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveRIO;
		}

		public bool ModuleHaveRevision(string strCatNum)
		{
			Module module = (Module) m_ModuleDefine[ strCatNum ];
			if (module == null)
				return false;
			return module.HaveRevision;
		}

		//With Revision
		public bool ModuleIgnoreConn(string strCatNum, string strRevision)
		{
			// Each two-argument variant tries the "catalog!revision" entry first and falls back to
			// the catalog-only entry. False comes back only when both are missing.
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.IgnoreCONN;
			}
			return module.IgnoreCONN;
		}
		public bool ModuleHaveConm(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveCONM;
			}
			return module.HaveCONM;
		}
		public bool ModuleHaveVDT(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveVDT;
			}
			return module.HaveVDT;
		}
		public bool ModuleHaveRack(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveRack;
			}
			return module.HaveRack;
		}
		public bool ModuleHaveDNet(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveDNet;
			}
			return module.HaveDNet;
		}
		public bool ModuleHaveGeneric(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveGeneric;
			}
			return module.HaveGeneric;
		}

		public bool ModuleHaveRIO(string strCatNum, string strRevision)
		{
			string catRevision = strCatNum + '!' + strRevision;
			Module module = (Module) m_ModuleDefine[ catRevision ];
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
				return module.HaveRIO;
			}
			return module.HaveRIO;
		}
		#endregion

		public bool GetModuleRackInfo(string strCatNum, out RackInfo rackInfo)
		{
			rackInfo = null;
			// Only the catalog-only entry is used. The result is true whenever the module exists,
			// even if its rack table has no entry for this catalog number, in which case rackInfo
			// stays null.
			Module module = (Module) m_ModuleDefine[ strCatNum];
			if (module == null)
				return false;
			rackInfo = (RackInfo) module.RackInfos[strCatNum];
			return true;
		}
		public DATATYPE_ERR DeleteDataType ( string dataType, bool bForce )
		{
			// The name lookup is exact and case-sensitive, unlike DataTypeNameInStorage.
			if ( !m_DataTypeNameToIndex.ContainsKey( dataType ) )
			{ // if data type doesn't exist 
				return DATATYPE_ERR.ERR_NOT_VALID;
			}

			string strParent;
			return DeleteDataType( (ushort)m_DataTypeNameToIndex[dataType], out strParent, bForce);
		}

		public DATATYPE_ERR DeleteDataType(ushort dataType, out string strParent, bool bForce)
		{
			strParent = "";
			// Indexes 0 to 6 are the base types and can never be deleted.
			if (dataType >= DataTypeCount || dataType < 7)
			{
				return DATATYPE_ERR.ERR_NOT_VALID;
			}

			// check there is no custom structure has this type or tag is using this type
			DATATYPE_ERR err = IsDataTypeInUse( dataType, out strParent );
			// A forced delete removes dependents first. Tags of this type are deleted; a
			// containing structure is force-deleted in turn, repeatedly, until no structure uses
			// the type. The method recurses if tags still use it after that.
			if (bForce)
			{
				if (err != DATATYPE_ERR.VALID)
				{
					if (err == DATATYPE_ERR.ERR_IN_USE)
					{
						ArrayList deleteTagList = new ArrayList();
						for ( int i = 0 ; i < m_TagList.Count ; i++ )
						{
							TagEntry tagEntry = (TagEntry)m_TagList.GetByIndex(i);
							if (tagEntry.DataType == dataType)
							{
                                // Keys are collected first and deleted afterwards, so removal does
                                // not disturb the index loop above.
                                string key = ((ushort)tagEntry.ScopeIndex).ToString("X4") + "!" + tagEntry.Name.ToUpper();
                                deleteTagList.Add( key );
							}
						}
						
						foreach(string i in deleteTagList)
							DeleteTag(i);
					}
					else
					{
						do
						{
							// Each pass removes the parent just reported, which may itself delete
							// tags and shift indexes, then asks again.
							DeleteDataType( strParent, true);
							err = this.IsDataTypeInUse(dataType, out strParent);
						}while (err != DATATYPE_ERR.VALID && err != DATATYPE_ERR.ERR_IN_USE);
						if (err == DATATYPE_ERR.ERR_IN_USE)
							return DeleteDataType(dataType, out strParent, true);
					}
					// Once the dependents are gone, deletion continues as if the type had been
					// unused.
					err = DATATYPE_ERR.VALID;
				}
			}
			else
				if (err != DATATYPE_ERR.VALID) 
				return err;

			// delete the data type
			DataTypeEntry deleteDataType = (DataTypeEntry)m_DataTypeList[(int)dataType];
			// Removing the entry shifts every later type down by one. The three loops below repeat
			// that shift in tags, structure members and the name map, so every reference still
			// points to the same type.
			m_DataTypeNameToIndex.Remove(deleteDataType.Name);
			m_DataTypeList.RemoveAt(dataType);

			// modify all the tags using types after the deleted data type
			for ( int i = 0 ; i < TagCount ; i++ )
			{
				// Example: deleting index 9 turns a tag of type 12 into type 11. A tag of type 9
				// cannot remain here, because the in-use check has already removed or refused it.
				TagEntry tagEntry = (TagEntry)m_TagList.GetByIndex(i);
				if ( tagEntry.DataType > dataType )
				{
					tagEntry.DataType--;
				}
			}

			// modify all the custom structure using types after the deleted data type
			foreach ( DataTypeEntry dt in m_DataTypeList )
			{
				foreach ( SubEntry subEntry in dt.SubItems )
				{
					if ( subEntry.DataType > dataType )
					{
						subEntry.DataType --;
					}	
				}
			}

			// modify all the data types after the deleted data type
			foreach ( DataTypeEntry dt in m_DataTypeList )
			{
				// Map entries are read by name after the removal, so only values above the deleted
				// index are decreased.
				ushort currentDTIndex = (ushort)m_DataTypeNameToIndex[dt.Name];
				if ( currentDTIndex > dataType )
				{
					m_DataTypeNameToIndex[dt.Name] = (ushort) (currentDTIndex - 1) ;
				}
			}
			return DATATYPE_ERR.VALID;
		}

		public void DeleteDataTypes( IEnumerator er, ArrayList errNames)
		{
			while( er.MoveNext() ) 
			{
				// Deletions are not forced. Types still in use stay, and their names are added to
				// errNames.
				DATATYPE_ERR err = this.DeleteDataType(er.Current.ToString(), false);
				if (err != DATATYPE_ERR.VALID) 
					errNames.Add( er.Current.ToString() );
			}
		}

		/// <summary>
		/// True for any result other than VALID, whether the user is a structure or a tag.
		/// </summary>
		public bool IsDataTypeInUse( ushort dataType )
		{
			string parent;
			if (IsDataTypeInUse(dataType, out parent) == DATATYPE_ERR.VALID) 
				return false; 
			return true;
		}

		public DATATYPE_ERR IsDataTypeInUse( ushort dataType, out string strParentDataType )
		{
			strParentDataType = "";
			// first, check if the dataType is used by a user-defined structure 
			foreach ( DataTypeEntry dt in m_DataTypeList )
			{
				// Scans every member of every type, base types included, and reports the first
				// containing structure's name.
				foreach( SubEntry sub in dt.SubItems )
				{
					if ( sub.DataType == dataType )
					{
						strParentDataType = dt.Name;
						return DATATYPE_ERR.ERR_SUB_DT;
					}
				}
			}

			// secondly, check if the dataType is used by existed tags
			for ( int i = 0 ; i < TagCount ; i++ )
			{
				// Only reached when no structure refers to the type.
				if ( ((TagEntry)m_TagList.GetByIndex(i)).DataType == dataType )
				{ 
					return DATATYPE_ERR.ERR_IN_USE;
				}
			}
			return DATATYPE_ERR.VALID;
		}

		public string DataTypeName( int index )
		{
			if ( index >= DataTypeCount )
			{
				return null;
			}
			// Returns the entry's ToString text. A negative index is not checked here.
			return m_DataTypeList[index].ToString();
		}

		public int DataTypeIndex( string name )
		{
			if (!m_DataTypeNameToIndex.Contains( name ))
			{
				return -1;
			}
			// Gives -1 for an unknown name. The lookup is exact and case-sensitive.
			return (ushort)m_DataTypeNameToIndex[name];
		}

		public DataTypeEntry GetDataType( int index )
		{
			if ( index >= DataTypeCount )
			{
				return null;
			}
			return (DataTypeEntry) m_DataTypeList[index];
		}

		public DataTypeEntry GetDataType ( string  strDataType )
		{
			if ( !m_DataTypeNameToIndex.ContainsKey( strDataType ) )
				return null;

			// A name lookup that is exact and case-sensitive; null when absent.
			return GetDataType( (int) (ushort)m_DataTypeNameToIndex[strDataType] );
		}

		public void GetDataTypeNames(out ArrayList aDTNames)
		{
			// Lists only the types after the seven base types. aDTNames is null rather than empty
			// when there are none.
			int Count = m_DataTypeList.Count - 7; // Base Data Types
			if ( Count == 0 )
			{
				aDTNames = null;
				return;
			}
			else
			{
				aDTNames = new ArrayList( Count );
				for (int i = 0 ; i < Count ; i++ )
				{
					aDTNames.Add( (m_DataTypeList[i + 7] as DataTypeEntry).Name );
				}
			}
		}

		/// <summary>
		/// Moves the map key only; the entry's own Name is not changed here, so callers must keep
		/// both in step.
		/// </summary>
		public void UpdateDataTypeIndex(string oName, string nName)
		{
			if (!m_DataTypeNameToIndex.ContainsKey(oName))
				return;
			ushort pos = (ushort) m_DataTypeNameToIndex[oName];
			m_DataTypeNameToIndex.Remove(oName);
			m_DataTypeNameToIndex.Add(nName, pos);
		}

		/// <summary>
		/// The suffix is kept whole and the original name is cut so the result stays within 40
		/// characters. Example: a 39-character name with "_X" loses one character. A name already
		/// in use goes on to numbering.
		/// </summary>
		public string GetDTNameWithSuffix(string origName, string suffix)
		{
			string newName = origName + suffix;
			if (newName.Length > 40)
				newName = origName.Substring(0, origName.Length - (newName.Length - 40)) + suffix;

			if ( !m_DataTypeNameToIndex.ContainsKey( newName ) )
				return newName;

			// Numbering keeps the suffix intact: the count is appended after it and earlier
			// characters are dropped if needed.
			return GetAlteredDTName(newName, suffix.Length);
		}

		/// <summary>
		/// Builds a structure with a DINT LEN member and a SINT[bufSize] DATA member, then adds it
		/// through the prompting overload.
		/// </summary>
		public bool AddCustomStringStruct( string name, bool bNoPrompt, ushort bufSize)
		{ 
			ArrayList dtStructInfo = new ArrayList();
			dtStructInfo.Add( name ); // DT name
			dtStructInfo.Add( "LEN" ); //old str len
			dtStructInfo.Add( "DINT" );
			dtStructInfo.Add( "DATA" );
			dtStructInfo.Add( "SINT[" + bufSize + ']' );//new str buffer
			uint index;
			return AddDataType( dtStructInfo, bNoPrompt, out index );
		}
		string GetNameWithinLimit(string origName, int count)
		{
			  return GetNameWithinLimit(origName, count, 0);
		}
		/// <summary>
		/// Appends count and trims so the result is at most 40 characters. With keepNum &gt; 0, the
		/// last keepNum characters are kept and the trim happens before them. Example: 40
		/// characters, keepNum 2, count 12: delNum 2, so 36 leading characters, the last 2, then
		/// "12".
		/// </summary>
		string GetNameWithinLimit(string origName, int count, int keepNum)
		{
			string countStr = count.ToString();
			int delNum;
			// With keepNum 0 the end of the name is cut. Example: a 39-character name with count
			// 10 drops one character and ends in "10".
			if (keepNum == 0)
			{
				if (countStr.Length + origName.Length <= 40)
					return (origName + countStr);
				else
				{
					delNum = countStr.Length + origName.Length - 40;
					return origName.Substring(0, origName.Length - delNum) + countStr;
				}
			}
			else
			{
				// When no trimming is needed, the two substrings join back into the unchanged name
				// before count is appended.
				if (countStr.Length + origName.Length <= 40)
					return origName.Substring(0, origName.Length - keepNum) + origName.Substring(origName.Length - keepNum) + countStr;
				else
				{
					delNum = countStr.Length + origName.Length - 40;
					return origName.Substring(0, origName.Length - (delNum + keepNum)) + origName.Substring(origName.Length - keepNum) + countStr;
				}
			}
		}

		public string GetAlteredDTName(string requestName)
		{
			return GetAlteredDTName(requestName, 0);
		}

		/// <summary>
		/// Tries counts 1, 2, 3 and so on until the map lookup misses. sfxLength protects a
		/// trailing suffix from trimming.
		/// </summary>
		public string GetAlteredDTName(string requestName, int sfxLength)
		{
			// make sure no existing data type names
			string tryName = null;
			int count = 1;
			do
			{
				tryName = GetNameWithinLimit(requestName, count, sfxLength);
				++count;
			}while (m_DataTypeNameToIndex.ContainsKey(tryName));

			return tryName;
		}

		public string GetAlternativeDataTypeName(string originName, 
									ArrayList addList, ArrayList renamedList, ArrayList readyToAddList)
		{
			// make sure no existing data type names
			// make sure no current added data type names
			// make sure no current 'renamed' data type names
			// make sure no current other data type names
			string tryName = null;
			int count = 1;
			do
			{
				// A candidate must be free in the storage and absent from all three pending lists.
				// The list lookups are exact and case-sensitive.
				tryName = GetNameWithinLimit(originName, count);
				++count;
			} while ( m_DataTypeNameToIndex.ContainsKey( tryName ) 
						|| (addList.IndexOf( tryName ) != -1)
						|| (renamedList.IndexOf( tryName ) != -1) 
						|| (readyToAddList.IndexOf( tryName ) != -1));

			return tryName;
		}

		/// <summary>
		/// The pending lists are compared against full keys (scope hex, '!', upper-cased name), so
		/// callers must fill them in that form.
		/// </summary>
		public string GetAlternativeTagName( string originName,
			   ArrayList addList, ushort scopeId, ArrayList renamedList, ArrayList readyToAddList)
		{
			// make sure no existing tag names
			// make sure no current added tag names
			// make sure no current 'renamed' tag names
			// make sure no current other tag names
			string tryName = null;
			string key;
			int count = 1;
			do
			{
				tryName = GetNameWithinLimit(originName, count);
				++count;

			    key = scopeId.ToString("X4") + "!" + tryName.ToUpper();
			} while ( m_TagList.ContainsKey( key ) 
				   || (addList.IndexOf( key ) != -1)
				   || (renamedList.IndexOf( scopeId.ToString("X4") + '!' + tryName.ToUpper() ) != -1)
				   || (readyToAddList.IndexOf( scopeId.ToString("X4") + '!' + tryName.ToUpper() ) != -1));

			return tryName;
		}

		// if a tag is an alias the strAddress is of the form Name1 -> Name2 -> Name and this
		// routine returns Name;
		public static string GetTagNameFromAddress(string strAddress)
		{
			// Only text after the first ']' is used. Without one the result is "-". Example:
			// "x]PRG:Main.Tag1.Sub" gives "PRG:Main.Tag1", and "x]Tag2[3].B" gives "Tag2".
			int index = strAddress.IndexOf(']');
			if (-1 == index) // not alias and has not been handled by a previous call.
				return "-";
			// else
			string scopeName = null;
			string tagName = strAddress.Substring(index+1);
			// A program scope prefix counts only at the very start. The scope name runs up to the
			// first '.', which must be present.
			index = tagName.IndexOf("PRG:");
			if (0 == index) // program scope tib.
			{
				index = tagName.IndexOf('.');
				scopeName = tagName.Substring(4, index-4);
				tagName = tagName.Substring(index+1);
			}
			// Member and index parts are cut off in this order, leaving the bare tag name.
			index = tagName.IndexOf('.');
			if (index != -1)
				tagName = tagName.Substring(0,index);
			index = tagName.IndexOf('[');
			if (index != -1)
				tagName = tagName.Substring(0,index);
			// The program prefix is put back so callers can tell program tags from controller
			// tags.
			if (null != scopeName)
				return ("PRG:"+scopeName+'.'+tagName);
			return tagName;
		}

		/// <summary>
		/// Returns bare names, not keys, so the same name can appear once for each scope. The list
		/// is null rather than empty when there are no tags.
		/// </summary>
		public void GetTagNames(out ArrayList aTagNames)
		{
			int Count = m_TagList.Count;
			if ( Count == 0 )
			{
				aTagNames = null;
				return;
			}
			else
			{
				aTagNames = new ArrayList( Count );
				for ( int i = 0 ; i < Count ; i++ )
				{
					TagEntry tag = (TagEntry) m_TagList.GetByIndex(i);

					aTagNames.Add( tag.Name );
				}
			}
		}

		public void CollectRelatedDT( ArrayList  relatedDTList, string strDTName, ArrayList oldDTNames )
		{
			if ( !relatedDTList.Contains( strDTName ) )
			  relatedDTList.Add ( strDTName );

			// Only types named in oldDTNames are searched. Each one that contains strDTName is
			// added and then searched for in turn, so indirect containers are found too.
			foreach ( DataTypeEntry dt in m_DataTypeList )
			{
				if ( oldDTNames.Contains( dt.Name ) )
				{
					for ( int j = 0 ; j < dt.SubItems.Count ; j++ )
					{
						SubEntry sub = (SubEntry)dt.SubItems[j];
						DataTypeEntry subDT = GetDataType( sub.DataType );
						if ( subDT.Name == strDTName )
						{
							CollectRelatedDT ( relatedDTList, dt.Name, oldDTNames );
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// For each listed tag whose type is in replacedDTList, appends the tag name and then its
		/// scope index as a pair of consecutive strings.
		/// </summary>
		public void CollectRelatedTag( ArrayList replacedTagList, ArrayList replacedDTList, ArrayList oldTagNames )
		{
			for ( int i = 0; i < TagCount; i++ )
			{
				TagEntry te = ( TagEntry )m_TagList.GetByIndex( i );
				if ( oldTagNames.Contains( te.Name ) )
				{
					DataTypeEntry dt = GetDataType( te.DataType );
					if ( ( replacedDTList.Contains( dt.Name ) ) &&
						!( replacedTagList.Contains( te.Name ) ) )
					{
						replacedTagList.Add( te.Name );
						//scopeIndex
						replacedTagList.Add( te.ScopeIndex.ToString() );
					}
				}
			}
		}

		/// <summary>
		/// Takes the attribute of the first entry with this exact name across all versions, or 0
		/// when there is none.
		/// </summary>
		ushort GetPredefinedAttr( string dataType )
		{
			for ( int i = 0 ; i < m_PredefinedDTAll.Count ; i++ )
			{
				PredefinedDataType pdt = m_PredefinedDTAll[i] as PredefinedDataType;
				if (pdt.name == dataType)
					return (ushort)pdt.attribute;
			}
			return 0;
		}

		// for tags only!
		public bool AddPredefined( string dataType )
		{
			// predefined data type are in system level, so DT name 'll be fixed and one index only
			if ( m_DataTypeNameToIndex.ContainsKey( dataType ) )
				return true;

			// Adds a predefined type and, recursively, the types of its members first, so member
			// indexes exist before the structure is parsed. A name that is already stored, base
			// types included, gives true at once.
			if ( ( object ) m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );

			if ( !m_PredefinedDT.ContainsKey( dataType ) )
				return false;

			// The shared table's list is copied, so inserting the name below does not change the
			// static definition.
			ArrayList memberList = new ArrayList((ArrayList) m_PredefinedDT[dataType] );
			// Odd positions hold member types. Array suffixes are removed so "SINT[82]" adds SINT.
			for(int i = 1; i < memberList.Count; i += 2)
			{
				if(!AddPredefined(RemoveArrayData(memberList[i].ToString())))
					return false;
			}
			// The name is put at position 0 to form the layout that AddDataType expects.
			memberList.Insert( 0, dataType );
			uint newDT;
			if ( !AddDataType( memberList, false, out newDT ) )
				return false;

			DataTypeEntry dtEntry = m_DataTypeList[(int)newDT] as DataTypeEntry;
			// Only reached when the add succeeded, so newDT is the new index or the reused one.
			dtEntry.ConvertTblIndex = GetPredefinedAttr( dataType );

			return true;
		}

		public void GetPDSList( Hashtable dtList )
		{
			if ( ( object ) m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );

			// just refer m_PredefinedDT has been adjust to right range(prepared by project control)
			foreach ( DataTypeEntry dt in m_DataTypeList )
			{
				// Maps each stored type whose upper-cased name is predefined for this version,
				// from the upper-cased name to the stored spelling.
				if ( m_PredefinedDT.ContainsKey( dt.Name.ToUpper() ) )
				{
					dtList.Add( dt.Name.ToUpper(), dt.Name );
				}
			}
		}

		public bool TryAddAsPredefined( ArrayList dataTypeList )
		{
			if ( ( object ) m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );
			bool match = true;
			bool found;

			// dataTypeList uses the AddDataType layout. Its name is looked up upper-cased in the
			// version-filtered table.
			ArrayList preDefine = ( ArrayList )m_PredefinedDT[dataTypeList[0].ToString().ToUpper()];
			if ( ( object )preDefine == null )
				return false;
			ArrayList memberList = new ArrayList( preDefine );

			// first width and alignment 
			for ( int i = 1 ; i < dataTypeList.Count ; i += 2 )
			{
				// Each supplied member name must appear somewhere among the predefined member
				// names (even positions), without regard to case. Positions and member counts are
				// not compared.
				found = false;
				for ( int j = 0 ; j < memberList.Count ; j += 2 )
				{
					if ( dataTypeList[i].ToString().ToUpper() == memberList[j].ToString().ToUpper() )
					{
						found = true;
						break;
					}
				}
				if ( !found )
				{
					match = false;
					break;
				}
				found = false;
                // Each supplied type, upper-cased, must equal some predefined member type (odd
                // positions) exactly as stored.
                for ( int k = 1 ; k < memberList.Count ; k += 2 )
				{
					if ( dataTypeList[i + 1].ToString().ToUpper() == memberList[k].ToString() )
					{
						found = true;
						break;
					}
				}
				if ( !found )
				{
					match = false;
					break;
				}
			}
			// On a match the predefined definition is added, not the supplied one, so the stored
			// members come from the table.
			if ( match )
			{
				AddPredefined( dataTypeList[0].ToString().ToUpper() );
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool AddModuleDT(string dataType)
		{
			// module data type are in module level, user might not want another one for the same module
			// if the dt with even the same name exist regardless the content, we assume that's the
			// same dt, this might cause problem, also we don't want to check everytime.
			if ( m_DataTypeNameToIndex.ContainsKey( dataType ) )
				return true;

			// Only names present in ModuleDT.dat can be added.
			if ( !m_ModuleDT.ContainsKey( dataType ) )
				return false;

			// read out data type name and members
			ArrayList memberList = new ArrayList((ArrayList) m_ModuleDT[dataType] );
			// Each member type is tried as a predefined type first (base types and stored names
			// pass at once) and then as another module type, recursively.
			for(int i = 1; i < memberList.Count; i += 2)
			{
                string temp = RemoveArrayData(memberList[i].ToString());
				// preDefine must checked first, DINT, INT, REAL...
				if( !AddPredefined( temp ) )
				{ 
					if (!AddModuleDT(temp))
						return false;
				}
			}

			// build data type structure to be added
			memberList.Insert( 0, dataType ); // name

			// add data type with name and members
			uint newDT;
			if ( !AddDataType( memberList, false, out newDT ) )
				return false;

			return true;
		}


		/// <summary>
		/// Builds a variable-size module type whose name is strFormat formatted with the byte size.
		/// A name already stored is reused without rebuilding.
		/// </summary>
		public bool AddModuleVDTByte( string strCatNum, string strRevision, string strFormat, int iSize )
		{
			//check if the byte indication string already exist
			string strDataType = string.Format( strFormat, iSize );
			if ( m_DataTypeNameToIndex.ContainsKey( strDataType ) )
				return true;

			Module module = null;
			// Same lookup order as AddModuleDefine: the revision-specific entry first, then
			// catalog-only.
			if ( strRevision != null )
			{
				string catRevision = strCatNum + '!' + strRevision;
				module = (Module)m_ModuleDefine[catRevision];
			}
			if ( module == null )
			{
				module = ( Module )m_ModuleDefine[strCatNum];
				if ( module == null )
					return false;
			}

			Hashtable VDTs = module.DataTypesVar;
			if ( !VDTs.ContainsKey( strFormat ) )
				return false;

			VarDataType vdt = ( VarDataType )VDTs[strFormat];

			string inDataType;
			string tempName;
			// count = 2n + 1: i steps over the odd positions of the final list while j walks the n
			// sub-entry templates.
			int count = vdt.SubEntries.Count * 2 + 1;
			ArrayList arrayList = new ArrayList( (vdt.SubEntries.Count)*2 + 1);
			string[] subArr;
			for (int i = 1, j = 0; i < count; i += 2, j++)
			{
				// Each template must be exactly "TYPE NAME" separated by one space, otherwise the
				// whole add fails.
				string tmp = vdt.SubEntries[j].ToString();
                subArr = tmp.Split( ' ' );
				if(subArr.Length != 2)
					return false;

				// The member name goes in before its type, which keeps the name and type pairs
				// that AddDataType reads.
				arrayList.Add(subArr[1]);
				if (subArr[0].IndexOf("{0}") == -1)
				{
					inDataType = subArr[0];
					tempName = RemoveArrayData(inDataType);
				}
				else
				{
					tempName = RemoveArrayData(subArr[0]);
					// The element count comes from the byte size minus the offset, divided by the
					// element width. Example: iSize 20, offset 4, and a pattern such as
					// "DINT[{0}]" give 16 / 4 = 4, so "DINT[4]".
					int iFormatSize = iSize - vdt.iSizeOffset;
					switch (tempName)
					{
						case "DINT":
						case "REAL":
							iFormatSize /= 4;
							break;
						case "INT":
							iFormatSize /= 2;
							break;
					}
					inDataType = string.Format(subArr[0], iFormatSize);
				}

				arrayList.Add(inDataType);

				// Member types are ensured before the structure is added; predefined first, then
				// module types.
				if(!AddPredefined(tempName) && !AddModuleDT(tempName))
					return false;
			}

			// build data type structure to be added
			arrayList.Insert(0, strDataType);

			// add data type with name and members
			uint newDT;
			if(!AddDataType(arrayList, false, out newDT))
				return false;

			return true;
		}
	
		

		public bool AddModuleVDTRIO( string strCatNum, string strRevision, string strFormat, string strChassis,
									 out string strDTName)
		{
			Module module=null;
			strDTName = null;

			if(strRevision != null)
			{
				string catRevision = strCatNum + '!' + strRevision;
				module = (Module) m_ModuleDefine[ catRevision ];
			}
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
			}

			// The chassis text must be numeric. Its value divided by 4 must be 1 to 4 and is then
			// doubled. Examples: "8" gives 4, "16" gives 8, "2" and "20" are rejected.
			int iSize = int.Parse(strChassis);
			iSize /= 4;
			if (iSize < 1 || iSize > 4)
				return false;
			
			iSize *= 2;
			
			strDTName =  string.Format(strFormat, iSize);
			// strDTName is already set when an existing type is reused, so callers get the name on
			// both success paths.
			if ( m_DataTypeNameToIndex.ContainsKey( strDTName ) )
				return true;

			Hashtable VDTs = module.DataTypesVar;
			if ( !VDTs.ContainsKey( strFormat ) )
				return false;

			VarDataType vdt = ( VarDataType )VDTs[strFormat];

			string inDataType;
			string tempName;
			int count = vdt.SubEntries.Count * 2 + 1;
			ArrayList arrayList = new ArrayList( (vdt.SubEntries.Count)*2 + 1);
			string[] subArr;
			for (int i = 1, j = 0; i < count; i += 2, j++)
			{
                string tmp = vdt.SubEntries[j].ToString();
				subArr = tmp.Split(' ');
				if(subArr.Length != 2)
					return false;

				arrayList.Add(subArr[1]);
				if (subArr[0].IndexOf("{0}") == -1)
				{
					inDataType = subArr[0];
					tempName = RemoveArrayData(inDataType);
				}
				else
				{
					// The whole type pattern is formatted with the doubled size, while the
					// unformatted pattern, brackets removed, is the member type to ensure.
					inDataType = string.Format(subArr[0], iSize);
					tempName = RemoveArrayData(subArr[0]);
				}

				arrayList.Add(inDataType);

				if(!AddPredefined(tempName) && !AddModuleDT(tempName))
					return false;
			}

			// build data type structure to be added
			arrayList.Insert(0, strDTName);

			// add data type with name and members
			uint newDT;
			if(!AddDataType(arrayList, false, out newDT))
				return false;

			return true;
		}

		/// <summary>
		/// Builds a rack type named from strFormat with the module's IOPrefix and the chassis text.
		/// The catalog number must have rack info in the module.
		/// </summary>
		public bool AddModuleVDTRack( string strCatNum, string strRevision, string strFormat, string strChassis,
			out string strDTName)
		{
			Module module=null;
			strDTName = null;

			if(strRevision != null)
			{
				string catRevision = strCatNum + '!' + strRevision;
				module = (Module) m_ModuleDefine[ catRevision ];
			}
			if (module == null)
			{
				module = (Module) m_ModuleDefine[ strCatNum ];
				if (module == null)
					return false;
			}

			if (!module.RackInfos.ContainsKey( strCatNum))
				return false;

			RackInfo rackInfo = (RackInfo) module.RackInfos[strCatNum];

			strDTName =  string.Format(strFormat, rackInfo.IOPrefix, strChassis);
			if ( m_DataTypeNameToIndex.ContainsKey( strDTName ) )
				return true;

			Hashtable VDTs = module.DataTypesVar;
			if ( !VDTs.ContainsKey( strFormat ) )
				return false;

			VarDataType vdt = ( VarDataType )VDTs[strFormat];

			string inDataType;
			string tempName;
			int count = vdt.SubEntries.Count * 2 + 1;
			ArrayList arrayList = new ArrayList( (vdt.SubEntries.Count)*2 + 1);
			string[] subArr;
			for (int i = 1, j = 0; i < count; i += 2, j++)
			{
				string tmp = vdt.SubEntries[j].ToString();
				subArr = tmp.Split(' ');
				if (subArr.Length != 2)
					return false;

				arrayList.Add(subArr[1]);
				if (subArr[0].IndexOf("{0}") == -1)
				{
					inDataType = subArr[0];
					tempName = RemoveArrayData(inDataType);
				}
				else
				{
					// For rack types, iSizeOffset selects the formatting: 1 uses the module number
					// alone, 2 uses IOPrefix and the module number and also formats the member
					// type name with the prefix. Any other value fails.
					int iModule = int.Parse(strChassis);
					switch (vdt.iSizeOffset)
					{
						case 1:
							inDataType = string.Format(subArr[0], iModule);
							tempName = RemoveArrayData(subArr[0]);
							break;
						case 2:
							inDataType = string.Format(subArr[0], rackInfo.IOPrefix, iModule);
							tempName = string.Format(RemoveArrayData(subArr[0]), rackInfo.IOPrefix);
							break;
						default:
							return false;
					}
				}

				arrayList.Add(inDataType);

				if(!AddPredefined(tempName) && !AddModuleDT(tempName))
					return false;
			}

			// build data type structure to be added
			arrayList.Insert(0, strDTName);

			// add data type with name and members
			uint newDT;
			if(!AddDataType(arrayList, false, out newDT))
				return false;

			return true;
		}
		public bool ConfirmDataType( string strDataType, out uint dataTypeIndex )
		{
			dataTypeIndex = 0;
			// LINT is stored as the predefined LINT_TC and needs PLC version 16 or later.
			if( strDataType == "LINT" )
			{
				if(m_PLCVersion < 16)
					return false;
				strDataType = "LINT_TC";
			}
			// Ensures the type exists, adding a predefined one if needed. Names already stored,
			// base or user types, pass unchanged.
			if ( !AddPredefined( strDataType ) )
				return false;
			dataTypeIndex = (ushort)m_DataTypeNameToIndex[strDataType];
			return true;
		}

		/// <summary>
		/// Removes each '[' up to the next ']'. Example: "A[1].B[2,3]" becomes "A.B".
		/// </summary>
		string RemoveBrackets(string str)
		{
			int iBrackets = -1;
			while((iBrackets = str.IndexOf("[")) != -1)
				str = str.Remove(iBrackets, str.IndexOf("]") - iBrackets + 1);
			return str;
		}

		public bool GetDataTypeForAlias(string tagName, ushort scopeIndex, out string dataType)
		{
			dataType = "";
			char[] seplist=new char[]{'.'};
			// Array indexes are removed first, so "Tag[2].Sub.5" becomes the segments Tag, Sub and
			// 5.
			string[] subStrings = RemoveBrackets(tagName).Split(seplist);
			string key = scopeIndex.ToString("X4") + "!" + subStrings[0].ToUpper();
			TagEntry tag = GetTag(key);
			// A tag not found in the given program scope is looked up again in the controller
			// scope (0).
			if (tag == null && scopeIndex != 0)
			{
				scopeIndex = 0;
				key = scopeIndex.ToString("X4") + "!" + subStrings[0].ToUpper();
				tag = GetTag(key);
			}

		    if ( tag == null )
			    return false;

			//if one to one word with bit in word

			int bitNumber = -1;
			// A numeric last segment is read as a bit number; anything else leaves -1.
			try
			{
				bitNumber = int.Parse(subStrings[subStrings.Length - 1]);
			}
			catch
			{
				bitNumber = -1;
			}

			ushort dataTypeIndex =  (ushort)tag.DataType;
			DataTypeEntry fromDataType = GetDataType( (int)dataTypeIndex );

			// Example: a LINT_TC tag with last segment 63 resolves to BOOL, while 64 or no bit
			// resolves to LINT_TC.
			if (fromDataType.Name == "LINT_TC")
			{
				if (bitNumber >= 0 && bitNumber < 64)
					dataType = "BOOL";
				else
					dataType = fromDataType.Name;
				return true;
			}

			// Custom string types resolve LEN to DINT, DATA to SINT and a numeric segment to BOOL.
			// Anything else gives the string type itself.
			if (fromDataType.CustomStringSize != 0)
			{
				if (bitNumber != -1)
					dataType = "BOOL";
				else if (subStrings[subStrings.Length - 1] == "LEN")
					dataType = "DINT";
				else if (subStrings[subStrings.Length - 1] == "DATA")
					dataType = "SINT";
				else
					dataType = fromDataType.Name;
				return true;
			}

			// Walks the path one member at a time. Each successful lookup replaces fromDataType
			// and dataTypeIndex with the member's type.
			for ( int i = 1 ;i < subStrings.Length ; i++ )
			{
				if ( fromDataType.GetSubItem(subStrings[i], ref dataTypeIndex) )
				{ 
					// subString[i] in, then
					fromDataType = GetDataType((int)dataTypeIndex);
					if (fromDataType.Name == "LINT_TC")
					{
						if (bitNumber >= 0 && bitNumber < 64)
							dataType = "BOOL";
						else
							dataType = fromDataType.Name;
						return true;
					}
				}
				else
				{
					if (fromDataType.CustomStringSize != 0)
					{
						if (bitNumber != -1)
							dataType = "BOOL";
						else if (subStrings[subStrings.Length - 1] == "LEN")
							dataType = "DINT";
						else if (subStrings[subStrings.Length - 1] == "DATA")
							dataType = "SINT";
						else
							dataType = fromDataType.Name;
						return true;
					}
					bool isBitInWord = false;
					// Indexes are the base type positions from m_BaseDataTypes: 3 SINT, 0 INT, 2
					// DINT, 6 LINT, 5 STRING. Example: "MyDint.5" on a DINT is a bit in word and
					// gives BOOL, while "MyDint.40" fails.
					switch (dataTypeIndex)
					{
						case 3://SINT:
							if (bitNumber >= 0 && bitNumber < 8)
								isBitInWord = true;
							break;
						case 0://INT:   
							if (bitNumber >= 0 && bitNumber < 16)
								isBitInWord = true;
							break;
						case 2://DINT:  
							if (bitNumber >= 0 && bitNumber < 32)
								isBitInWord = true;
							break;
						case 6://LINT: 
							if (bitNumber >= 0 && bitNumber < 64)
								isBitInWord = true;
							break;
						case 5://STRING:
							{
								//strings always legacy stings, the alias may point to appropriately sized string
								AddPredefined( "STRING_LEGACY" ); 
								// STRING members are resolved through the predefined STRING_LEGACY
								// structure, which is added first if missing.
								dataTypeIndex = (ushort)m_DataTypeNameToIndex["STRING_LEGACY"];
								fromDataType = GetDataType( (int)dataTypeIndex );
								if ( !fromDataType.GetSubItem( subStrings[i], ref dataTypeIndex ) )
									return false; // strSubString not exist in STRING, return null					
								fromDataType = GetDataType((int)dataTypeIndex);
								dataType = fromDataType.Name;
								return true;
							}
					}

					if ( isBitInWord )
					{
						dataType = "BOOL";
						return true;
					}
					return false; // strSubString not exist in class or STRING, return null					
				}
			}

			dataType = fromDataType.Name;
			return true;
		}

		public bool AddTag( TagEntry tagEntry )
		{
			// The key uses the same scope, '!' and upper-case form as Load, so GetTag and
			// DeleteTag find the entry.
			string tagKey = ((ushort)tagEntry.ScopeIndex).ToString("X4") + "!" + tagEntry.Name.ToUpper();
			m_TagList.Add(tagKey, tagEntry);
			
			return true;
		}

		public string GetProgramScopeNameByIndex(ushort scopeIndex)
		{
		  Scope progNames = null;
		  foreach (Scope s in m_ScopeList)
		  {
			  progNames = s;
			  break;
		  }
		  // Only the first Scope is consulted. Scope index 1 maps to Names[0], since 0 is the
		  // controller.
		  if (null == progNames)
			  return null;
								 // index 0 is controller.
		  if (scopeIndex-1 >= progNames.Names.Count)
			  return null;
		  return progNames.Names[scopeIndex-1] as string;
		}
		
		/// <summary>
		/// If the program scope list is full, we return 0, controller's scope.
		/// </summary>
		public ushort GetProgramScopeIndex(string progName, ref string lastScopeImported)
		{
			// Returns the 1-based position of progName in the first Scope, creating that Scope if
			// needed. An unknown name is appended while the list has room. A full list returns 0
			// and records the first rejected name in lastScopeImported.
			Scope progNames = null;
			foreach (Scope s in m_ScopeList)
			{
			  progNames = s;
			  break;
			}
			if (null == progNames)
			{
				progNames = new Scope();
				m_ScopeList.Add(progNames);
			}
			
			{
				// createNew becomes true when the name is found, and index then holds its
				// position. Name matching is exact and case-sensitive.
				bool createNew = false;
				ushort index = 1;
				foreach (string name in progNames.Names)
				{
					if (name == progName)
					{
						createNew = true;
						break;
					}
					++index;
				}
				if (createNew == false)
				{
					// A new name is appended only while the list is below MaxProgramNumber. Its
					// index is Count + 1 before the add, which matches the incremented index.
					if ( Define.MaxProgramNumber == progNames.Names.Count )
					{
						if (null == lastScopeImported)
							lastScopeImported = progName;
						return 0;
					}
					progNames.Names.Add(progName);
				}
				return index;
			}			
    	}
		
		/// <summary>
		/// Delete the tag using with the specified name
		/// </summary>
		public TagEntry DeleteTag(string name)
		{
			// Returns the tag that now takes the removed position, the new last tag if the last
			// one was removed, or null once the list is empty, so callers can keep a selection.
			int currentItem = this.m_TagList.IndexOfKey(name);
			this.m_TagList.Remove(name);

			if (currentItem == this.m_TagList.Count)
				currentItem -= 1;
			if (currentItem < 0)
				return null;
			return this.m_TagList.GetByIndex(currentItem) as TagEntry;
		}
		/// <summary>
		/// Edit the tag named with name
		/// </summary>
		public void EditTag(string name, TagEntry tagEntry)
		{
            // The key is rebuilt from the edited entry, so renaming or moving a tag to another
            // scope re-keys it.
            string newKey = ((ushort)tagEntry.ScopeIndex).ToString("X4") + "!" + tagEntry.Name.ToUpper();
			this.m_TagList.Edit(name, newKey, tagEntry);
		}

		public void DeleteTag( ushort tagIndex )
		{
			// Removes by position in m_TagList, not by key.
			m_TagList.RemoveAt( tagIndex );
		}

		/// <summary>
		/// Deletes the keys yielded by er in one pass by copying the tags it keeps into a new list.
		/// The keys must come in the same order as the tag list, since only the current key is
		/// compared, and er must yield at least one key.
		/// </summary>
		public TagEntry DeleteTags( IEnumerator er )
		{
			// with the list item enumerator
			TagEntry selectTag = null;
			DriverTagList newList = new DriverTagList( new UpperCompare() );
			// The enumerator is advanced once here, so it must not already be positioned on an
			// item.
			er.MoveNext();
			string strTemp = er.Current.ToString();
			string strKey;
			TagEntry te;
			bool pickNextTrue = false;
			for ( int i = 0 ; i < TagCount ; i++ )
			{
				te = (TagEntry) m_TagList.GetByIndex(i);
                strKey = ( ( ushort )te.ScopeIndex ).ToString( "X4" ) + "!" + te.Name.ToUpper();
				// Tags that do not match are kept. The first kept tag after a deleted one becomes
				// the returned selection.
				if ( strKey != strTemp )
				{
					newList.Add( strKey, te );
					if ( pickNextTrue )
					{
						pickNextTrue = false;
						selectTag = te;
					}
				}
				else
				{
					// After a match the next key becomes the target. When the keys run out, the
					// rest of the list is copied without comparison.
					if ( er.MoveNext() )
					{
						strTemp = er.Current.ToString();
						pickNextTrue = true;
					}
					else
					{// all selected pick, final batch
						// Steps past the matched tag so it is not copied by the loop below.
						i++;
						for ( ; i < TagCount ; i++ )
						{
							te = (TagEntry) m_TagList.GetByIndex(i);
                            strKey = ( ( ushort )te.ScopeIndex ).ToString( "X4" ) + "!" + te.Name.ToUpper();
							newList.Add( strKey, te );
							if ( pickNextTrue )
							{
								pickNextTrue = false;
								selectTag = te;
							}
						}
					}
				}
			}
			// The rebuilt list replaces the old one, and its comparer matches the one set in the
			// constructor.
			m_TagList = newList;
			return selectTag;
		}

		public int GetTagIndex( string tagName )
		{
			// Expects a full key in scope hex, '!', upper-cased name form.
			return m_TagList.IndexOfKey( tagName );
		}
		/// <summary>
		/// Get the tag with the specified name.If does not exist, returns null.
		/// </summary>
		public TagEntry GetTag(string name)
		{
			// The indexer takes a full key in the same form as AddTag builds.
			return (TagEntry)this.m_TagList[ name ];
		}
		/// <summary>
		/// Get the tag at the specified index.
		/// </summary>
		public TagEntry GetTag(int tagIndex)
		{
			return (TagEntry)this.m_TagList.GetByIndex(tagIndex);
		}

		public bool GetPredefined( string dataType, out ArrayList arrayList )
		{ 
			arrayList = null;
			if ( ( object ) m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );

			if ( !m_PredefinedDT.ContainsKey( dataType ) )
				return false;

			// This is the shared table's own list, so changes to it alter the static definition
			// for every instance.
			arrayList = (ArrayList) m_PredefinedDT[dataType];
			return true;
		}

		public bool IsPredefined( string dataType )
		{
			if ( ( object )	m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );

			if ( !m_PredefinedDT.ContainsKey( dataType ) )
				return false;

			return true;
		}

		/// <summary>
		/// Fills list with base types first, sorted, then the other types, sorted and filtered by
		/// use. The last base type (index 6, LINT) is always hidden. option PREDEFINED leaves out
		/// base types, USED keeps only in-use types, and NOT_USED keeps only unused ones.
		/// </summary>
		public void PopulateControlWithDataTypes( IList list, string strFilter, int option )
		{
            // by default we hide it.
            uint count = this.DataTypeCount - 1;
            // Example with skip set and DataTypeCount 10: count is 9 and baseTypes 6, so base
            // indexes 0 to 5 are listed, then the loop lists indexes 7, 8 and 9.
            bool skip = true;
			ArrayList sortList = new ArrayList((int)count);

			uint baseTypes = BaseTypeCount;
            // by default we hide it.
            if ( skip )
                baseTypes--;
			uint i;

			// first add base data types
			if ( option != (int)WANT_DT_TYPE.PREDEFINED )
			{	// not just predefined
				for( i = 0; i < baseTypes; i++)
				{
					// the order follow the index order, which is the same in m_BaseDataTypes
					sortList.Add(new ListBoxItem(DataTypeName((int)i), (int) i));
				}
				// Base types are sorted and added on their own, so they always come before the
				// other types.
				SortAndAddArrayToCollection(sortList, list, strFilter);
				sortList.Clear();
			}

			// load all the data types into the list and the sort the list based on filter
			if ( skip )
			{ // DataType Count have been deleted
				for ( i = baseTypes ; i < count ; i++ )
				{
 					// i + 1 skips the hidden base type, so the index checked and listed is the
 					// real list index.
 					bool isInUse = this.IsDataTypeInUse( (ushort)(i + 1));
					//must check these options, or may get none
					if ( ( option != ( int )WANT_DT_TYPE.NOT_USED ) || ( !isInUse) )
					{
                        //either don't care about in use from now, or just don't want the ones in use
						if ( ( option != ( int )WANT_DT_TYPE.USED ) || ( isInUse) )
						{
							//either don't care about in use from now, or just want the ones in use
							sortList.Add(new ListBoxItem(DataTypeName((int)i + 1), (int) i + 1));
						}
					}
				}
			}
			else
			{ 
				for ( i = baseTypes ; i < count ; i++ )
				{
 					bool isInUse = this.IsDataTypeInUse( (ushort)(i));
					if ( ( option != ( int )WANT_DT_TYPE.NOT_USED ) || ( isInUse) )
					{
						if ( ( option != ( int )WANT_DT_TYPE.USED ) || ( isInUse) )
						{
							sortList.Add(new ListBoxItem(DataTypeName((int)i), (int) i));
						}
					}
				}
			}
			SortAndAddArrayToCollection(sortList, list, strFilter);
		}

		public void PopulateControlWithPredefines( IList list, ref bool [] enabledList )
		{
			if ( ( object )m_PredefinedDT == null )
				BuildPredefinedDT( PLCVersion );

			// Predefined types valid for this version and not yet stored come first. Stored ones
			// are left out entirely.
			ArrayList sortList = new ArrayList( m_PredefinedDT.Count );
			IEnumerator predefinedKeys = m_PredefinedDT.Keys.GetEnumerator();
			while ( predefinedKeys.MoveNext() )
			{
				string key = predefinedKeys.Current.ToString();
				if ( !m_DataTypeNameToIndex.ContainsKey( key ) )
					sortList.Add( key );
			}

			// Definitions outside the current version range are also listed. enabledList marks
			// them false so the control can show them as unavailable.
			foreach ( PredefinedDataType pdt in m_PredefinedDTAll )
			{
				if ( !m_PredefinedDT.Contains( pdt.name ) && !sortList.Contains( pdt.name ) )
					sortList.Add( pdt.name );
			}

			SortAndAddArrayToCollection( sortList, list, null );
			if ( list.Count > 0 )
			{
				// enabledList is matched to list positions, including any items the list already
				// held. It is left untouched when the list is empty.
				enabledList = new bool[list.Count];
				for ( int i = 0 ; i < enabledList.Length ; i++ )
				{
					if ( m_PredefinedDT.Contains( list[i] as string ) )
					{
						enabledList[i] = true;
					}
					else
					{
						enabledList[i] = false;
					}
				}
			}
		}

		/// <summary>
		/// Header size plus every type, tag and scope record, rounded up to a multiple of 4.
		/// Example: 1234 becomes 1236. Save sizes its buffer from this.
		/// </summary>
		public uint CalculateByteLength()
		{
			uint length = Define.SizeOfHeader;
			
			foreach ( DataTypeEntry templateDT in m_DataTypeList)
			{
				length += templateDT.SizeOf();
			}
			for ( int i = 0 ; i < TagCount ; i++ )
			{
				length += ((TagEntry) m_TagList.GetByIndex(i)).SizeOf();
			}
			foreach ( Scope s in m_ScopeList )
			{
				length += s.SizeOf();
			}
			// keep length a multiple of 4
			uint left = length % 4;
			if ( left != 0 )
				length += ( 4 - left ); 
			return length;
		}

		/// <summary>
		/// Sums leaf counts of enabled tags. This is the number CheckTagCount compares with
		/// MaxTagCount.
		/// </summary>
		public uint GetTagCount()
		{ // calculate the leaf count
			// disabled tags will not be counted
			uint totalCount = 0;
			for (int i = 0 ; i < TagCount ; i++ )
			{
				TagEntry curTag = (TagEntry) m_TagList.GetByIndex(i);
				if ( !curTag.IsDisabled )
				{
					totalCount += GetTagLeafCount(curTag);
				}
			}

			return totalCount;
		}

		/// <summary>
		/// Arrays multiply the leaf count only for structure types. Example: a 3-leaf structure
		/// array of 10 gives 30, while DINT[100] gives 1.
		/// </summary>
		public uint GetTagLeafCount( TagEntry tagEntry )
		{
			ushort count = 0;
			GetDataTypeLeafCount( ref count, tagEntry.DataType );
			
			uint arrayCount = tagEntry.ArrayData.GetArrayCount();
			if (arrayCount > 0 && GetDataType(tagEntry.DataType).SubItems.Count > 0)
				return (count * arrayCount);
			else
				return count;
		}

		/// <summary>
		/// Same count as the TagEntry overload, for the tag at a list position.
		/// </summary>
		public uint GetTagLeafCount( int tagIndex )
		{
			TagEntry tagEntry = (TagEntry) m_TagList.GetByIndex(tagIndex);
			ushort count = 0;
			GetDataTypeLeafCount( ref count, tagEntry.DataType );

			uint arrayCount = tagEntry.ArrayData.GetArrayCount();
			if (arrayCount > 0 && GetDataType(tagEntry.DataType).SubItems.Count > 0)
				return (count * arrayCount);
			else
				return count;
		}
		
		/// <summary>
		/// After a PLC version change from usOldVersion, redefines stored predefined types whose
		/// definition changed and, when bUpdateTag is set, force-deletes those no longer defined,
		/// along with the tags that use them. m_PredefinedDT must already be built for the new
		/// version.
		/// </summary>
		public void AdjustPreDefines(ushort usOldVersion, bool bUpdateTag)
		{
		   DataTypeEntry dt;
		   PREDEFINED_VERSION_STATUS st;
		   ArrayList deleteList = new ArrayList();
		   // Starts after the base types, which never change with the version.
		   for (int i = m_BaseDataTypes.Length; i < m_DataTypeList.Count; i++)
		   {
				dt = (DataTypeEntry) m_DataTypeList[i];
				st = DetectPreDefinedVersionChange(dt, usOldVersion);
				// The current definition is re-added under the same name. It replaces the entry in
				// place, so tag references keep their index.
				if (st == PREDEFINED_VERSION_STATUS.CHANGED)
				{
					ArrayList ar = new ArrayList((ArrayList) m_PredefinedDT[dt.Name]);
					ar.Insert(0, dt.Name);
					bool inUseChanged;
					AddDataType(ar, out inUseChanged);
				}
				else if (st == PREDEFINED_VERSION_STATUS.REMOVED)
				{
					if (bUpdateTag)
					  deleteList.Add(dt.Name);
				}
		   }
		   // Deletions wait until the scan ends, because each one shifts the indexes the loop
		   // above walks.
		   for (int i = 0; i < deleteList.Count; i++)
			   DeleteDataType((string) deleteList[i], true);
		}

		/// <summary>
		/// Scope indexes run on across all Scope entries, with 0 the controller. Example: scopes
		/// [A, B] and [C] give 1 for A, 2 for B and 3 for C, so 3 returns "PRG:C".
		/// </summary>
		public string GetScopeNameWithPrefix( ushort index )
		{
			if ( index == 0 )
				return "Controller";

			ushort i = 1;
			ushort max;
			string ret;
			foreach ( Scope scope in m_ScopeList )
			{
				max = (ushort)(i + scope.Names.Count);
				if ( max > index )
				{
					ret = "PRG:" + ( scope.Names[index - i] as string );
					return ret;
				}
				else
					i += (ushort)scope.Names.Count;
			}
			return null;
		}

		/// <summary>
		/// A name's position in this list equals its scope index, matching GetScopeNameWithPrefix.
		/// </summary>
		public void GetScopeNameList(out ArrayList scopeList )
		{
			scopeList = new ArrayList();
			scopeList.Add("Controller");
			foreach ( Scope scope in m_ScopeList )
			{
				foreach (string str in scope.Names)
				  scopeList.Add("PRG:" + str);
			}
		}

		/// <summary>
		/// Only the first Scope of Type 0 is searched, with an exact match. Earlier scopes of other
		/// types only advance the numbering. An unknown name gives 0, the same as the controller.
		/// </summary>
		public ushort GetScopeIndex(string nameWithPrefix)
		{
			if (nameWithPrefix == "Controller") 
				return 0;

			if (nameWithPrefix.IndexOf("PRG:") == 0)
			{
				string name = nameWithPrefix.Substring(4);
				ushort i = 1;
				foreach (Scope scope in m_ScopeList)
				{
					if (scope.Type == 0)
					{
						foreach (string str in scope.Names)
						{
							if(str == name)
							  return i;
							++i;
						}
						return 0;
					}
					else
						i += (ushort)scope.Names.Count;
				}
			}
			return 0;
		}

		public ushort GetScopeIndex(string nameWithPrefix, out string origName)
		{
			origName = "Controller";
			if (nameWithPrefix == "Controller") 
			{
			   origName = "Controller";
			   return 0;
			}

			if (nameWithPrefix.IndexOf("PRG:") == 0)
			{
				string name = nameWithPrefix.Substring(4);
				ushort i = 1;
				foreach (Scope scope in m_ScopeList)
				{
					if (scope.Type == 0)
					{
						foreach (string str in scope.Names)
						{
							// Case-insensitive variant. origName gets the stored spelling with the
							// "PRG:" prefix, or stays "Controller" when nothing matches.
							if(str.ToUpper() == name.ToUpper())
							{
								origName = "PRG:" + str;
								return i;
							}
							++i;
						}
						return 0;
					}
					else
						i += (ushort)scope.Names.Count;
				}
			}
			return 0;
		}		

		/// <summary>
		/// Each entry is "Tag" or "ScopeName.Tag". The text before the first '.' must be
		/// "Controller" or start with "PRG:" to resolve, otherwise it maps to scope 0.
		/// </summary>
		public void ApplyTagInUseInfo(ArrayList tagInUseList)
		{
			if (tagInUseList.Count == 0)
				return;
			for (int i = 0; i < tagInUseList.Count; ++i)
			{
              string str = (string) tagInUseList[i];

				int index = str.IndexOf('.');

                ushort usiScope;
				if (-1 == index)
					usiScope = 0;
				else
				{   
					usiScope = GetScopeIndex(str.Substring(0, index));
					str = str.Substring(index + 1);
				}
                // Builds the same key form that tags are stored under, so the lookup matches
                // regardless of case.
                str = usiScope.ToString( "X4" ) + "!" + str.ToUpper();
			TagEntry tag = GetTag(str); 
			if ( tag != null )
			{
				// Marks the tag and its own type. Types nested inside that structure are not
				// marked by this call.
				tag.IsInUse = true;
				ApplyDataTypeInUse( tag.DataType );
			}
	     }
		}

		#endregion // UI Operations
		#region static UI functions
		/// <summary>
		/// Widens the drop-down to the widest item text plus room for a scrollbar when the items
		/// need one. The drop-down is never narrower than the box itself.
		/// </summary>
		public static void AdjustComboBoxWidth(ComboBox cmb)
		{
			int longestWidth = 0;

			if (cmb.Items.Count >= 1)
			{
				using(System.Drawing.Graphics graphics = cmb.CreateGraphics())
				{
					int scrollBarOffset = 0;

					// add space for a scroll bar if there are more items than will appear 
					// in the drop down window
					if (cmb.Items.Count > cmb.MaxDropDownItems)
					{
						// A scrollbar appears when the items outnumber MaxDropDownItems, so its
						// width is added to every measurement.
						scrollBarOffset = SystemInformation.VerticalScrollBarWidth;
					}

					// compare each item with the longest encountered so far
					for (int loop = 0; loop < cmb.Items.Count; loop++)
					{
						// measure the string
						int itemWidth = (int) graphics.MeasureString(cmb.Items[loop].ToString(), cmb.Font).Width + scrollBarOffset;

						// if this time round we are looking at the longest width encountered so far,
						// save it.
						if (itemWidth > longestWidth)
							longestWidth = itemWidth;
					}
				}

				// only make the dropdown wider that the current combobox width
				// so that the list items line up properly, but the box doesn't get too wide.
				if (longestWidth > cmb.Width)
				{
					cmb.DropDownWidth = longestWidth;
				}
				else
				{
					cmb.DropDownWidth = cmb.Width;
				}
			}

		}
	    #endregion static UI functions

		#region internal functions private methods
		/// <summary>
		/// A type without members counts as one leaf. A structure adds up its members' leaves and
		/// multiplies only arrays of structures by ArrayDim. Example: DINT, REAL[10] and Sub[3]
		/// with a 2-leaf Sub give 1 + 1 + 6 = 8.
		/// </summary>
		void GetDataTypeLeafCount( ref ushort count, ushort dataTypeIndex )
		{
			DataTypeEntry parentDataType = (DataTypeEntry) m_DataTypeList[dataTypeIndex];
			if ( parentDataType.SubItems.Count == 0 )
			{
				count ++;
				return;
			}

			foreach (SubEntry subEntry in parentDataType.SubItems)
			{
				ushort count2 = 0;
				GetDataTypeLeafCount(ref count2, subEntry.DataType );
				// Arrays of base types such as REAL[10] count as one leaf, the same rule
				// GetTagLeafCount uses for tags.
				if (subEntry.ArrayDim > 0 && GetDataType(subEntry.DataType).SubItems.Count > 0)
					count += (ushort)(count2 * subEntry.ArrayDim);
				else
					count += count2;
			}
		}

		/// <summary>
		/// Appends at index DataTypeCount. The map is set through its indexer, so an existing key
		/// is overwritten rather than duplicated.
		/// </summary>
		void AddDataType ( DataTypeEntry dtEntry, bool leafCount )
		{
			ushort dataTypeIndex = (ushort) DataTypeCount;
			m_DataTypeNameToIndex[dtEntry.Name] = dataTypeIndex;
			m_DataTypeList.Add( dtEntry );

			// Load passes false to keep the leaf counts read from the buffer. New types pass true
			// so the count is computed.
			if (leafCount)
				SetLeafCount(dataTypeIndex);
		}

		void SetLeafCount ( ushort dataTypeIndex )
		{
			ushort count = 0;
			GetDataTypeLeafCount( ref count, dataTypeIndex);
			((DataTypeEntry)m_DataTypeList[dataTypeIndex]).LeafCount = count;
		}
		
		/// <summary>
		/// Splits the member type into a base name and array part, ensures the type exists, and
		/// checks BOOL array sizes and recursion. Only then is the index stored in subEntry.
		/// </summary>
		DATATYPE_ERR ParseDataTypeString(string strName, string strDataType, ref SubEntry subEntry)
		{
			string actualDataType;

			// parse the dataType[x]
			if (!subEntry.ParseDataTypeArray( strDataType, out actualDataType ) )
				return DATATYPE_ERR.ERR_SUB_DT;
							
			uint dataTypeIndex;
			//first check if parsed type( base type)  is really valid(not custom type)
			if ( !ConfirmDataType ( actualDataType, out dataTypeIndex ) )
			{ // if can't find the base dataType, return
				return DATATYPE_ERR.ERR_SUB_DT;
			}

			// BOOL arrays must be a multiple of 32
			if ( (ushort)4/*BOOL*/ == (ushort) m_DataTypeNameToIndex[actualDataType] )
			{
				// Index 4 is BOOL. Arrays must be whole multiples of 32: BOOL[32] passes and
				// BOOL[10] is rejected. A plain BOOL with ArrayDim 0 passes.
				if ( ( subEntry.ArrayDim % 32 )!=0)
				{
					MessageBox.Show( m_RM.GetString("BOOL_TAG_DIMENSION"),
							m_RM.GetString ("IOI_TITLE_STRUCTURE_ERROR"), 
							MessageBoxButtons.OK, MessageBoxIcon.Warning ) ;

					return DATATYPE_ERR.ERR_ARRAY_DIM;					
				}
			}				
			// check valid structure tail
			// if the element dataType is the parent dataType, return
			if ( ! IsValidSubElementDataType(strName, actualDataType) )
			{ 
				return DATATYPE_ERR.ERR_RECURSION;
			}
			
			subEntry.DataType = (ushort)dataTypeIndex;
			return DATATYPE_ERR.VALID;
		}

		// this one can be used for name that doesn't have strange format
		public static bool IsValidEditName(string strName)
		{
			// Accepts 1 to 40 ASCII letters, digits and underscores that do not start with a digit
			// or end with an underscore.
			if ( ( strName.Length <= 0 ) || (strName.Length > 40) )
				return false;
			char [] chars = strName.ToCharArray();
			if ( chars[0] > 0x7f || Char.IsDigit(chars[0]) || (chars[chars.Length - 1] == '_'))
				return false;
			foreach (char c in chars)
			{
				// The c > 127 test keeps out non-ASCII letters that Char.IsLetterOrDigit would
				// accept.
				if ( (c > 127) || (!Char.IsLetterOrDigit (c)) && (c != '_') )
					return false;
			}
			return true;
		}
		/// <summary>
		/// Whether the scope name or the tag name is valid.
		/// </summary>
		public static bool IsValidName(string strName, bool isTag)
		{
			// Applies to any name: at most 256 characters, no "__" and no "::". A name without ':'
			// must also pass the 40-character IsValidEditName rule.
			if ( (strName.Length <= 0) || (strName.Length > 256) || 
				(strName.IndexOf( "__" ) != -1) || (strName.IndexOf( "::" ) != -1))
				return false;
			if ( -1 == strName.IndexOf(':')) // not scope name
				return IsValidEditName( strName );
			
			// Tag names may not start with PRG: or PROGRAM: in any case. Those prefixes are kept
			// for program scope paths.
			if (isTag) 
			{
				// PRG is special, so patterns like PRG:Green::green.green are not valid.
				if (((strName.ToUpper()).IndexOf( "PRG:" )== 0) ||
					((strName.ToUpper()).IndexOf( "PROGRAM:" )== 0))
					return false;
			}
			//check schemata SCOPENAME::TAGNAME
			char [] chars = strName.ToCharArray();
			if ( chars[0] > 0x7f || Char.IsDigit(chars[0]) ||(chars[0]==':')|| (chars[chars.Length - 1] == '_'))
				return false;
			
			// Each colon-separated part must be at most 40 characters of ASCII letters, digits and
			// underscores.
			string[] names = strName.Split(':');
			
			foreach(string str in names)
			{
				if (str.Length > 40)
					return false;

				chars = str.ToCharArray();
				foreach (char c in chars)
				{
					if ( (c > 127) || (!Char.IsLetterOrDigit (c)) && (c != '_') )
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Rejects a member type equal to the structure being defined or containing it at any
		/// depth, so a structure can never nest itself. An unknown member type also gives false.
		/// </summary>
		bool IsValidSubElementDataType(string strStructureName, string strDataType)
		{ 
			if (strStructureName.ToUpper() == strDataType.ToUpper())
				return false;

			if (!m_DataTypeNameToIndex.ContainsKey( strDataType ) )
				return false;

			// check the element data type recursively
			ushort dataTypeIndex = (ushort)m_DataTypeNameToIndex[strDataType] ;
			DataTypeEntry dtEntry = (DataTypeEntry) m_DataTypeList[dataTypeIndex];
			foreach (SubEntry subItem in dtEntry.SubItems)
			{
				if (!IsValidSubElementDataType( strStructureName, 
					((DataTypeEntry)m_DataTypeList[subItem.DataType]).Name))
				{
					return false;
				}
			}
			return true;
		}

		string InsureLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			if (curLine.IndexOf(endMark) != curLine.Length - 1)
			{
				// Appends trimmed following lines until the joined text ends with endMark.
				while( (curLine = curLine + sr.ReadLine().Trim()) != null )
				{
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1)
						break;
				}
			}
			return curLine;
		}

		/// <summary>
		/// Skips lines until one ends with endMark. Unlike InsureLineEndsWith it discards their
		/// content.
		/// </summary>
		void ReadUntillLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			if (curLine.IndexOf(endMark) != curLine.Length - 1)
			{
				while( (curLine = sr.ReadLine().Trim()) != null )
				{
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1)
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes exactly MaxDSNameLength chars, zero padded, each as the 2 bytes BitConverter
		/// gives for a char in machine byte order.
		/// </summary>
		void WriteName( ref int curPos, ref byte[] tagDataBytes )
		{
			char c = '\0';

			for (int i=0; i<Define.MaxDSNameLength; i++)
			{
				if (i < Name.Length)
				{
					c = Name[i];
				}
				else
				{
				c = '\0';
			 }
				byte[] tmpBytes = BitConverter.GetBytes(c);
				tmpBytes.CopyTo(tagDataBytes, curPos);
				curPos += tmpBytes.Length;
			}
		}
  	
		/// <summary>
		/// Fixed field of 32 chars, 64 bytes, zero padded like the name.
		/// </summary>
		void WriteTimeStamp( ref int curPos, ref byte[] tagDataBytes )
		{
			char c = '\0';

			for (int i=0; i<32; i++)
			{
				if (i < TimeStamp.Length)
				{
					c = TimeStamp[i];
				}
				else
				{
					c = '\0';
				}
				byte[] tmpBytes = BitConverter.GetBytes(c);
				tmpBytes.CopyTo(tagDataBytes, curPos);
				curPos += tmpBytes.Length;
			}
		}

		void SortAndAddArrayToCollection(ArrayList sortList, IList list, string strFilter)
		{
			sortList.Sort( new CompareClass());
			for (int i = 0 ; i < sortList.Count ; i++)
			{
				// The item text is upper-cased but strFilter is not, so a filter must be given in
				// upper case. It matches only at the start of the text.
				if (strFilter == null || sortList[i].ToString().ToUpper().IndexOf(strFilter) == 0 )
				{
					list.Add( sortList[i] );
				}
			}
		}


		/// <summary>
		/// Reads every DATATYPE block and stores its member list under its name. An exception shows
		/// a message and stops reading, keeping the blocks already stored.
		/// </summary>
		void LoadModuleDataTypes(string fileName, out Hashtable dtHash)
		{
			dtHash = new Hashtable( 83 );

			Assembly MyAssembly=Assembly.GetAssembly(this.GetType());
			// The file must sit in the same directory as this assembly. A missing file throws from
			// the StreamReader constructor, outside the try.
			string strPath = string.Format( "{0}{1}{2}", System.IO.Path.GetDirectoryName(MyAssembly.Location), System.IO.Path.DirectorySeparatorChar, fileName);
			
			using ( StreamReader sr = new StreamReader( strPath ) )
			{
				try
				{
					string curLine;
					while (( curLine = sr.ReadLine() ) != null)
					{
						ArrayList dataTypeMembers;
						if ( ( dataTypeMembers = ReadModuleDataType( sr, curLine ) ) != null )
						{
							string dataType = ( string )dataTypeMembers[0];
							dataTypeMembers.RemoveAt(0);
							dtHash.Add( dataType, dataTypeMembers );
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show( e.Message );
				}
			}
		}

		void LoadPreDefinedDataTypes(string fileName, out ArrayList dtArray)
		{
			dtArray = new ArrayList( 83 );

			Assembly MyAssembly=Assembly.GetAssembly(this.GetType());
			string strPath = string.Format( "{0}{1}{2}", System.IO.Path.GetDirectoryName(MyAssembly.Location), System.IO.Path.DirectorySeparatorChar, fileName);
			using ( StreamReader sr = new StreamReader(strPath))
			{
				try
				{
					string curLine;
					while (( curLine = sr.ReadLine() ) != null)
					{
						PredefinedDataType dt;
						if ((dt = ReadPredefinedDataType( sr, curLine ) ) != null)
						{
							// Zero bounds are given the default 13 to 17 range. All entries are
							// kept, because the PLC version can change later in the same session.
							if ( dt.versionMin == 0 )
								dt.versionMin = m_DefVersionMin;
							if ( dt.versionMax == 0 )
								dt.versionMax = m_DefVersionMax;

							// should not filter because the version might be changed in the same session
							dtArray.Add( dt );
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show( e.Message );
				}
			}
		}

		/// <summary>
		/// Parses one "Key:=Value" item, such as "VersionMin:=16". Unknown keys are ignored, and a
		/// value that is not a number throws from int.Parse.
		/// </summary>
		private static void ParseDTHeaderInfo( string info, PredefinedDataType dt)
		{
			string ValueName = null;
			int ValueData = 0;
			int Pos = info.IndexOf(":=");
			if (Pos == -1)
			  return;
			ValueName = info.Substring(0,Pos);
			ValueData = int.Parse(info.Substring(Pos + 2));
			if (ValueName == "VersionMin")
			  dt.versionMin = (ushort)ValueData;
			else if (ValueName == "VersionMax")
			  dt.versionMax = (ushort)ValueData;
			else if (ValueName == "Attribute")
			  dt.attribute = (ushort)ValueData;
		}

		/// <summary>
		/// Parses a header such as "DATATYPE Name (VersionMin:=14,VersionMax:=17)" and then reads
		/// the members. The name is taken from fixed offset 9, so the header must start with
		/// "DATATYPE ".
		/// </summary>
		private static PredefinedDataType ReadPredefinedDataType ( StreamReader sr, string curLine )
		{
			int curPos = curLine.IndexOf("DATATYPE ");
			if ( curPos == -1 )
				return null;
			PredefinedDataType memberArray = new PredefinedDataType();
			curPos = 0;

			curPos = curLine.IndexOf(" ", "DATATYPE ".Length);
			if ( curPos == -1 )
				curPos = curLine.Length;
			memberArray.name = curLine.Substring("DATATYPE ".Length, curPos - "DATATYPE ".Length);
			// The parenthesised attributes are optional. Without them the type keeps zero bounds,
			// which the loader replaces with defaults.
			curPos = curLine.IndexOf("(");
			if (curPos != -1)
			{
				int curPos2 = curLine.IndexOf(")");
				if (curPos2 != -1 && curPos < curPos2)
				{
					curLine = curLine.Substring(curPos+1,curPos2-curPos-1);
					// With spaces removed, "VersionMin:=14,VersionMax:=17" is split at each comma:
					// the first item is parsed, the rest keeps its leading comma, and that comma
					// is dropped before the last item.
					curLine = curLine.Replace(" ","");
					char[] Sp={','};
					curPos = curLine.IndexOfAny(Sp);
					string ss = null;
					while (curPos != -1)
					{
						if (curLine[0]==',')
							ss = curLine.Substring(1,curPos-1);
						else
							ss = curLine.Substring(0,curPos);
						ParseDTHeaderInfo(ss, memberArray);
						curLine = curLine.Remove(0,curPos);
						curPos = curLine.IndexOfAny(Sp,1);
						// '1' saves the index not equal to 0
						if (curPos == -1 && curLine[0] == ',')
							curLine = curLine.Remove(0,1);
					}
					ParseDTHeaderInfo(curLine, memberArray);
				}
			}

			memberArray.memberList = new ArrayList();
			ReadDTMembers( sr, memberArray.memberList );

			return memberArray;
		}

		/// <summary>
		/// Reads member lines until END_DATATYPE and appends name and type pairs. Every line that
		/// is not hidden must hold a type, a space and the member name.
		/// </summary>
		private static void ReadDTMembers(StreamReader sr, ArrayList dtMembersList)
		{
			string	curLine;

			int curPos = 0;
			while ( ( curLine = sr.ReadLine()) != null )
			{
				curLine = curLine.Trim();
				if ( curLine.IndexOf("END_DATATYPE") != -1 )
				{ // end of datatype
					return;
				}

				// Lines containing "Hidden := 1" are left out, so hidden members never become part
				// of the structure.
				if ( curLine.IndexOf("Hidden := 1") == -1 )
				{
					curPos = curLine.IndexOf(" ");
					string strDataType = curLine.Substring(0, curPos );
					// BIT members are stored as BOOL.
					if (strDataType == "BIT")
						strDataType = "BOOL";
					curLine = curLine.Remove( 0, curPos + 1 );

					curPos = curLine.IndexOf(" ");
					if (curPos == -1)
						curPos = curLine.IndexOf(";");
					if (curPos == -1)
						curPos = curLine.Length;
					string strSubName = curLine.Substring( 0, curPos );

                    // Array dimensions move from the name to the type. Example: "SINT Data[82];"
                    // gives name "Data" and type "SINT[82]".
                    curPos = strSubName.IndexOf( "[" );
                    if ( curPos != -1 )
                    {
                        strDataType = strDataType + strSubName.Substring( curPos );
                        strSubName = strSubName.Remove( curPos, strSubName.Length - curPos );
                    }

					dtMembersList.Add( strSubName );
					dtMembersList.Add( strDataType );
				}
			}
		}

		/// <summary>
		/// Same header rule as ReadPredefinedDataType but without attributes. The name is element 0
		/// of the returned list and the loader removes it.
		/// </summary>
		private static ArrayList ReadModuleDataType ( StreamReader sr, string curLine )
		{
			int curPos = curLine.IndexOf("DATATYPE ");
			if ( curPos == -1 )
				return null;

			ArrayList members = new ArrayList();
			curPos = 0;

			curPos = curLine.IndexOf(" ", "DATATYPE ".Length);
			if ( curPos == -1 )
				curPos = curLine.Length;
			members.Add( curLine.Substring("DATATYPE ".Length, curPos - "DATATYPE ".Length) );
			ReadDTMembers( sr, members);
			return members;
		}

		private void LoadModuleDefine()
		{
			// The definition table is static and filled once. Later constructors return here.
			if ( ( object )m_ModuleDefine != null )
				return;

			m_ModuleDefine = new Hashtable ( 83 );
			Assembly MyAssembly=Assembly.GetAssembly(this.GetType());
			string strPath = string.Format( "{0}{1}{2}", System.IO.Path.GetDirectoryName(MyAssembly.Location), System.IO.Path.DirectorySeparatorChar, "ModuleDefine.dat");
			
			using ( StreamReader sr = new StreamReader( strPath ) )
			{
				try
				{
					// The first line of the file is always consumed by ReadModuleIgnore, whether
					// or not it opens an IGNORE block.
					ReadModuleIgnore(sr);
					string curLine;
					while (( curLine = sr.ReadLine() ) != null)
					{
						// The first malformed module stops loading. Modules read before it stay
						// registered.
						if (!ReadModule( sr, curLine ))
						{
							return;
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show( e.Message );
				}
			}
		}

		//Caller: LoadModuleDefine
		private void ReadModuleIgnore( StreamReader sr )
		{
			// When the first line is not an IGNORE header it is discarded and m_ModuleIgnore stays
			// null.
			string curLine = sr.ReadLine();
			if ((curLine == null) || (curLine.IndexOf("IGNORE") == -1))
				return;
			m_ModuleIgnore = new Hashtable();
			while (( curLine = sr.ReadLine() ) != null)
			{
				curLine = curLine.Trim();
				if (curLine.IndexOf("END_IGNORE") != -1)
					return;
				m_ModuleIgnore.Add(curLine, null);
			}
		}

		/// <summary>
		/// A MODULE block has a CAT_NUMBER block (catalog lines, optionally a REVISION block), the
		/// data type definitions read by Module, and connection lines up to END_MODULE. Lines
		/// without MODULE are skipped.
		/// </summary>
		private bool ReadModule ( StreamReader sr, string curLine )
		{
			if ( curLine.IndexOf("MODULE") == -1 )
				return true; 
			ArrayList catNumList = new ArrayList();
			ArrayList revisionList;
			if ( !ReadCatNumber( sr, catNumList, out revisionList ) )
				return false;

			Module module = new Module();
			
			if ( !module.ReadDTDefine( sr ) )
				return false;
            // Read Connection
			while ( ( curLine = sr.ReadLine() ) != null )
			{
				if ( curLine.IndexOf("END_MODULE") != -1 )
				{
					foreach ( string catLine in catNumList) //catNumList includes rackInfo
					{
						// A catalog line holds one token or three (catalog number and rack info
						// fields). A one-token line has "\s" replaced by a space so catalog
						// numbers can contain spaces.
						string[] catRack  = catLine.Split(' ');
						string catNum;
						if (catRack.Length == 3)
						{
							catNum = catRack[0];
							RackInfo rackInfo = new RackInfo(catRack[1], catRack[2]);
							module.RackInfos.Add(catNum, rackInfo);
							module.HaveRack = true;
						}
						else if (catRack.Length == 1)
							catNum = catLine.Replace("\\s",  " ");
						else
							return false;
						// Revision modules need a catalog-only module with the same number
						// registered earlier in the file, which is flagged HaveRevision. The new
						// module is registered once for each revision as "catalog!revision".
						if (revisionList != null)
						{
							Module orgModule = (Module) m_ModuleDefine[ catNum ];
							if (orgModule == null)
								return false;
							orgModule.HaveRevision = true;
							//With each revision numbers
							foreach ( string strRevision in revisionList)
							{
								string catRevision = catNum + '!' + strRevision;
								m_ModuleDefine.Add( catRevision, module );
							}
						}
						else
						   m_ModuleDefine.Add( catNum, module );	
					}
					return true;
				}
				// Module decides through ReadConn which lines are connections. Lines it rejects
				// are skipped until END_MODULE.
				if (module.ReadConn( sr, curLine ))
					continue;
			}
			MessageBox.Show( curLine );
			return false;
		}

		/// <summary>
		/// Expects CAT_NUMBER on the very next line and collects entries until END_CAT_NUMBER. A
		/// REVISION block inside it fills revisionList, so the module is registered by revision.
		/// </summary>
		private bool ReadCatNumber( StreamReader sr, ArrayList catNumList, out ArrayList revisionList)
		{
			string curLine = sr.ReadLine();
			revisionList = null;
			if ((curLine == null) || ( curLine.IndexOf("CAT_NUMBER")==-1 ))
			{
				MessageBox.Show( curLine );
				return false;
			}
			while ( ( curLine = sr.ReadLine() ) != null )
			{
				curLine = curLine.Trim();
				if ( curLine.IndexOf("END_CAT_NUMBER") != -1 )
					return true;
				if (curLine.IndexOf("REVISION") != -1)
				{
					revisionList = new ArrayList();
					while ((curLine = sr.ReadLine()) != null)
					{
						curLine = curLine.Trim();
						if (curLine.IndexOf("END_REVISION") != -1)
							break;
						else
							revisionList.Add( curLine );
					}
				}
				else
					catNumList.Add( curLine );
			}
			MessageBox.Show( curLine );
			return false;
		}

		private PREDEFINED_VERSION_STATUS DetectPreDefinedVersionChange(DataTypeEntry dt, ushort usOldVersion)
		{
			  PredefinedDataType dtDef1 = null;
			  PredefinedDataType dtDef2 = null;
		      for (int i = 0; i < m_PredefinedDTAll.Count; ++i)
			  {
				  PredefinedDataType dtDef = (PredefinedDataType) m_PredefinedDTAll[i];
				  if (dtDef.name == dt.Name)
				  {
					  // A definition with the default range is treated as stable and reports
					  // UNCHANGED at once.
					  if (dtDef.versionMin == m_DefVersionMin && dtDef.versionMax == m_DefVersionMax)
						  return PREDEFINED_VERSION_STATUS.UNCHANGED;
					  if ((dtDef.versionMin <= usOldVersion) && (dtDef.versionMax >= usOldVersion))
						  dtDef1 = dtDef;
					  if ((dtDef.versionMin <= m_PLCVersion) && (dtDef.versionMax >= m_PLCVersion))
						  dtDef2 = dtDef;
				  }
			  }
			  // The definitions valid for the old version and for m_PLCVersion are compared.
			  // Neither gives NOT_PREDEFINE, the same one gives UNCHANGED, none now gives REMOVED,
			  // and any other pair gives CHANGED (including one valid only now).
			  if (dtDef1 == null && dtDef2 == null)
				  return PREDEFINED_VERSION_STATUS.NOT_PREDEFINE;
			  if (dtDef1 == dtDef2)
			  {
				 return PREDEFINED_VERSION_STATUS.UNCHANGED;
			  }
			  if (dtDef2 == null)
			  {
				  return PREDEFINED_VERSION_STATUS.REMOVED; 
			  }
			  if (dtDef1 != dtDef2)
			  {
				  return PREDEFINED_VERSION_STATUS.CHANGED;
			  }
			  return PREDEFINED_VERSION_STATUS.REMOVED;
		}

		void ApplyDataTypeInUse(ushort usDataType)
		{
			// Base types (indexes 0 to 6) and unknown indexes are never flagged.
			if (usDataType < 7)
				return;
			DataTypeEntry dt = GetDataType((int)usDataType);
			if (dt == null)
				return;
			// The cached flag lets repeated calls return early for types already marked.
			if (dt.IsInUse == true)
				//Cause recursion detect whether a data type is in use is very slow, cache the usage status
				return;
			// Predefined types are the most common source of potential problems here and they cause us to
			// misass dependencies between datatypes, so we skip them now.
			if (IsPredefined(dt.Name))
				return;
			// Only this type is flagged; types of its members are not marked here.
			dt.IsInUse = true;
		}
		#endregion internal functions   
	}
}
