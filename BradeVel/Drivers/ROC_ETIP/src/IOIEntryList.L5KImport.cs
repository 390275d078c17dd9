/*
 * Imports an L5K controller export into the driver's storage. ImportL5K reads the file line by
 * line and moves through its sections: version check, data types, modules, add-on instruction
 * types, controller tags, then program scopes and their tags, stopping at the first TASK line.
 * ReadModuleDefineL5K parses each module block, and ImportModuleDefine turns it into pairs of tag
 * name and type that ImportL5K imports through ImportTag. Aliases are collected while reading and
 * resolved by ImportAliasList only after the whole file is read, because their targets may be
 * declared later. VersionValidation asks the user about version mismatches and may set the
 * driver's PLC version before anything else is imported.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.ROC_ETIP
{
	public partial class IOIEntryList : System.Windows.Forms.Form
	{

		#region Member Subroutines
		/// <summary>
		/// Returns false when the line does not start with "MODULE ", or when the name after it is
		/// neither "$NoName" nor a valid edit name. Otherwise it reads lines from the reader,
		/// trimmed, until one starts with END_MODULE or the stream ends. It keeps only the first
		/// value found for each key and returns true even if END_MODULE never appears. Keys never
		/// seen stay null for ImportModuleDefine to check.
		/// </summary>
		private bool ReadModuleDefineL5K(StreamReader sr, string curLine, out string strName, out string strParent, out string strCatNum, out string strConn, 
			out string strComm, out string strSlot, out string strPrimInSize, out string strPrimOutSize, out string strSecInSize, out string strRevision,
			out string strChassis, out string strNode)
		{
			// Every output is cleared first, so an early return or an absent key leaves null,
			// which later steps test as "not found".
			strName = null;
			strParent = null;
			strCatNum = null;
			strConn = null;
			strComm = null;
			strSlot = null;
			strPrimInSize = null;
			strPrimOutSize = null;
			strSecInSize = null;
			strRevision = null;
			strChassis = null;
			strNode = null;

			if (curLine.IndexOf("MODULE ") != 0)
			{
				return false;
			}
			
			// The line is known to begin "MODULE ", so index 1 always exists and holds the name,
			// e.g. "MODULE Rack1 (Parent := Local" gives "Rack1".
			string[] strArrays = curLine.Split(' ');
			strName = strArrays[1];
			if (strName != "$NoName" && !DriverStorage.IsValidEditName(strName))
			{
				return false;
			}

			// The parent may sit on the header line itself; if it is not found there it stays null
			// and the loop below can still pick it up.
			ReadItem(curLine, "Parent := ", out strParent);	
			while((curLine = sr.ReadLine()) != null)
			{
				curLine = curLine.Trim();
				// The null test before each ReadItem makes the first occurrence win, so a repeated
				// key later in the block is ignored. The continue also keeps a matched line from
				// reaching the END_MODULE test.
				if (strParent == null && ReadItem(curLine, "Parent := ", out strParent))
				{
					continue;
				}

				if (strCatNum == null && ReadItem(curLine, "CatalogNumber := ", out strCatNum))
				{
					continue;
				}

				if (strRevision == null && ReadItem(curLine, "Major := ", out strRevision))
				{
					continue;
				}

				if (strComm == null && ReadItem(curLine, "CommMethod := ", out strComm))
				{
					continue;
				}

				// Unlike the other keys, this keyword has no ":=", so strConn receives whatever
				// ReadItem takes after "CONNECTION ".
				if (strConn == null && ReadItem(curLine, "CONNECTION ", out strConn))
				{
					continue;
				}

				if (strChassis == null && ReadItem(curLine, "ChassisSize := ", out strChassis))
				{
					continue;
				}
				
				if (strSlot == null && ReadItem(curLine, "Slot := ", out strSlot))
				{
					continue;
				}

				if (strPrimInSize == null && ReadItem(curLine, "PrimCxnInputSize := ", out strPrimInSize))
				{
					continue;
				}

				if (strPrimOutSize == null && ReadItem(curLine, "PrimCxnOutputSize := ", out strPrimOutSize))
				{
					continue;
				}

				if (strSecInSize == null && ReadItem(curLine, "SecCxnInputSize := ", out strSecInSize))
				{
					continue;
				}

				if (strNode == null && ReadItem(curLine, "NodeAddress := ", out strNode))
				{
					continue;
				}

				// Lines that match no wanted key fall through to here; only a line starting with
				// END_MODULE stops reading, leaving the reader just past the module block.
				if (curLine.IndexOf("END_MODULE") == 0)
				{
					break;		
				}
			}

			return true;
		}

		/// <summary>
		/// Returns true on success and when storage reports IGNORE; returns false on failure.
		/// Failures usually add a pair to failedModules: the module name, then a reason or the
		/// catalog number. tagArray is null unless tags were built; when set, it alternates a tag
		/// name (prefixed "!" for an alias) with a second value, which ImportL5K passes to
		/// ImportTag as the tag's type.
		/// </summary>
		private bool ImportModuleDefine(out System.Collections.ArrayList tagArray, System.Collections.ArrayList failedModules,
			string strName, string strParent, string strCatNum, string strConn, string strComm, string strSlot, string strPrimInSize, 
			string strPrimOutSize, string strSecInSize, string strRevision, string strChassis, string strNode)
		{
			tagArray = null;

			if (strCatNum == null)
			{
				failedModules.Add(strName);
				failedModules.Add("Unknown Module");
				return false;
			}

			if (strParent == null)
			{
				failedModules.Add(strName);
				failedModules.Add("Parent undefined");
				return false;
			}

			// Whether the parent is a RackList key decides the rack-child branch below; the
			// rack-adapter branch adds keys to RackList as modules are imported.
			bool bParentRack = m_DriverStorage.RackList.ContainsKey(strParent);

			bool bModuleIgnoreConn, bModuleHaveConm, bModuleHaveRack, bModuleHaveDNet, bModuleHaveGeneric, bModuleHaveRIO;
			bool bHaveRevision = m_DriverStorage.ModuleHaveRevision(strCatNum);
			
			// The revision-specific lookups are used only when the catalog number has revision
			// data and the file gave a Major value; otherwise the catalog-only overloads are used.
			// In both paths a generic module forces the connection to be ignored.
			if (bHaveRevision && strRevision != null)
			{
				bModuleIgnoreConn = m_DriverStorage.ModuleIgnoreConn(strCatNum, strRevision);
				bModuleHaveConm = m_DriverStorage.ModuleHaveConm(strCatNum, strRevision);
				m_DriverStorage.ModuleHaveVDT(strCatNum, strRevision);
				bModuleHaveRack = m_DriverStorage.ModuleHaveRack(strCatNum, strRevision);
				bModuleHaveDNet = m_DriverStorage.ModuleHaveDNet(strCatNum, strRevision);
				bModuleHaveGeneric = m_DriverStorage.ModuleHaveGeneric(strCatNum, strRevision);
				bModuleHaveRIO = m_DriverStorage.ModuleHaveRIO(strCatNum, strRevision);
				if (bModuleHaveGeneric)
				{
					bModuleIgnoreConn = true;
				}
			}
			else
			{
				bModuleIgnoreConn = m_DriverStorage.ModuleIgnoreConn(strCatNum);
				bModuleHaveConm = m_DriverStorage.ModuleHaveConm(strCatNum);
				m_DriverStorage.ModuleHaveVDT(strCatNum);
				bModuleHaveRack = m_DriverStorage.ModuleHaveRack(strCatNum);
				bModuleHaveDNet = m_DriverStorage.ModuleHaveDNet(strCatNum);
				bModuleHaveGeneric = m_DriverStorage.ModuleHaveGeneric(strCatNum);
				bModuleHaveRIO = m_DriverStorage.ModuleHaveRIO(strCatNum);
				if (bModuleHaveGeneric)
				{
					bModuleIgnoreConn = true;
				}
			}

			// For DeviceNet modules the CommMethod value replaces the CONNECTION value, so the
			// later branches see strConn equal to strComm.
			if (bModuleHaveDNet)
			{
				strConn = strComm;
			}

			// When the connection is ignored, a comm method is required; without one the module
			// fails with "CommMethod not found".
			if (bModuleIgnoreConn)
			{
				if (strComm == null)
				{
					failedModules.Add(strName);
					failedModules.Add("CommMethod not found");
					return false;
				}
				strConn = strComm;
			}

			// RIO modules return from this branch and never reach the ones below. Without a
			// chassis size the method returns true with no tags, so the caller counts the module
			// but imports nothing for it.
			if (bModuleHaveRIO)
			{
				if (strChassis == null)
				{
					return true;
				}

				// The AddModuleDefine results are handled the same way in every branch: FAIL
				// records the module, IGNORE returns true with no tags, and any other result
				// except NONE returns false without a failedModules entry.
				MODULE_ERR nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strComm, true, out tagArray);
				if (nRetVal != MODULE_ERR.NONE)
				{
					if (nRetVal == MODULE_ERR.FAIL)
					{
						failedModules.Add(strName);
						failedModules.Add(strCatNum);
					}
					tagArray = null;
					if (nRetVal == MODULE_ERR.IGNORE)
					{
						return true;
					}
					return false;
				}

				System.Collections.ArrayList tagArrayRIO = new System.Collections.ArrayList();
				// Each template record is split on spaces. Field 0 is a format pattern whose {0}
				// takes the module name. Field 1 goes to AddModuleVDTRIO with the chassis size,
				// which returns the second value of the pair. An optional field 2 of "ALIAS" marks
				// the tag with "!".
				foreach(string strNext in tagArray)
				{
					string[] record = strNext.Split(' ');
					string strTagName = string.Format(record[0], strName);
					if (record.Length > 2 && record[2] == "ALIAS")
					{
						strTagName = "!" + strTagName;
					}
					tagArrayRIO.Add(strTagName);

					string strDefaultValue;
					if (! m_DriverStorage.AddModuleVDTRIO(strCatNum, strRevision, record[1], strChassis, out strDefaultValue))
					{
						tagArray = null;
						return nRetVal == MODULE_ERR.IGNORE;
					}
					tagArrayRIO.Add(strDefaultValue);
				}
				tagArray = tagArrayRIO;
				return true;
			}

			// Parent is a rack
			if (bParentRack && strComm != null && strConn == null)
			{
				// This branch needs a parent that is a known rack, a comm method and no CONNECTION
				// value. Tag names are built from the parent and the slot, not from the module's
				// own name.
				MODULE_ERR nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strComm, true, out tagArray);
				if (nRetVal != MODULE_ERR.NONE)
				{
					if (nRetVal == MODULE_ERR.FAIL)
					{
						failedModules.Add(strName);
						failedModules.Add(strCatNum);
					}
					tagArray = null;
					if (nRetVal == MODULE_ERR.IGNORE)
					{
						return true;
					}
					return false;
				}

				// A rack child needs a slot, because every name pattern below is filled with it; a
				// null template list also fails the module here.
				if (strSlot == null || tagArray == null)
				{
					failedModules.Add(strName);
					failedModules.Add(strCatNum);
					tagArray = null;
					return false;
				}

				// The parent's RackList value is passed to GetModuleRackInfo, which supplies the
				// configuration and I/O prefixes used for the second values.
				string strChassisName = (string)m_DriverStorage.RackList[strParent];
				RackInfo ri;
				if (! m_DriverStorage.GetModuleRackInfo(strChassisName, out ri))
				{
					failedModules.Add(strName);
					failedModules.Add(strCatNum);
					tagArray = null;
					return false;
				}
			
				System.Collections.ArrayList tempTags = new System.Collections.ArrayList();
				foreach(string strNext in tagArray)
				{
					string[] record = strNext.Split(' ');
					// A record with fewer than two fields fails the whole module instead of being
					// skipped.
					if (record.Length < 2)
					{
						failedModules.Add(strName);
						failedModules.Add(strCatNum);
						tagArray = null;
						return false;
					}
					// {0} takes the parent and {1} the slot, so a pattern such as "{0}:{1}:I" with
					// parent "Local" and slot "3" would give "Local:3:I".
					string strTagName = string.Format(record[0], strParent, strSlot); 
					if (record.Length > 2 && record[2] == "ALIAS")
					{
						strTagName = "!" + strTagName;
					}
					tempTags.Add(strTagName);

					// Configuration
					if (record[0][record[0].Length - 1] == 'C')
					{
						// A name pattern whose last character is 'C' is treated as configuration,
						// and its second field is formatted with the rack's configuration prefix;
						// any other last character uses the I/O prefix.
						tempTags.Add(string.Format(record[1], ri.ConfigPrefix));
					}
					// Input/Output
					else
					{
						tempTags.Add(string.Format(record[1], ri.IOPrefix));
					}	
				}
				tagArray = tempTags;
				return true;
			}

			// Local or Parent is RackAdapter
			if (bModuleHaveRack && strChassis != null && strComm != null)
			{
				// This branch needs rack support, a chassis size and a comm method. Tags are named
				// from the module and get their second values from AddModuleVDTRack. On success
				// the module is stored in RackList under its own name, so modules later in the
				// file whose Parent names it take the rack-child branch above. A child that
				// appears before its adapter does not.
				MODULE_ERR nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strComm, true, out tagArray);
				if (nRetVal != MODULE_ERR.NONE)
				{
					if (nRetVal == MODULE_ERR.FAIL)
					{
						failedModules.Add(strName);
						failedModules.Add(strCatNum);
					}
					tagArray = null;
					if (nRetVal == MODULE_ERR.IGNORE)
					{
						return true;
					}
					return false;
				}

				System.Collections.ArrayList tempTags = new System.Collections.ArrayList();
				foreach(string strNext in tagArray)
				{
					string[] record = strNext.Split(' ');
					string strTag = string.Format(record[0], strName); 
					if (record.Length > 2 && record[2] == "ALIAS")
					{
						strTag = "!" + strTag;
					}
					tempTags.Add(strTag);

					string strDefaultValue;
					// A failure here returns false without a failedModules entry and discards the
					// tags built so far.
					if (! m_DriverStorage.AddModuleVDTRack(strCatNum, strRevision, record[1], strChassis, out strDefaultValue))
					{
						tagArray = null;
						return false;
					}
					tempTags.Add(strDefaultValue);
				}
				tagArray = tempTags;
				m_DriverStorage.RackList[strName] = strCatNum;
				return true;
			}

			// Both paths below only obtain the template list; naming and second values are then
			// built by the shared loop after them.
			if (bModuleHaveConm)
			{
				if (strComm == null || strConn == null)
				{
					// A missing comm method or connection returns false, with tagArray null and no
					// failedModules entry.
					return false;
				}
				// It first tries the combined key "connection comm" with the last argument false,
				// e.g. "Standard" and "X" give "Standard X". On any result other than NONE it
				// retries with the connection alone and true, and only that second result is acted
				// on.
				string strPrefix = strConn;
				strConn = strConn + ' ' + strComm;
				MODULE_ERR nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strConn, false, out tagArray);
				if (nRetVal != MODULE_ERR.NONE)
				{
					nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strPrefix, true, out tagArray);
					if (nRetVal != MODULE_ERR.NONE)
					{
						if (nRetVal == MODULE_ERR.FAIL)
						{
							failedModules.Add(strName);
							failedModules.Add(strCatNum);
						}
						tagArray = null;
						if (nRetVal == MODULE_ERR.IGNORE)
						{
							return true;
						}
						return false;
					}
				}
			}
			else
			{
				// It tries the CONNECTION value first. On FAIL with a comm method present it
				// retries with the comm method, and only a second FAIL records the module; an
				// IGNORE from either call returns true.
				MODULE_ERR nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strConn, true, out tagArray);
				if (nRetVal != MODULE_ERR.NONE)
				{
					if (nRetVal == MODULE_ERR.FAIL)
					{
						if (strComm != null)
						{
							nRetVal = m_DriverStorage.AddModuleDefine(strCatNum, strRevision, strComm, true, out tagArray);
							if (nRetVal == MODULE_ERR.FAIL)
							{
								failedModules.Add(strName);
								failedModules.Add(strCatNum);
							}
						}
						else
						{
							failedModules.Add(strName);
							failedModules.Add(strCatNum);
						}
					}
					if (nRetVal != MODULE_ERR.NONE)
					{
						tagArray = null;
						if (nRetVal == MODULE_ERR.IGNORE)
						{
							return true;
						}
						return false;
					}
				}
			}

			// tagArray can still be null here if AddModuleDefine returned NONE without a list; the
			// module then succeeds with no tags.
			if (tagArray != null)
			{
				if (strParent == null)
				{
					failedModules.Add(strName);
					failedModules.Add(strCatNum);
					tagArray = null;
					return false;
				}

				System.Collections.ArrayList tempTags = new System.Collections.ArrayList();
				foreach(string strNext in tagArray)
				{
					// Generate tag name
					string[] record = strNext.Split(' ');
					// Patterns without "{1}" are named from the module alone. Patterns with "{1}"
					// need the parent plus the slot, or the node address when there is no slot. If
					// neither is known, the module fails.
					if (record[0].IndexOf("{1}") == -1)
					{
						string strTag = string.Format(record[0], strName);
						if (record.Length > 2 && record[2] == "ALIAS")
						{
							strTag = "!" + strTag;
						}
						tempTags.Add(strTag);
					}
					else if (strSlot != null)
					{
						string strTag = string.Format(record[0], strParent, strSlot);
						if (record.Length > 2 && record[2] == "ALIAS")
						{
							strTag = "!" + strTag;
						}
						tempTags.Add(strTag);
					}
					else if (strNode != null)
					{
						string strTag = string.Format(record[0], strParent, strNode);
						if (record.Length > 2 && record[2] == "ALIAS")
						{
							strTag = "!" + strTag;
						}
						tempTags.Add(strTag);
					}
					else
					{
						failedModules.Add(strName);
						failedModules.Add(strCatNum);
						tagArray = null;
						return false;
					}

					// Generate default value
					if (bModuleHaveDNet || bModuleHaveGeneric)
					{
						if (record[1].IndexOf("{0}") != -1)
						{
							switch(record[0][record[0].Length -1])
							{
								// Input
								case 'I':
									if (strPrimInSize == null || ! m_DriverStorage.AddModuleVDTByte(strCatNum, strRevision, record[1], Int32.Parse(strPrimInSize)))
									{
										failedModules.Add(strName);
										failedModules.Add(strCatNum);
										tagArray = null;
										return false;
									}
									tempTags.Add(string.Format(record[1], Int32.Parse(strPrimInSize)));
									break;
								// Output
								case 'O':
									if (strPrimOutSize == null || ! m_DriverStorage.AddModuleVDTByte(strCatNum, strRevision, record[1], Int32.Parse(strPrimOutSize)))
									{
										failedModules.Add(strName);
										failedModules.Add(strCatNum);
										tagArray = null;
										return false;
									}
									tempTags.Add(string.Format(record[1], Int32.Parse(strPrimOutSize)));
									break;
								// SI
								case 'S':
									if (strSecInSize == null || ! m_DriverStorage.AddModuleVDTByte(strCatNum, strRevision, record[1], Int32.Parse(strSecInSize)))
									{
										failedModules.Add(strName);
										failedModules.Add(strCatNum);
										tagArray = null;
										return false;
									}
									tempTags.Add(string.Format(record[1], Int32.Parse(strSecInSize)));
									break;
								default:
									failedModules.Add(strName);
									failedModules.Add(strCatNum);
									tagArray = null;
									return false;

							}
							// Skips the plain default-value add below, which would otherwise add a
							// second value and break the pairs. An unmatched last letter fails the
							// module.
							continue;
						}
					}
					// Records for other module kinds, or whose second field has no "{0}", keep
					// that field unchanged.
					tempTags.Add(record[1]);
				}
				tagArray = tempTags;
			}

			return true;
		}

		/// <summary>
		/// Accepts file major versions 13 to 17 once they agree with the driver's PLC version,
		/// asking the user when they differ. Example: a v18 file on a driver whose PLCVersion is 0
		/// asks once; on Yes the version is lowered to 17 and PLCVersion becomes 17.
		/// </summary>
		private bool VersionValidation(ushort versionNew)
		{
			// A version above 17 is imported only if the user agrees. The value is then lowered to
			// 17 when no PLC version is set yet, or to the current PLC version otherwise, so the
			// checks below compare against that.
			if (versionNew > 17)
			{
				if (m_DriverStorage.PLCVersion == 0)
				{
					if (MessageBox.Show(m_RM.GetString("IOI_MSG_IMPORT_MAX"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return false;
					}
					versionNew = 17;
				}
				else
				{
					if (MessageBox.Show(m_RM.GetString("IOI_MSG_IMPORT_MAX_OW"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return false;
					}
					versionNew = m_DriverStorage.PLCVersion;
				}
			}
			else if (versionNew < 13)
			{
				// Versions below 13 are always rejected after a stop message, with no choice
				// offered.
				MessageBox.Show(m_RM.GetString("IOI_MSG_IMPORT_MIN"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			// A PLCVersion of 0 means none is set, and the first import sets it, storing 15 for a
			// v14 file. When a nonzero version differs, the user is only asked to continue;
			// PLCVersion itself is left unchanged.
			if (m_DriverStorage.PLCVersion != versionNew)
			{
				if (m_DriverStorage.PLCVersion == 0)
				{
					if (versionNew == 14)
					{
						m_DriverStorage.PLCVersion = 15;
					}
					else
					{
						m_DriverStorage.PLCVersion = versionNew;
					}
				}
				else if (versionNew > m_DriverStorage.PLCVersion)
				{
					if (MessageBox.Show(m_RM.GetString("IOI_MSG_IMPORT_HIGH"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}
				else if (versionNew < m_DriverStorage.PLCVersion)
				{
					if (MessageBox.Show(m_RM.GetString("IOI_MSG_IMPORT_LOW"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), 
						MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// aliasList holds triples of alias name, referenced target and scope index, all as
		/// strings; any leftover entries beyond whole triples are ignored. Aliases are imported in
		/// repeated passes because one alias's target may only become resolvable after another
		/// alias is imported. Returns the number resolved; unresolved ones in range go to
		/// aliasFailedList as triples.
		/// </summary>
		private int ImportAliasList(System.Collections.ArrayList aliasList, System.Collections.ArrayList aliasFailedList, System.Collections.ArrayList tagFailedList, System.Collections.ArrayList tagReplacedList, 
			bool bFromRSLogix, bool bForceUpdate, IMPORT_DATA_RANGE range)
		{
			int count = aliasList.Count / 3;
			bool[] aliasRefStatus = new bool[count];
			string aliasName, aliasRef, aliasType;
			ushort aliasCat;
			
			for(int i = 0; i < count; i++)
			{
				aliasRefStatus[i] = false;
			}
						
			int nResolvedCount;
			// Each pass retries only the unresolved entries and the loop ends after a pass that
			// resolves none, so n aliases take at most n+1 passes.
			do
			{
				nResolvedCount = 0;
				for(int i = 0; i < count; i++)
				{
					if(aliasRefStatus[i])
						continue;

					aliasName = aliasList[i*3].ToString();
					aliasRef = aliasList[i*3 + 1].ToString();
					aliasCat = ushort.Parse(aliasList[i*3 + 2].ToString());

					// An alias whose target type cannot be determined yet is left for the next
					// pass, without touching any failure list.
					if(m_DriverStorage.GetDataTypeForAlias(aliasRef, aliasCat, out aliasType))
					{
						int nCount = tagFailedList.Count;
						
						if(ImportTag(aliasName, aliasType, aliasCat, tagFailedList, tagReplacedList, null, range, 
							bFromRSLogix, bForceUpdate, true))
						{
							aliasRefStatus[i] = true;
							nResolvedCount ++;
						}
						else
						{
							// When a failed ImportTag grew tagFailedList, its last three entries
							// are removed, matching the name, type and scope triples used
							// elsewhere in this file. The alias is retried, and if it is never
							// resolved it is reported through aliasFailedList instead.
							if(nCount != tagFailedList.Count)
							{
								tagFailedList.RemoveAt(tagFailedList.Count - 1);
								tagFailedList.RemoveAt(tagFailedList.Count - 1);
								tagFailedList.RemoveAt(tagFailedList.Count - 1);
							}
						}
					}
				}
			}
			while(nResolvedCount != 0);

			nResolvedCount = 0;
			for(int i = 0; i < count; i++)
			{
				if(aliasRefStatus[i])
				{
					nResolvedCount ++;
				}
				else
				{
					// With NEW or EXISTING, an unresolved alias outside that range is not
					// reported. The key is the scope as four hex digits, "!", then the upper-cased
					// name, e.g. scope 1 and "myAlias" give "0001!MYALIAS". NEW skips aliases
					// already stored; EXISTING skips absent ones.
					if(range != IMPORT_DATA_RANGE.ALL)
					{
						string strAliasKey = ushort.Parse(aliasList[i*3 + 2].ToString()).ToString("X4") + "!" + aliasList[i*3].ToString().ToUpper();
						int nIndex =  m_DriverStorage.GetTagIndex(strAliasKey);
						if(range == IMPORT_DATA_RANGE.NEW && nIndex != -1 || range == IMPORT_DATA_RANGE.EXISTING && nIndex == -1)
						{
							continue;
						}
					}
					
					aliasFailedList.Add(aliasList[i*3]);
					aliasFailedList.Add(aliasList[i*3 + 1]);
					aliasFailedList.Add(aliasList[i*3 + 2]);			
				}
			}
			return nResolvedCount;
		}

		private bool ImportL5K(string strFile, IMPORT_DATA_RANGE range, bool bImportControllerOnly, bool bCreateStringStruct, bool bForceUpdate)
		{
			using (StreamReader sr = new System.IO.StreamReader(strFile))
			{
				try
				{
					int nEntryNum = 0;
						
					string strNext, strName, strRef, strKey;
					string strScopeName = null;
					System.Collections.ArrayList aliasList = new System.Collections.ArrayList();
					System.Collections.ArrayList dataTypesNeedRetry = new System.Collections.ArrayList();
					System.Collections.ArrayList failedTagList = new System.Collections.ArrayList();
					System.Collections.ArrayList failedModuleTagList = new System.Collections.ArrayList();
					System.Collections.ArrayList tagReplacedList = new System.Collections.ArrayList();
					System.Collections.ArrayList tagRecord = new System.Collections.ArrayList();
					System.Collections.ArrayList failedAliasTagList = new System.Collections.ArrayList();
					System.Collections.ArrayList stringRecord = new System.Collections.ArrayList();
					System.Collections.ArrayList updateList = new System.Collections.ArrayList();
					System.Collections.ArrayList tempDataList = new System.Collections.ArrayList();
					System.Collections.Hashtable dataTypeReplaced = new Hashtable();

					// The section checks below are separate ifs, not else-ifs. A line that changes
					// the section without a continue is therefore also handled by the next
					// section's block in the same iteration.
					FILE_SECTION cFileLocation = FILE_SECTION.GENERALINFO;
					
					int nIndex;
					int nModuleCount = 0;
					int nAliasCount = 0;
					int nModuleTotal = 0;
					// Stays 0 for controller tags; each accepted PROGRAM line sets it to that
					// program's scope index.
					int nIndexScope = 0;
					Scope curScope = null;

					System.Collections.ArrayList dataTypeNames;
					m_DriverStorage.GetDataTypeNames(out dataTypeNames);

					System.Collections.ArrayList tagNames;
					m_DriverStorage.GetTagNames(out tagNames);

					// Controller-only imports skip every program from the start; the flag is also
					// set later when the program limit is reached.
					bool bSkipAllScopes = bImportControllerOnly;
					bool bOverrideDataTypeDisableBrowsePropertyLogic = false;

					// The file's numbers are parsed in en-US format
					System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US", false);

					// If the version line is never found, the whole file is read in GENERALINFO
					// and nothing is imported, yet AnalyzeImportResult still runs and the method
					// returns true.
					while ((strNext = sr.ReadLine()) != null)
					{
						strNext = strNext.Trim();
						// Version Check
						if (cFileLocation == FILE_SECTION.GENERALINFO)
						{
							// Only a line containing this exact keyword, spacing included, leaves
							// GENERALINFO; all earlier lines are ignored.
							string strKeyword = "Version   := RSLogix 5000 v";
							int nCheckVersion = strNext.IndexOf(strKeyword);

							if (nCheckVersion != -1)
							{
								strNext = strNext.Substring(strKeyword.Length);
								// Only the whole part is kept, e.g. "17.01" parses to 17.01 and
								// the cast gives 17; any text after the number makes float.Parse
								// throw, which the catch reports.
								float fVersionNew = float.Parse(strNext, cultureInfo.NumberFormat);
								ushort versionNew = (ushort)fVersionNew;

								if (! VersionValidation(versionNew))
								{
									return false;
								}
								// The flag is true only for v16 files and is passed to
								// ReadAOIDataType for each add-on instruction definition.
								bOverrideDataTypeDisableBrowsePropertyLogic = (versionNew == 16);
								cFileLocation = FILE_SECTION.DATATYPES;
								continue;
							}
						}

						if (cFileLocation == FILE_SECTION.DATATYPES)
						{
							// Every line in this section goes to ReadDataType together with the
							// reader, so it may consume further lines; a non-null record is
							// imported at once.
							System.Collections.ArrayList record = ReadDataType(sr, strNext, stringRecord, tempDataList);

							if (record != null)
							{
								ImportDataType(record, tagRecord, dataTypesNeedRetry, dataTypeNames, updateList, dataTypeReplaced, 
									range, true, bForceUpdate, ref nEntryNum);
							}

							// The first line beginning with "MODULE" ends the data-type section.
							// With no continue, the same line then reaches the module block below
							// and is parsed as the first module.
							if (strNext.IndexOf("MODULE") == 0)
							{
								cFileLocation = FILE_SECTION.MODULES;
								// Rename the data types to be updated
								if(updateList.Count != 0)
								{
									// Each data type queued in updateList gets a new name from
									// GetAlteredDTName. The old-to-new pair goes into
									// dataTypeReplaced, and the renamed record joins the retry
									// list. Hashtable.Add throws on a repeated old name, which the
									// catch turns into an import error.
									for(int i = 0; i < updateList.Count; i ++)
									{
										System.Collections.ArrayList replaced = updateList[i] as System.Collections.ArrayList;

										string strOldDTName = (string)replaced[0];
										string strNewDTName = m_DriverStorage.GetAlteredDTName(strOldDTName);
										replaced[0] = strNewDTName;
										
										dataTypeReplaced.Add(strOldDTName, strNewDTName);
										dataTypesNeedRetry.Add(replaced);
									}
								}
								
								// Update references to renamed data types
								if(dataTypeReplaced.Count != 0)
								{
									// Entries at odd positions of each retry record are type
									// references. The text returned by RemoveArrayData is looked
									// up, and if it was renamed, that text is replaced inside the
									// original entry, so any extra text around the name is kept.
									for(int i = 0; i < dataTypesNeedRetry.Count; i ++)
									{
										System.Collections.ArrayList retryDataType = dataTypesNeedRetry[i] as System.Collections.ArrayList;
										for(int j = 1; j < retryDataType.Count; j += 2)
										{
											string strRefType = (string)retryDataType[j];
											strRefType = DriverStorage.RemoveArrayData(strRefType);
											
											if(dataTypeReplaced.ContainsKey(strRefType))
											{
												strRefType = retryDataType[j].ToString().Replace(strRefType, (string)dataTypeReplaced[strRefType]);
												retryDataType[j] = strRefType;
											}
										}
									}
								}
							}
						}
						

						if (cFileLocation == FILE_SECTION.MODULES)
						{
							System.Collections.ArrayList tagArray = null;
							string	strModuleName, strParent, strCatNum, strConn, strComm, strSlot, strPrimInSize, strPrimOutSize, strSecInSize, strRevision, strChassis, strNode;

							// Lines that are not a module header return false here and fall
							// through to the section checks below.
							if (ReadModuleDefineL5K(sr, strNext, out strModuleName, out strParent, out strCatNum, out strConn, 
								out strComm, out strSlot, out strPrimInSize, out strPrimOutSize, out strSecInSize, out strRevision,
								out strChassis, out strNode))
							{
								// Modules are counted whenever ImportModuleDefine returns true,
								// which includes ignored modules and successes that produced no
								// tags.
								if (ImportModuleDefine(out tagArray, failedModuleTagList,
									strModuleName, strParent, strCatNum, strConn, strComm, strSlot, strPrimInSize, 
									strPrimOutSize, strSecInSize, strRevision, strChassis, strNode))
								{	
									nModuleTotal++;
								}

								if (tagArray != null)
								{
									// Pairs are read two at a time; a "!" anywhere in the name
									// marks an alias, and the first character is dropped. Module
									// tags are always imported in scope 0.
									for (int i = 0; i < tagArray.Count; i +=2)
									{
										string strTagName = tagArray[i].ToString();
										bool bAlias;
										if (strTagName.IndexOf("!") != -1)
										{
											strTagName = strTagName.Substring(1);
											bAlias = true;
										}
										else
										{
											bAlias = false;
										}

										if (ImportTag(strTagName, tagArray[i + 1].ToString(), 0, 
											failedTagList, tagReplacedList, dataTypeReplaced, range, 
											true, bForceUpdate, bAlias))
										{
											nModuleCount ++;
										}
									}
								}
							}

							// An add-on instruction definition switches to the AOI section for the
							// following lines.
							if (strNext.IndexOf("ADD_ON_INSTRUCTION_DEFINITION") == 0)
							{
								cFileLocation = FILE_SECTION.AOI_DATATYPE;
							}

							if (strNext == "TAG")
							{
								// Data types that failed earlier are retried before the tag
								// section starts, so the tags can refer to them.
								dataTypesNeedRetry = RetryFailedDatatType(dataTypesNeedRetry, true, ref nEntryNum);
								cFileLocation = FILE_SECTION.TAGS;
								// Next tag
								continue;
							}
						}

						if (cFileLocation == FILE_SECTION.AOI_DATATYPE)
						{
							System.Collections.ArrayList record = ReadAOIDataType(sr, strNext, bOverrideDataTypeDisableBrowsePropertyLogic, tempDataList);
							if (record != null)
							{
								ImportDataType(record, tagRecord, dataTypesNeedRetry, dataTypeNames, updateList, dataTypeReplaced, range, 
									true, bForceUpdate, ref nEntryNum);
							}

							if (strNext == "TAG")
							{
								dataTypesNeedRetry = RetryFailedDatatType(dataTypesNeedRetry, true, ref nEntryNum);
								cFileLocation = FILE_SECTION.TAGS;
								// Next tag
								continue;
							}

						}
						// For Tag Data 
						if (cFileLocation == FILE_SECTION.TAGS)
						{
							if (strNext == "END_TAG")
							{
								cFileLocation = FILE_SECTION.PROGRAM;
								// Next tag
								continue;
							}
							// The name ends at the first space. For "Name : DINT ..." the type
							// starts three characters after that space and ends at the next space,
							// giving "DINT". For "Name OF Target ..." the four characters " OF "
							// are skipped instead.
							nIndex = strNext.IndexOf(" ");
							strName = strNext.Substring(0, nIndex);
							bool bValidName = DriverStorage.IsValidEditName(strName);
							// Aliases are only collected here and imported after the whole file is
							// read; invalid names go straight to the failed alias list together
							// with their scope.
							if (strNext.IndexOf(" OF ") != -1)
							{
								nIndex += 4;
								strRef = strNext.Substring(nIndex, strNext.IndexOf(" ", nIndex) - nIndex);
								if (bValidName)
								{
									aliasList.Add(strName);
									aliasList.Add(strRef);
									aliasList.Add(nIndexScope.ToString());
								}
								else
								{
									failedAliasTagList.Add(strName);
									failedAliasTagList.Add(strRef);
									failedAliasTagList.Add(nIndexScope.ToString());
								}
							}
							else
							{
								nIndex += 3;
								strRef = strNext.Substring(nIndex, strNext.IndexOf(" ", nIndex) - nIndex);
								if (bValidName)
								{
									if (ImportTag(strName, strRef, 0, 
										failedTagList, tagReplacedList, dataTypeReplaced, range, 
										true, bForceUpdate, false))
									{
										nModuleCount ++;
									}
								}
								else
								{
									// An invalid name is recorded as a failure triple: the name,
									// the type as returned by RemoveArrayData, and scope "0".
									failedTagList.Add(strName);
									failedTagList.Add(DriverStorage.RemoveArrayData(strRef));
									failedTagList.Add("0");			
								}
							}
							// This is called for every declaration, valid or not, so the reader
							// moves past the same span in both cases.
							ReadUntillLineEndsWith(sr, strNext, ';');
						}

						// For Programs and Routines
						if (cFileLocation == FILE_SECTION.PROGRAM)
						{
							// The first line starting with "TASK" ends parsing, and the rest of
							// the file is never read.
							if (strNext.IndexOf("TASK") == 0)
							{
								break;
							}
							// The program name is the text after "PROGRAM ", cut at " (" when
							// present, e.g. "PROGRAM Main (..." gives "Main".
							if (strNext.IndexOf("PROGRAM ") == 0)
							{
								// Scope
								if (bSkipAllScopes)
								{
									continue;
								}
								nIndex = 8;
								strKey = strNext.Substring(nIndex, strNext.Length - nIndex);
								nIndex = strKey.IndexOf(" (");
								if (nIndex != -1)
								{
									strKey = strKey.Substring(0, nIndex);
								}

								// Current scope index
								nIndexScope = 1;

								// Find or create the program scope
								if (m_DriverStorage.ScopeCount == 0)
								{
									curScope = new Scope();
									m_DriverStorage.ScopeList.Add(curScope);
								}
								else
								{
									// Scopes before the first one of Type 0 add their name counts
									// to the index, so program indices continue after them. The
									// first Type 0 scope is reused, and one is appended only if
									// none exists.
									bool bScopeExisted = false;
									foreach(Scope scope in m_DriverStorage.ScopeList)
									{
										if (scope.Type == 0)
										{
											bScopeExisted = true;
											curScope = scope;
											break;
										}
										nIndexScope += scope.Names.Count;
									}
									if (!bScopeExisted)
									{
										curScope = new Scope();
										m_DriverStorage.ScopeList.Add(curScope);
									}
								}

								// Existing scope name
								bool bScopeExisted2 = false;
								// The program's position in curScope.Names is added to the index.
								// Example: with no earlier scopes and names ["A","B"], program "B"
								// gets 2, while a new program "C" gets 3 and is appended. A
								// program already listed keeps its index and is not added again.
								foreach(string scopeName in curScope.Names)
								{
									if (scopeName == strKey)
									{
										bScopeExisted2 = true;
										break;
									}
									nIndexScope ++;
								}
								if (bScopeExisted2)
								{
									continue;
								}
								// At Define.MaxProgramNumber names no further program is added and
								// all later program tags are skipped. The warning appears only
								// once, and strScopeName keeps the last accepted name for
								// AnalyzeImportResult.
								if (curScope.Names.Count == Define.MaxProgramNumber)
								{
									bSkipAllScopes = true;
									if (strScopeName == null)
									{
										strScopeName = curScope.Names[curScope.Names.Count-1] as string;
										System.Windows.Forms.MessageBox.Show(string.Format(m_RM.GetString("TOO_MANY_SCOPES_MSG"), Define.MaxProgramNumber), 
											m_RM.GetString("TOO_MANY_SCOPES_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
									}
									continue;
								}
								curScope.Names.Add(strKey);
								continue;
							}
						
							// A "TAG" line inside a program starts its tag list, which uses the
							// index set by the latest PROGRAM line.
							if (strNext == "TAG")
							{
								cFileLocation = FILE_SECTION.PROGRAMTAGS;
								continue;
							}
						}

						// For Tag Data 
						if (cFileLocation == FILE_SECTION.PROGRAMTAGS)
						{
							if (strNext == "END_TAG")
							{
								cFileLocation = FILE_SECTION.PROGRAM;
								// Next tag
								continue;
							}
							if (bSkipAllScopes)
							{
								// Skipped tags still have their declaration consumed, so reading
								// stays aligned for the next line.
								ReadUntillLineEndsWith(sr, strNext, ';');
								continue;
							}
							nIndex = strNext.IndexOf(" ");
							strName = strNext.Substring(0, nIndex);
							bool bValidName = DriverStorage.IsValidEditName(strName);
							if (strNext.IndexOf(" OF ") != -1)
							{
								nIndex += 4;
								strRef = strNext.Substring(nIndex, strNext.IndexOf(" ", nIndex) - nIndex);
								if (bValidName)
								{
									aliasList.Add(strName);
									aliasList.Add(strRef);
									aliasList.Add(nIndexScope.ToString());
								}
								else
								{
									failedAliasTagList.Add(strName);
									failedAliasTagList.Add(strRef);
									failedAliasTagList.Add(nIndexScope.ToString());
								}
							}
							else
							{
								nIndex += 3;
								strRef = strNext.Substring(nIndex, strNext.IndexOf(" ", nIndex) - nIndex);
								if (bValidName)
								{
									// Program tags use their scope index, while controller tags
									// are imported with 0.
									if (ImportTag(strName, strRef, (ushort)nIndexScope, 
										failedTagList, tagReplacedList, dataTypeReplaced, range, true, bForceUpdate, false))
									{
										nModuleCount ++;
									}
								}
								else
								{
									failedTagList.Add(strName);
									failedTagList.Add(DriverStorage.RemoveArrayData(strRef));
									failedTagList.Add(nIndexScope.ToString());			
								}

							}
							ReadUntillLineEndsWith(sr, strNext, ';');
						}
					}

					if (bCreateStringStruct && stringRecord.Count > 0)
					{
						// String structures are created only on request, and each record adds to
						// the entry count passed to AnalyzeImportResult.
						CreateStringStruct(stringRecord);
						nEntryNum += stringRecord.Count;
					}

					if (aliasList.Count > 0)
					{
						// Aliases are resolved only now, when every tag in the file has been
						// imported; unresolved ones join the invalid-name aliases already in
						// failedAliasTagList.
						nAliasCount += ImportAliasList(aliasList, failedAliasTagList, failedTagList, tagReplacedList, true, bForceUpdate, range);
					}
					if (tagRecord.Count != 0 && tagNames != null)
					{
						// Related tags are collected only when data-type import produced tag
						// records and tag names were read at the start.
						m_DriverStorage.CollectRelatedTag(tagReplacedList, tagRecord, tagNames);
					}
					AnalyzeImportResult(dataTypesNeedRetry, failedTagList, failedAliasTagList, failedModuleTagList, tagRecord, 
						tagReplacedList, tempDataList, nEntryNum, nModuleCount, nAliasCount, nModuleTotal, strFile, false, strScopeName);
				}
				catch (System.Exception err)
				{
					// Any exception shows the L5K error message with the exception text and
					// returns false; the using block closes the reader on every path.
					System.Windows.Forms.MessageBox.Show(m_RM.GetString("IOI_MSG_L5K_FILE_ERROR") + err.Message, m_RM.GetString("IOI_TITLE_L5K_IMPORT_ERROR"), 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}
			return true;
		}
		#endregion
	}
}
