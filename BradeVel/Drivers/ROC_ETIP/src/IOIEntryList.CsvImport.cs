/*
 * Imports tags, aliases and data types from a CSV file into the driver storage and reports what
 * happened. ImportCSV parses the file into a DataTable and reads its version remarks to tell an
 * RSLogix 5000 export from a registry file. For an export it finds the header columns, imports TAG
 * rows and collects ALIAS rows. For a registry file it groups ENTRY rows into data type lists for
 * ImportDataType, then imports TAG and ALIAS rows. Failures and replacements gather in ArrayLists
 * with fixed record widths, which AnalyzeImportResult turns into a summary and LogFailedData
 * writes to a file the user picks.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.Interface;
using BradeVel.BaseClasses;
using System.Text;
using BradeVel.Drivers.ROC_ETIP;
using System.Resources;
using System.Globalization;
using System.Drawing.Drawing2D;

using Microsoft.Win32;
using System.Drawing.Printing;

namespace BradeVel.Drivers.ROC_ETIP
{
	public partial class IOIEntryList : System.Windows.Forms.Form
	{
		#region AnalyzeImportResult

		/// <summary>
		/// Builds a summary of up to three sections (successes, failures, changes) from the counts
		/// and list sizes, then shows it. Failed tags and aliases take three entries each, and
		/// failed modules and replaced tags take two, so those counts are divided: a tagFailedList
		/// of 6 entries reports 2 tags. Failed data types add dataTypeFailedList and invalidDTList,
		/// one entry per type.
		/// </summary>
		private void AnalyzeImportResult(ArrayList dataTypeFailedList, ArrayList tagFailedList, ArrayList aliasFailedList, ArrayList moduleFailedList,
			ArrayList dataTypeReplacedList, ArrayList tagReplacedList, ArrayList invalidDTList, int dataTypeAddCount, int tagCount, int aliasCount, int moduleCount, string strFile, bool bFromCSV,
			string lastScopeImported)
		{
			String msg = "";
            bool bAskLog = false;


            // A non-null value makes LogFailedData write an extra line, so the log is offered even
            // when nothing failed. If msg stays empty, the method returns before that offer
            // anyway.
            if (lastScopeImported != null)
            {
                bAskLog = true;
            }

			if (dataTypeAddCount> 0 || tagCount> 0 || aliasCount> 0 || moduleCount> 0)
			{
				msg += m_RM.GetString("TAG_DATA_IMPORT_SUCCSES");

				if(dataTypeAddCount> 0)
					msg += "\r\n\t" + dataTypeAddCount + m_RM.GetString("TAG_DATA_STRUCTURE");

				if(tagCount> 0)
					msg += "\r\n\t" + tagCount + m_RM.GetString("TAG_DATA_TAGS");

				if(aliasCount> 0)
					msg += "\r\n\t" + aliasCount + m_RM.GetString("TAG_DATA_ALIASES");

				if(moduleCount> 0)
					msg += "\r\n\t" + moduleCount + m_RM.GetString("TAG_DATA_MODULES");

				msg += "\r\n\r\n";
			}

			if (dataTypeFailedList.Count > 0 || tagFailedList.Count> 0 || aliasFailedList.Count> 0 || invalidDTList.Count> 0 || moduleFailedList.Count> 0)
			{
				msg += m_RM.GetString("TAG_DATA_IMPORT_FAILURE");
                bAskLog = true;

				if (dataTypeFailedList.Count> 0 || invalidDTList.Count> 0)
				{
					int dt = dataTypeFailedList.Count+invalidDTList.Count;
					msg += "\r\n\t" + dt + m_RM.GetString("TAG_DATA_STRUCTURE");
				}
				if (tagFailedList.Count> 0)
					msg += "\r\n\t" + tagFailedList.Count/3 + m_RM.GetString("TAG_DATA_TAGS");

				if (aliasFailedList.Count > 0)
					msg += "\r\n\t" + aliasFailedList.Count/3 + m_RM.GetString("TAG_DATA_ALIASES");

				if (moduleFailedList.Count> 0)
					msg += "\r\n\t" + moduleFailedList.Count/2 + m_RM.GetString("TAG_DATA_MODULES");

				msg += "\r\n\r\n";
			}

			if (tagReplacedList.Count> 0 || dataTypeReplacedList.Count>0 )
			{
				msg += m_RM.GetString("TAG_DATA_IMPORT_CHANGED");
                bAskLog = true;

				if(dataTypeReplacedList.Count > 0)
					msg += "\r\n\t" + dataTypeReplacedList.Count + m_RM.GetString("TAG_DATA_STRUCTURE");

				if(tagReplacedList.Count> 0)
					msg += "\r\n\t" + tagReplacedList.Count /2 + m_RM.GetString("TAG_DATA_TAG_ALIASS");

				msg += "\r\n\r\n";
			}

			// No successes, failures or changes means only the no-import warning is shown,
			// whatever bAskLog holds. ImportCSV gets here when an RSLogix header lacks a column,
			// since it then passes empty lists and zero counts.
			if(msg == "")
			{
				MessageBox.Show(m_RM.GetString("TAG_DATA_NO_IMPORT"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Added whenever no tags or aliases came in, even if data types were imported.
			if(tagCount == 0 && aliasCount == 0)
			{
				msg += m_RM.GetString("TAG_DATA_NO_TAG_IMPORT");
				msg += "\r\n\r\n";
			}

			// Failures, changes or a non-null lastScopeImported turn the information box into a
			// Yes/No question. Yes passes the same text on, so the log repeats the summary.
			if (bAskLog==true)
			{
				if (MessageBox.Show(msg + m_RM.GetString("TAG_DATA_ASK_LOG"), m_RM.GetString("TAG_DATA_IMPORT_TITLE"),
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					LogFailedData(msg, dataTypeFailedList, tagFailedList, aliasFailedList, moduleFailedList,
						dataTypeReplacedList, tagReplacedList, invalidDTList, strFile, bFromCSV, lastScopeImported);
				}
			}
			else
			{
				MessageBox.Show(msg, m_RM.GetString("TAG_DATA_IMPORT_TITLE"),MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		#endregion AnalyzeImportResult
		#region string LOG file format

		/// <summary>
		/// Writes a plain-text log to a file the user picks. It holds the source name, storage size
		/// and tag count, then the summary text, then one section per non-empty list, read with the
		/// same record widths AnalyzeImportResult divides by. Cancelling the dialog writes nothing.
		/// </summary>
		private void LogFailedData(String strMsg, ArrayList dataTypeFailedList, ArrayList tagFailedList, ArrayList aliasFailedList, ArrayList moduleFailedList,
			ArrayList dataTypeReplacedList, ArrayList tagReplacedList, ArrayList invalidDTList, String strFile, bool bFromCSV, string lastScopeImported)
		{
			bool bIsMDTFormat = false;
			// Proposes the source name without its extension, cut at the last dot:
			// "C:\data\tags.csv" opens the dialog with "C:\data\tags". strFile needs a dot, since
			// LastIndexOf returns -1 otherwise and Substring throws.
			saveFileDialog.FileName = strFile.Substring(0, strFile.LastIndexOf('.'));
			
			if(saveFileDialog.ShowDialog() != DialogResult.OK)
				return;
			StreamWriter ofs = new StreamWriter(saveFileDialog.FileName);

			ofs.WriteLine(m_RM.GetString("LOG_MSG_FILENAME"));
			ofs.WriteLine(String.Format("\t{0}", strFile)); 
			ofs.WriteLine(""); 

			ofs.WriteLine(m_RM.GetString("LOG_MSG_STORAGE")); 

			uint byteLength = m_DriverStorage.CalculateByteLength();

			// Above 1024 the size is written in the SIZE1 format after integer division, so 3000
			// becomes 2. A size of 1024 or less stays in raw units with SIZE2.
			if(byteLength > 1024)
			{
				byteLength /= 1024;
				ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_SIZE1"), byteLength));
			}
			else
				ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_SIZE2"), byteLength));

			ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_TAGCOUNT"), m_DriverStorage.GetTagCount()));
			ofs.WriteLine(""); 
			ofs.WriteLine(strMsg);

			if(dataTypeFailedList.Count> 0 || invalidDTList.Count> 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_FAILEDDATATYPE")); 

				for(int i = 0; i < dataTypeFailedList.Count; i ++)
				{
					// Each failed data type is an ArrayList headed by its name. A "!!!" second
					// item marks the custom-string form, whose third item is written after the
					// FAILEDSTRING text; otherwise items 1 and 2, 3 and 4, and so on are written
					// as pairs.
					ArrayList di = (ArrayList)dataTypeFailedList[i];
					ofs.WriteLine("\t" + di[0].ToString());

					if (di[1].ToString() == "!!!")
						ofs.WriteLine("\t\t"+ m_RM.GetString("LOG_MSG_FAILEDSTRING")+di[2].ToString() ); 

					else
					{
						for(int j = 1; j < di.Count; j += 2)
							ofs.WriteLine(String.Format("\t\t{0} - {1}", di[j], di[j + 1]));
					}
					ofs.WriteLine("");
                    
				}

				for(int i = 0; i < invalidDTList.Count ; i ++)
					ofs.WriteLine("\t" + (String)invalidDTList[i]); //invalid DT string
			}

			// No ushort scope equals -1, so the first record of each list always writes a scope
			// header. Later headers appear whenever neighbouring records differ in scope, so one
			// scope split by another gets its header repeated.
			int lastScope = -1;

			if (tagFailedList.Count > 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_FAILEDTAG"));

				for(int i = 0; i < tagFailedList.Count; i += 3)
				{
					// Records are triples: items 0 and 1 are joined by a dash, and item 2 holds
					// the scope index as text, which ushort.Parse must be able to read.
					ushort scope = ushort.Parse(tagFailedList[i + 2].ToString());

					if(lastScope != scope)
					{
						lastScope = scope;
						ofs.WriteLine("");
						ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_FAILEDSCOPE"), m_DriverStorage.GetScopeNameWithPrefix(scope))); 
					}

					// In a CSV import, the first ':' found in a failed tag's second item sets the
					// flag that adds the LOG_MSG_WARN_MDT line at the end.
					if (bFromCSV && !bIsMDTFormat && (tagFailedList[i + 1] as string).IndexOf(":") != -1)
						bIsMDTFormat = true;

					ofs.WriteLine(String.Format("\t\t{0} - {1}", tagFailedList[i], tagFailedList[i + 1]));
				}

				ofs.WriteLine("");
			}

			// Reset so the alias section opens with its own scope header.
			lastScope = -1;

			if (aliasFailedList.Count > 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_FAILEDALIAS")); 

				for(int i = 0; i < aliasFailedList.Count; i += 3)
				{
					ushort scope = ushort.Parse(aliasFailedList[i + 2].ToString());

					if(lastScope != scope)
					{
						lastScope = scope;
						ofs.WriteLine("");
						ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_FAILEDSCOPE"), m_DriverStorage.GetScopeNameWithPrefix(scope))); 
					}

					ofs.WriteLine("\t\t"+ String.Format(m_RM.GetString("LOG_MSG_FAILEDALIAS_DETAIL"), aliasFailedList[i], aliasFailedList[i+1])); 
				}

				ofs.WriteLine("");
			}

			if (moduleFailedList.Count > 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_FAILEDMODULE")); 

				// Module failures are pairs and carry no scope.
				for(int i = 0; i < moduleFailedList.Count; i += 2)
				{
					ofs.WriteLine(String.Format("\t{0} - {1}", moduleFailedList[i], moduleFailedList[i + 1]));
				}

				ofs.WriteLine("");
			}

			if (dataTypeReplacedList.Count > 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_CHANGEDDATATYPE"));

				for(int i = 0; i < dataTypeReplacedList.Count; i ++)
					ofs.WriteLine(String.Format("\t{0}", dataTypeReplacedList[i]));

				ofs.WriteLine("");
			}

			// Replaced tags are pairs with the scope index as item 1, hence the step of 2.
			lastScope = -1;

			if (tagReplacedList.Count > 0)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_CHANGEDTAG"));

				for(int i = 0; i < tagReplacedList.Count; i += 2)
				{
					ushort scope = ushort.Parse(tagReplacedList[i + 1].ToString());

					if(lastScope != scope)
					{
						lastScope = scope;
						ofs.WriteLine("");
						ofs.WriteLine("\t" + String.Format(m_RM.GetString("LOG_MSG_FAILEDSCOPE"), m_DriverStorage.GetScopeNameWithPrefix(scope))); 
					}

					ofs.WriteLine(String.Format("\t\t{0}", tagReplacedList[i]));
				}

				ofs.WriteLine("");
			}
			
			if(bIsMDTFormat)
			{
				ofs.WriteLine(m_RM.GetString("LOG_MSG_WARN_MDT"));
			}

			// Any value left by GetProgramScopeIndex is written together with
			// Define.MaxProgramNumber into the TOO_MANY_SCOPES_LOG line.
			if (lastScopeImported != null)
			{
				ofs.WriteLine(String.Format(m_RM.GetString("TOO_MANY_SCOPES_LOG"), Define.MaxProgramNumber, lastScopeImported));
			}

			ofs.Close();
		}

		#endregion string LOG file format
		#region import _struct

		/// <summary>
		/// Each item has the form name!!!size, so "S40!!!40" gives "S40", passed with "_Struct" to
		/// GetDTNameWithSuffix, and the size 40. An item without "!!!" makes Substring throw, as
		/// does ushort.Parse on a size that is not a number from 0 to 65535. Sizes above
		/// Define.MaxCharacter are skipped without notice.
		/// </summary>
		private void CreateStringStruct(ArrayList customStringList)
		{
			for(int i = 0 ; i < customStringList.Count ; i ++)
			{
				string item = (string)customStringList[i];
				int split = item.IndexOf("!!!");
				string strName = item.Substring(0, split);
                strName = m_DriverStorage.GetDTNameWithSuffix(strName, "_Struct");

				string strStringSize = item.Substring(split +3);
				ushort nStringSize = ushort.Parse(strStringSize);

				// if custom string is not greater than 400, create struct 
				if(nStringSize <=Define.MaxCharacter)
					m_DriverStorage.AddCustomStringStruct(strName, true, nStringSize);
			}
		}
		#endregion import _struct
		#region datatype
		
		/// <summary>
		/// Handles one data type list (a name followed by pairs of items): it adds the type, defers
		/// it for renaming, records it as failed, or leaves it alone. Deferred lists go to
		/// needRenameList, which ImportCSV renames and retries once all ENTRY rows are read.
		/// dataTypeImportCount rises for every AddDataType result other than ERR_SUB_DT.
		/// </summary>
		private void ImportDataType(ArrayList dataTypeList, ArrayList dataTypeReplacedList, ArrayList failedStructList, 
			ArrayList oldDTNames, ArrayList needRenameList, Hashtable renamedDTList, IMPORT_DATA_RANGE range, bool bFromRSLogix, bool bForceUpdate, ref int dataTypeImportCount)
		{
			if(bFromRSLogix && CheckInternalDTName((string)dataTypeList[0]))
			{
				needRenameList.Add(dataTypeList);
				return;
			}

			// A predefined name that TryAddAsPredefined accepts is mapped to its upper-case form
			// in renamedDTList; otherwise it waits for a new name. Hashtable.Add throws
			// ArgumentException if the same name is mapped twice.
			if(DriverStorage.IsAnyPredefined((string)dataTypeList[0]))
			{
				if(m_DriverStorage.TryAddAsPredefined(dataTypeList))
				{
					renamedDTList.Add((string)dataTypeList[0] , ((string)dataTypeList[0]).ToString().ToUpper());
					return;
				}
				needRenameList.Add(dataTypeList);
				return;
			}

			// if struct TYPE alias registry entry, need to check if size <= 400
			ushort structSize = 0;
			// The custom-string form built by ImportCSV is [name, "!!!", size]. The size parsed
			// here is also compared with CustomStringSize further down.
			if((string)dataTypeList[1] == "!!!")	// struct TYPE alias
			{	
				structSize = ushort.Parse((string)dataTypeList[2]);
				if(structSize > 400)	// struct dt size needs to be <=400
				{
					failedStructList.Add(dataTypeList); // record failed struct
					return;
				}
			}

			DataTypeEntry dataType = m_DriverStorage.GetDataType((string)dataTypeList[0]);  // check the same dt name exist in dt list
			bool bAddData = true;
			// An existing type that is in use is left as is, neither counted nor reported, unless
			// bForceUpdate is set.
			if(dataType != null)
			{
				if(!bForceUpdate && dataType.IsInUse)
					return;

				if(range == IMPORT_DATA_RANGE.NEW)  // if the same dt name existed and just want to add new, don't add
					bAddData = false;
				else
				{
					// Counts the pairs after the name: [name, a, T1, b, T2[4]] gives 2, and a
					// custom-string list [name, "!!!", size] gives 1.
					int dataCount = (dataTypeList.Count - 1) / 2;  // get dt item count
					bool bDifferent = false;
					if(dataCount != dataType.SubItems.Count ||structSize != dataType.CustomStringSize)
						bDifferent = true;
						
					if(!bDifferent && dataType.CustomStringSize == 0)// no need to check if already it is custom string
					{
						// Each stored member is rebuilt as its type name plus "[dim]" when
						// ArrayDim is non-zero, such as "INT[10]". It is compared with list item
						// 2, 4 and so on, and the first mismatch ends the check.
						for(int i = 0 ; i < dataCount ; i ++)
						{	// namely compare the dt content, and add dt to replace list
							SubEntry subEntry = (SubEntry)dataType.SubItems[i];
							DataTypeEntry subDT = m_DriverStorage.GetDataType((int)subEntry.DataType);
							
							string strTempSubItemName;
							if (subEntry.ArrayDim != 0)
								strTempSubItemName = String.Format("{0}[{1}]", subDT.Name, subEntry.ArrayDim);
							else
								strTempSubItemName = subDT.Name;

							if (strTempSubItemName != (string)dataTypeList[(i + 1) * 2])
							{
								bDifferent = true;
								break;						
							}
						}

					}
													
					// bDifferent only decides whether the type and its related types go to the
					// replaced list. When range is not NEW, the list still reaches AddDataType
					// below even if nothing differs.
					if(bDifferent)
						m_DriverStorage.CollectRelatedDT(dataTypeReplacedList, dataType.Name, oldDTNames);
				}
			}		
			else
			{	
				if(range == IMPORT_DATA_RANGE.EXISTING)  // need to replace dt, but there is no dt
					bAddData = false;
			}

			// ERR_SUB_DT sends the list to failedStructList for ImportCSV's retry step. Any other
			// result counts as an import, and a true bDTInUse sets m_bInUseTagChanged.
			if(bAddData)
			{	// add dt entry
				bool bDTInUse;
				DATATYPE_ERR err = m_DriverStorage.AddDataType(dataTypeList, out bDTInUse);

				if (err == DATATYPE_ERR.ERR_SUB_DT)
				{
					failedStructList.Add(dataTypeList);
					return;
				}    
                if (bDTInUse)
					m_bInUseTagChanged = true;

				dataTypeImportCount ++;
			}
		}
		#endregion datatype
		/// <summary>
		/// Reads a CSV into the table "Tags" as a text driver gives it (the first line names the
		/// columns, empty fields are null) and imports either an RSLogix export or a registry file.
		/// Returns false only when the file is rejected or an exception is caught.
		/// </summary>
		private bool ImportCSV(string strFile, string strFilePath, BradeVel.BaseClasses.EditDriver.Interface.IMPORT_DATA_RANGE range, string strFileOrg, bool bImportControllerOnly, bool bForceUpdate)
		{	
			// fileSet lives only for this call; its one table, "Tags", holds every line after the
			// first as a row.
			DataSet fileSet = new DataSet();

			try
			{
				// The Windows text ODBC driver isn't here: the framework's CSV parser fills the table.
				DataTable fileTable = fileSet.Tables.Add("Tags");
				using (TextFieldParser parser = new TextFieldParser(Path.Combine(strFilePath, strFile)))
				{
					parser.SetDelimiters(",");
					// The first line only sets the starting column count and never becomes a row,
					// so remarks and headers must come after it. A longer row widens the table,
					// and a shorter one gets DBNull in its missing columns.
					foreach (string columnName in parser.ReadFields())
						fileTable.Columns.Add();
					while (!parser.EndOfData)
					{
						string[] fields = parser.ReadFields();
						while (fileTable.Columns.Count < fields.Length)
							fileTable.Columns.Add();
						// Empty fields become DBNull so the scope checks can spot a missing
						// program scope. Where a value is read as text, DBNull.ToString() gives an
						// empty string.
						fileTable.Rows.Add(Array.ConvertAll(fields, field => field.Length == 0 ? (object)DBNull.Value : field));
					}
				}

				//find version infomation
				string strPrefix = "Version = RSLogix 5000 v";
				string strPLCVersion = "PLCVersion = v";
				string strETIPVersion = "Version = ROC_ETIP Format v";
				ushort uVersion = 0;
				bool bVersionFinded = false;
				string lastScopeImported = null;

				CultureInfo enUs = new CultureInfo("en-US", false);
				// Scans every "remark" row. The RSLogix prefix ends the scan and picks the RSLogix
				// branch: "Version = RSLogix 5000 v16.03" yields 16. A PLCVersion remark sets
				// uVersion without picking that branch, and the scan goes on, so a later remark
				// can override it. The en-US format keeps '.' as the decimal point on any system
				// locale, and the ushort cast drops the fraction.
				for(int i = 0; i < fileSet.Tables["Tags"].Rows.Count; i ++)
				{
					if(fileSet.Tables["Tags"].Rows[i].ItemArray[0].ToString() == "remark")
					{
						string strVersion = fileSet.Tables["Tags"].Rows[i].ItemArray[1].ToString();
						int nSplit = strVersion.IndexOf(strPrefix);
						if(nSplit != -1)
						{
							// Substring removes as many characters as the prefix has from the
							// start of the text, so the prefix must open the remark.
							strVersion = strVersion.Substring(strPrefix.Length);
							float ver = float.Parse(strVersion, enUs.NumberFormat);
							uVersion = (ushort)ver;
							bVersionFinded = true;
							break;
						}
						nSplit = strVersion.IndexOf(strPLCVersion);
						if(nSplit != -1)
						{
							strVersion = strVersion.Substring(strPLCVersion.Length);
							float ver = float.Parse(strVersion, enUs.NumberFormat);
							uVersion = (ushort)ver;
							bVersionFinded = false;
						}
						// This test runs on strVersion as the PLCVersion test may have shortened
						// it. A format version of 3 or more rejects the whole file, and this test
						// never sets uVersion.
						nSplit = strVersion.IndexOf(strETIPVersion);
						if(nSplit != -1 )
						{
							strVersion = strVersion.Substring(strETIPVersion.Length);
							float ver = float.Parse(strVersion, enUs.NumberFormat);
							if(ver >= 3)
							{
								MessageBox.Show(
									m_RM.GetString("IOI_MSG_IMPORT_MAX")
									,m_RM.GetString("IOI_TITLE_CSV_IMPORT_ERROR"),MessageBoxButtons.OK,MessageBoxIcon.Error);
								return false;					
							}
						}
					}
				}
                

				// the head line 'remark' not found that the import is not registry file
				if(uVersion == 0)
				{
					// Reached when neither the RSLogix nor the PLCVersion remark gave a version of
					// 1 or more; a value such as v0.5 truncates to 0 and lands here too.
					MessageBox.Show(
						m_RM.GetString("IOI_MSG_CSV_FORMAT_ERROR")
						, m_RM.GetString("IOI_TITLE_CSV_IMPORT_ERROR"), 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// version validation
				if(!VersionValidation(uVersion))
					return false;
				//*************************************************************************************
				ArrayList aliasList = new ArrayList();
				ArrayList csvReplacedTagList = new ArrayList();
				ArrayList csvFailedTagList = new ArrayList();
				ArrayList csvFailedAliasList = new ArrayList();
				ArrayList csvFailedModuleList = new ArrayList();
				ArrayList dtFailedReplacedList = new ArrayList();
				ArrayList dtFailedList = new ArrayList();
				ArrayList lstCSVStructDependedTagsList = new ArrayList();

				ArrayList tagNames;
				// Tag names from before the import, used at the end with the replaced data types.
				m_DriverStorage.GetTagNames(out tagNames);

				int tagCount = 0;
				int aliasCount = 0;
				int dataTypeCount = 0;

				// RSLogix branch: columns are found by their header text, not by position.
				if(bVersionFinded) //version found and say csv import from rslogix5000
				{	
					// find all line record 
					int nType = -1;
					int nDTIndex = -1;
					int nSpecifierIndex = -1;
					int nScopeIndex = -1;
					int nNameIndex = -1;

					bool bTypeFound = false;
					bool bNameFound = false;
					bool bDTFound = false;
					bool bScopeFound = false;
					bool bSpecifierFound = false;

					int maxIndex = 0;

					// Only the first row whose column 0 is "TYPE" is read. maxIndex keeps the
					// rightmost of the four header columns so later rows can be checked against
					// it.
					for(int row = 0; row < fileSet.Tables["Tags"].Rows.Count; row ++)
					{
						if(fileSet.Tables["Tags"].Rows[row].ItemArray[0].ToString() == "TYPE")
						{
							bTypeFound = true;

							for(int col = 0; col < fileSet.Tables["Tags"].Rows[row].ItemArray.Length; col ++)
							{
								string strDetail = fileSet.Tables["Tags"].Rows[row].ItemArray[col].ToString();
								if(strDetail == "NAME")
								{
									bNameFound = true;
									nNameIndex = col;
									
									if(maxIndex < nNameIndex)
										maxIndex = nNameIndex;
								}
								else if(strDetail == "DATATYPE")
								{
									bDTFound = true;
									nDTIndex = col;
									
									if(maxIndex < nDTIndex)
										maxIndex = nDTIndex;
								}
								else if(strDetail == "SCOPE")
								{
									bScopeFound = true;
									nScopeIndex = col;
									
									if(maxIndex < nScopeIndex)
										maxIndex = nScopeIndex;
								}
								else if(strDetail == "SPECIFIER")
								{
									bSpecifierFound = true;
									nSpecifierIndex = col;
									
									if(maxIndex < nSpecifierIndex)
										maxIndex = nSpecifierIndex;
								}
							}
							break;
						}
					}

					// With any header column missing, nothing is imported; the summary call with
					// empty lists shows the no-import warning, and true is returned.
					if(!bTypeFound || !bNameFound || !bDTFound || !bScopeFound || !bSpecifierFound)
					{
						AnalyzeImportResult(dtFailedList, csvFailedTagList, csvFailedAliasList, csvFailedModuleList, dtFailedReplacedList,
							csvReplacedTagList, lstCSVStructDependedTagsList, 0, tagCount, aliasCount, 0, strFileOrg, true, lastScopeImported);
						return true;
					}
					// import tag first to create programscope = cfimport
					for(int row = 0; row < fileSet.Tables["Tags"].Rows.Count; row ++)
					{
						// ItemArray has one value per table column, so this compares the table
						// width with maxIndex.
						if (fileSet.Tables["Tags"].Rows[row].ItemArray.Length > maxIndex && fileSet.Tables["Tags"].Rows[row].ItemArray[0].ToString() == "TAG")
						{	
							ushort scopeIndex = 0;
							object objScope = fileSet.Tables["Tags"].Rows[row].ItemArray[nScopeIndex];
							bool succeed = true;

							// An empty scope field means controller scope, index 0. Program-scoped
							// rows are skipped when bImportControllerOnly is set or when their
							// scope contains ':'. A scope index of 0 from GetProgramScopeIndex
							// marks the row failed, so it is neither imported nor counted.
							if(objScope is System.DBNull)// controller scope be NULL
								scopeIndex = 0;
							else
							{
								if (bImportControllerOnly )
									continue;
								else
								{
									string strProgScopeName = objScope.ToString();							

									if(strProgScopeName.IndexOf(":") != -1)	// skip RSLogix Format
										continue;

									scopeIndex = m_DriverStorage.GetProgramScopeIndex(strProgScopeName, ref lastScopeImported);
									if(scopeIndex == 0)
										succeed = false;
								}
							}

							// ImportTag records its own failures and replacements in the lists
							// passed to it. The rename table is null here, as only the registry
							// branch builds one.
							if(succeed && ImportTag(fileSet.Tables["Tags"].Rows[row].ItemArray[nNameIndex].ToString(),
								fileSet.Tables["Tags"].Rows[row].ItemArray[nDTIndex].ToString(), scopeIndex, 
								csvFailedTagList, csvReplacedTagList, null, range, true, bForceUpdate, false) )
								tagCount ++;
						}
					}

					// Aliases are only collected here, as triples of the NAME value, the SPECIFIER
					// value and the scope index, and ImportAliasList imports them after the loop.
					for(int row = 0; row < fileSet.Tables["Tags"].Rows.Count; row ++)	// import aliases
					{
						if (fileSet.Tables["Tags"].Rows[row].ItemArray.Length > maxIndex && fileSet.Tables["Tags"].Rows[row].ItemArray[0].ToString() == "ALIAS")
						{
							ushort scopeIndex = 0;
							object objScope = fileSet.Tables["Tags"].Rows[row].ItemArray[nScopeIndex];
							bool succeed = true;

							if(objScope is System.DBNull)// controller scope be NULL
								scopeIndex = 0;
							else
							{
								if (bImportControllerOnly )
									continue;
								else
								{
									string strProgScopeName = objScope.ToString();

									if(strProgScopeName.IndexOf(":") != -1)	// skip RSLogix Format
										continue;

									scopeIndex = m_DriverStorage.GetProgramScopeIndex(objScope.ToString(), ref lastScopeImported);
									if(scopeIndex == 0)
										succeed = false;
								}
							}

							if(succeed)
							{
								aliasList.Add(fileSet.Tables["Tags"].Rows[row].ItemArray[nNameIndex].ToString());
								aliasList.Add(fileSet.Tables["Tags"].Rows[row].ItemArray[nSpecifierIndex].ToString());
								aliasList.Add(scopeIndex.ToString());
							}
						}
					}
				}
				else	//version not found and say csv import from ETIP registry
				{
					// In a registry file all ENTRY rows precede tags; the first TAG or ALIAS row, or
					// the end of the file, flushes the pending data type and runs the rename and retry steps once.
					bool blnAfterStruct = true;
					// Maps old data type names to the names they were imported under. Entries come
					// from ImportDataType's predefined matches and from the rename step, and
					// ImportTag receives the table too.
					Hashtable renamedDTList = new Hashtable();
					ArrayList needRenameList = new ArrayList();

					ArrayList dataTypeList = null;						
					ArrayList dataTypeNames;
					// Names present before the import, passed to ImportDataType as oldDTNames for
					// CollectRelatedDT.
					m_DriverStorage.GetDataTypeNames(out dataTypeNames);
					
					// Runs one step past the last row with an empty record type, which only
					// triggers the pending flush and then breaks.
					for(int row = 0; row <= fileSet.Tables["Tags"].Rows.Count; row ++)
					{
						string recordType = row < fileSet.Tables["Tags"].Rows.Count ? fileSet.Tables["Tags"].Rows[row].ItemArray[0].ToString() : "";
						// ENTRY rows give the type name in column 1 and two items in columns 2 and
						// 3. Consecutive rows with the same name extend one list by a pair, while
						// a new name or a "!CustomString" row first hands the pending list to
						// ImportDataType. Rows (A,x,INT), (A,y,DINT), (B,...) give [A, x, INT, y,
						// DINT] before B starts.
						if (recordType == "ENTRY")
						{
							string recordTypeName = fileSet.Tables["Tags"].Rows[row].ItemArray[1].ToString();
							string recordInfo1 = fileSet.Tables["Tags"].Rows[row].ItemArray[2].ToString();
							string recordInfo2 = fileSet.Tables["Tags"].Rows[row].ItemArray[3].ToString();

							if(recordInfo1 == "!CustomString")
							{
								if(dataTypeList != null)
									ImportDataType(dataTypeList, dtFailedReplacedList, dtFailedList, dataTypeNames, needRenameList, renamedDTList, range, false, bForceUpdate, ref dataTypeCount);

								dataTypeList = new ArrayList();
								dataTypeList.Add(recordTypeName);
								dataTypeList.Add("!!!");
								dataTypeList.Add(recordInfo2);
							}
							else
							{
								if(dataTypeList != null)
								{
									if(dataTypeList[0] as string != recordTypeName)
									{
										ImportDataType(dataTypeList, dtFailedReplacedList, dtFailedList, dataTypeNames, needRenameList, renamedDTList, range, false, bForceUpdate, ref dataTypeCount);
										dataTypeList = new ArrayList();
										dataTypeList.Add(recordTypeName);
										dataTypeList.Add(recordInfo1);
										dataTypeList.Add(recordInfo2);
									}
									else
									{
										dataTypeList.Add(recordInfo1);
										dataTypeList.Add(recordInfo2);
									}
								}
								else
								{
									dataTypeList = new ArrayList();
									dataTypeList.Add(recordTypeName);
									dataTypeList.Add(recordInfo1);
									dataTypeList.Add(recordInfo2);
								}
							}
						}	// import entry
						else	// tags
						{
							// The last ImportTag argument is false for TAG rows and true for ALIAS
							// rows. Other record types are skipped until the extra final step.
							bool blnTag = true;
							if (recordType == "TAG")
							{
								blnTag = false;
							}
							else if (recordType == "ALIAS")
							{
								blnTag = true;
							}
							else if (row < fileSet.Tables["Tags"].Rows.Count)
								continue;

							if(blnAfterStruct) // first coming after struct
							{
								if(dataTypeList != null)
								{
									ImportDataType(dataTypeList, dtFailedReplacedList, dtFailedList, dataTypeNames, needRenameList, renamedDTList, range, false, bForceUpdate, ref dataTypeCount);
									dataTypeList = null;
								}

								if(needRenameList.Count != 0)	
								{
									// step1: rename the data structs that need a new name and add them to the failed list
									for(int i = 0 ; i < needRenameList.Count ; i ++)
									{
										ArrayList subList = needRenameList[i] as ArrayList;
										string strName = (string)subList[0];
										// Each deferred list takes the name from GetAlteredDTName
										// in place. The mapping is recorded, and the list joins
										// dtFailedList so step 3 retries it under the new name.
										string strAlteredName = m_DriverStorage.GetAlteredDTName(strName);
										subList[0] = strAlteredName;

										renamedDTList.Add(strName , strAlteredName);
										dtFailedList.Add(subList);
									}
								}	
								if(renamedDTList.Count != 0)
								{
									// step2: for all failed records, replace renamed data struct names in their items
									for(int i = 0 ; i < dtFailedList.Count ; i ++)
									{
										ArrayList subItem = dtFailedList[i] as ArrayList;
										// Only items 1, 3 and so on are checked. The array suffix
										// is stripped for the lookup, and Replace swaps just the
										// base name, so an item "A[4]" keeps its "[4]" when A is
										// renamed.
										for(int j = 1 ; j < subItem.Count ; j += 2)
										{
											string alias = (string)subItem[j];
											alias = DriverStorage.RemoveArrayData(alias);
		
											if(renamedDTList.ContainsKey(alias))
											{
												alias = subItem[j].ToString().Replace(alias, (string)renamedDTList[alias]);
												subItem[j] = alias;
											}
										}	
									}
								}
								// step 3: reimport failedList data struct
								dtFailedList = RetryFailedDatatType(dtFailedList, false, ref dataTypeCount);
								blnAfterStruct = false;
							}
							if (row == fileSet.Tables["Tags"].Rows.Count)
								break;
						
							// import tags
							ushort scopeIndex = 0;
							object objScope = fileSet.Tables["Tags"].Rows[row].ItemArray[1];
							bool succeed = true;
							string strTag = fileSet.Tables["Tags"].Rows[row].ItemArray[2].ToString();
							if(objScope is System.DBNull)// controller scope maybe be NULL
								scopeIndex = 0;
							else
							{
								// Here column 2 is the tag text, and a program-scoped row whose
								// tag text contains ':' is skipped. Any program-scoped row is also
								// skipped when bImportControllerOnly is set. Column 3 fills the
								// place the DATATYPE column has in the RSLogix branch.
								if (bImportControllerOnly || strTag.IndexOf(':') != -1)
									continue;
								else
								{
									scopeIndex = m_DriverStorage.GetProgramScopeIndex(objScope.ToString(), ref lastScopeImported);
									if(scopeIndex == 0)
										succeed = false;
								}
							}

							if(succeed && ImportTag(fileSet.Tables["Tags"].Rows[row].ItemArray[2].ToString(), fileSet.Tables["Tags"].Rows[row].ItemArray[3].ToString(), scopeIndex, csvFailedTagList, csvReplacedTagList, renamedDTList, range, false, bForceUpdate, blnTag))
								tagCount ++;
						}
					}
				}

				if(aliasList.Count != 0)	// import aliases here because they depend on tags
					aliasCount += ImportAliasList(aliasList, csvFailedAliasList, csvFailedTagList, csvReplacedTagList, bVersionFinded, bForceUpdate, range);

				// CollectRelatedTag adds to csvReplacedTagList from the pre-import tag names and
				// the replaced data types, so its additions count in the summary's changed
				// section.
				if (dtFailedReplacedList.Count > 0 && tagNames != null)
					m_DriverStorage.CollectRelatedTag(csvReplacedTagList, dtFailedReplacedList, tagNames);


				// The module count is passed as 0. The true argument marks a CSV source, which
				// lets LogFailedData run its ':' check.
				AnalyzeImportResult(dtFailedList, csvFailedTagList, csvFailedAliasList, csvFailedModuleList, dtFailedReplacedList,
					csvReplacedTagList, lstCSVStructDependedTagsList, dataTypeCount, tagCount, aliasCount, 0, strFileOrg, true, lastScopeImported);
			}
			catch(Exception err)
			{
				// Any exception from parsing, version reading or importing ends up here, with its
				// message appended to the error text.
				MessageBox.Show(m_RM.GetString("IOI_MSG_CSV_FILE_ERROR") + err.Message,
					m_RM.GetString("IOI_TITLE_CSV_IMPORT_ERROR"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
	}
}
