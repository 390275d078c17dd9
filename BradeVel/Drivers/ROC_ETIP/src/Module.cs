using System;
using System.Collections;
using System.IO;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// One module definition of ModuleDefine.dat. After its CAT_NUMBER block (read by
	/// DriverStorage) a MODULE block holds:
	/// <code>
	/// DATATYPES                       the module's types (ModuleDT.dat names), one a line, its kind
	///   RACK RIO DNET CONM GENERIC    flags, and any types sized from the module's settings:
	///   IGNORE_CONN
	///   VDT format sizeOffset         "TYPE NAME" member lines, a "{0}" in the type for the size
	///   END_VDT
	/// END_DATATYPES
	/// CONNECTION name                 the tags a connection gives: "nameFormat type [ALIAS]",
	/// END_CONNECTION                  {0} module name, {1} slot or node; a CONNECTION without a
	///                                 name is the one any other connection falls back to
	/// END_MODULE
	/// </code>
	/// </summary>
	public class Module
	{
		public bool HaveRack = false;
		public bool HaveRIO = false;
		public bool HaveDNet = false;
		public bool HaveCONM = false;
		public bool HaveGeneric = false;
		public bool HaveVDT = false;
		public bool HaveRevision = false;
		public bool IgnoreCONN = false;

		/// <summary>
		/// Catalog number to RackInfo, for the catalog lines that name a rack.
		/// </summary>
		public Hashtable RackInfos = new Hashtable();
		/// <summary>
		/// Names of the module's data types.
		/// </summary>
		public ArrayList DataTypes = new ArrayList();
		/// <summary>
		/// Type name format to VarDataType.
		/// </summary>
		public Hashtable DataTypesVar = new Hashtable();

		private Hashtable m_Connections = new Hashtable();

		/// <summary>
		/// The tag lines of the connection; with tryAll, the unnamed connection's when none has
		/// that name. match tells whether a connection was found.
		/// </summary>
		public ArrayList GetTags(string strConn, bool bTryAll, out bool match)
		{
			ArrayList tags = (strConn != null) ? (ArrayList)m_Connections[strConn] : null;
			if (tags == null && bTryAll)
				tags = (ArrayList)m_Connections[""];
			match = (tags != null);
			return tags;
		}

		/// <summary>
		/// Reads the DATATYPES block that follows the catalog numbers.
		/// </summary>
		public bool ReadDTDefine(StreamReader sr)
		{
			string curLine = sr.ReadLine();
			if (curLine == null || curLine.Trim() != "DATATYPES")
				return false;
			while ((curLine = sr.ReadLine()) != null)
			{
				curLine = curLine.Trim();
				if (curLine == "END_DATATYPES")
					return true;
				switch (curLine)
				{
					case "": break;
					case "RACK": HaveRack = true; break;
					case "RIO": HaveRIO = true; break;
					case "DNET": HaveDNet = true; break;
					case "CONM": HaveCONM = true; break;
					case "GENERIC": HaveGeneric = true; break;
					case "IGNORE_CONN": IgnoreCONN = true; break;
					default:
						if (curLine.StartsWith("VDT "))
						{
							string[] header = curLine.Split(' ');
							if (header.Length != 3)
								return false;
							VarDataType vdt = new VarDataType();
							vdt.iSizeOffset = int.Parse(header[2]);
							while ((curLine = sr.ReadLine()) != null && curLine.Trim() != "END_VDT")
								vdt.SubEntries.Add(curLine.Trim());
							DataTypesVar[header[1]] = vdt;
							HaveVDT = true;
						}
						else
							DataTypes.Add(curLine);
						break;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads a CONNECTION block starting at curLine; false when the line opens none.
		/// </summary>
		public bool ReadConn(StreamReader sr, string curLine)
		{
			curLine = curLine.Trim();
			if (curLine != "CONNECTION" && !curLine.StartsWith("CONNECTION "))
				return false;
			ArrayList tags = new ArrayList();
			m_Connections[curLine.Substring("CONNECTION".Length).Trim()] = tags;
			while ((curLine = sr.ReadLine()) != null && curLine.Trim() != "END_CONNECTION")
			{
				if (curLine.Trim().Length > 0)
					tags.Add(curLine.Trim());
			}
			return true;
		}
	}

	/// <summary>
	/// The tag prefixes of a rack module's catalog line ("catalog ioPrefix configPrefix"): the
	/// type name prefix of its I/O data and of its configuration data.
	/// </summary>
	public class RackInfo
	{
		private string m_IOPrefix;
		private string m_ConfigPrefix;

		public RackInfo(string ioPrefix, string configPrefix)
		{
			m_IOPrefix = ioPrefix;
			m_ConfigPrefix = configPrefix;
		}

		public string IOPrefix
		{
			get { return m_IOPrefix; }
		}

		public string ConfigPrefix
		{
			get { return m_ConfigPrefix; }
		}
	}
}
