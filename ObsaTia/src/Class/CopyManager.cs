/*
 * Serializes rows of the project's DataTables into tab-separated clipboard text and parses that
 * text back into new rows. A copied row is one line: the <Table> tag, each value in column order,
 * and </Table>, separated by tabs, optionally after a <!-- header line. Per-column edit kinds
 * taken from StringManager captions decide how FieldDecode writes a value and how FieldEncode
 * reads it back. CheckClipboard and CheckStringType name the data by the first line whose tags and
 * item count fit a table. The group pastes walk the lines in order, so child lines attach to the
 * latest parent line. Node, action, trigger, order and cache pastes run between
 * NPJTables.PackStart and PackEnd and may call Undo, and most new IDs are one past the counters in
 * T_UsedIDTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Drawing;
using ObsaTia.Data;
using NPJDb;
using NPJDb.UnManaged;

using ObsaTia.Class.CopyPaste;

namespace ObsaTia.Class
{
	/// <summary>
	/// クリップボードを管理するクラス
	/// </summary>
	public class CopyManager
	{
		/// <summary>
		/// Longest base name kept from a copied node name before it is passed to
		/// T_NodeProperty.GetDefaultName; longer names are cut to 26 characters.
		/// </summary>
		private const int NODENAME_MAX_LENGTH = 26;
		APSTLw.Lw lw = new APSTLw.Lw("CopyManager");
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CopyManager()
		{
		}
		/// <summary>
		/// Shorthand for the overload without a header line; values are written with plain
		/// ToString.
		/// </summary>
		public string MakeCopyString(DataRow row)
		{
			return this.MakeCopyString(row, false);
		}

		/// <summary>
		/// Builds one clipboard line from the row's values in column order with no edit-kind
		/// conversion. Example: a row of table T holding 1 and a gives &lt;T&gt;, tab, 1, tab, a,
		/// tab, &lt;/T&gt; and CRLF. With HasHeader the MakeColumnHeader line comes first. A null
		/// row or a row without a table yields an empty string.
		/// </summary>
		public string MakeCopyString(DataRow row, bool HasHeader)
		{
			string Data = "";
			if(row != null && row.Table != null)
			{
				if(HasHeader)
				{
					Data = MakeColumnHeader(row.Table);
				}
				// The opening tag has no tab before it; the readers prepend one so that items[0]
				// is empty, items[1] is the tag and column i sits at items[i+2].
				Data += "<" + row.Table.TableName + ">";				
				for(int i = 0; i < row.Table.Columns.Count; i++)
				{
					// DBNull prints as an empty string, which FieldEncode turns back into DBNull
					// for text columns; for numeric columns the conversion of an empty string
					// fails and also leaves DBNull.
					Data += "\t" + row[i];
				}				
				Data += "\t</" + row.Table.TableName + ">\r\n";
			}
			return Data;
		}
		/// <summary>
		/// Edit-kind overload with no user definitions; edit needs at least one entry per column of
		/// the row's table.
		/// </summary>
		public string MakeCopyString(DataRow row, string [] edit)
		{
			return MakeCopyString(row, edit, new string[0]);
		}
		/// <summary>
		/// Each value goes through FieldDecode with its column's edit kind, so IP, date, hex and
		/// nested columns are written in text form and password columns are written empty. The edit
		/// array is indexed by column, normally the result of GetEditStrings on the same table.
		/// </summary>
		public string MakeCopyString(DataRow row, string [] edit, string [] userdef)
		{
			string Data = "";
			if(row != null && row.Table != null)
			{
				Data += "<" + row.Table.TableName + ">";
				for(int i = 0; i < row.Table.Columns.Count; i++)
				{
					Data += "\t" + FieldDecode(row[i], edit[i], row.Table.Columns[i].ColumnName, userdef);
				}				
				Data += "\t</" + row.Table.TableName + ">\r\n";
			}
			return Data;
		}

		/// <summary>
		/// Symbol variant: the SymbolCount column is dropped, so the line has one value fewer than
		/// the table has columns, which is the count IsSymbolTableData and SymbolLinePaste expect.
		/// edit is indexed by the full column index i.
		/// </summary>
		public string MakeSymbolCopyString(DataRow row, string [] edit, string [] userdef)
		{
			string Data = "";
			if(row != null && row.Table != null)
			{
				Data += "<" + row.Table.TableName + ">";
				for(int i = 0; i < row.Table.Columns.Count; i++)
				{
					//デバイス数を除外
					if ( ( i != (int)SymbolColumn.SymbolCount ) )
					{						
						Data += "\t" + FieldDecode ( row[i], edit[i], row.Table.Columns[i].ColumnName, userdef );
					}	
				}	
				Data += "\t</" + row.Table.TableName + ">\r\n";
			}
			return Data;
		}

		/// <summary>
		/// Builds the optional header line: &lt;!--, a tab-separated caption per column, and
		/// --&gt;. No table check in CheckStringType accepts this line, so pasting skips it. Each
		/// caption is the StringManager text keyed TableName.index with (Field) replaced by the
		/// column name, or the bare column name when no text exists. Example: key T.2 holding
		/// Address(Field) for column IPAdr gives AddressIPAdr.
		/// </summary>
		public string MakeColumnHeader(DataTable table)
		{
			string Data="";
			string keyword;    
			if (table != null )
			{
				Data += "<!--";
				for (int i=0; i < table.Columns.Count; i++)
				{
					keyword = StringManager.GetString( table.TableName + "." + i.ToString () );
					if ( keyword == null ) 			Data += "\t" + table.Columns[i].ColumnName ;
					else			Data += "\t" + keyword.Replace ( "(Field)"  , table.Columns[i].ColumnName );
				}	
				Data += "\t-->\r\n" ;
			}
			return Data;
		}

		/// <summary>
		/// Header for the symbol line format; it skips the SymbolCount column exactly as
		/// MakeSymbolCopyString does, so the captions line up with the values.
		/// </summary>
		public string MakeSymbolColumnHeader(DataTable table)
		{
			string Data="";
			string keyword = "";    
			if (table != null )
			{
				Data += "<!--";
				for (int i=0; i < table.Columns.Count; i++)
				{	//デバイス数を除外
					if ( ( i != (int)SymbolColumn.SymbolCount ) )
					{						
						keyword = StringManager.GetString( table.TableName + "." + i.ToString () );
						if ( keyword == null )		Data += "\t" + table.Columns[i].ColumnName ;
						else						Data += "\t" + keyword.Replace ( "(Field)"  , table.Columns[i].ColumnName );
					}	
				}	
				Data += "\t-->\r\n" ;
			}
			return Data;
		}

		/// <summary>
		/// Edit kinds a column can carry. A column gets one when its StringManager caption ends in
		/// the kind's name in parentheses, such as (HEX). Count is the loop bound, not a kind, and
		/// is never matched.
		/// </summary>
		enum EditString
		{
			IP, PW, Date, Time, DateTime, HEX, Nest, UserDef, Count
		}
		/// <summary>
		/// Returns one edit-kind name per column. The entry is an empty string when the caption is
		/// missing or has no matching suffix, and a null table gives an empty array. Kinds are
		/// tested in enum order and the first matching suffix wins. Example: caption Address(IP)
		/// gives IP, caption Name gives an empty string. The paste methods pass these entries to
		/// FieldEncode by column index.
		/// </summary>
		public string[] GetEditStrings(DataTable table)
		{
			string[] edit = new string[0];
			if (table != null)
			{
				edit = new string[table.Columns.Count];
				string keyword;
				for (int i=0; i < table.Columns.Count; i++)
				{
					keyword = StringManager.GetString( table.TableName + "." + i.ToString () );
					edit[i] = "";
					for(int j = 0; j < (int)EditString.Count; j++)
					{
						if(keyword != null && keyword.EndsWith("("+((EditString)j).ToString()+")"))
						{
							edit[i] = ((EditString)j).ToString();
							break;
						}
					}
				}
			}
			return edit;
		}

		/// <summary>
		/// Compacted variant for symbol lines. The array has one slot fewer than the table has
		/// columns, and j2 advances only for columns other than SymbolCount, so entry k belongs to
		/// the k-th value of a symbol line.
		/// </summary>
		public string[] GetSymbolEditStrings(DataTable table)
		{
			string[] edit = new string[0];
			if (table != null)
			{
				edit = new string[table.Columns.Count-1];
				string keyword;
				int j2 = 0;
				for (int i=0; i < table.Columns.Count; i++)
				{
					//デバイス数を除外
					if ( ( i != (int)SymbolColumn.SymbolCount ) )
					{						
						keyword = StringManager.GetString( table.TableName + "." + i.ToString () );
						edit[j2] = "";
						for(int j = 0; j < (int)EditString.Count; j++)
						{
							if(keyword != null && keyword.EndsWith("("+((EditString)j).ToString()+")"))
							{
								edit[j2] = ((EditString)j).ToString();
								break;
							}
						}	
						j2 += 1;
					}	
				}
			}
			return edit;
		}


		/// <summary>
		/// Puts text on the clipboard with copy set to true, so the data stays available after the
		/// application exits. Any exception is ignored, so callers get no signal when the clipboard
		/// cannot be set.
		/// </summary>
		public void SetClipboard(string sz)
		{		
			try
			{
				//クリップボードに格納
				Clipboard.SetDataObject(sz,true);
			}
			catch
			{
				//特に処理なし
			}	
		}

		/// <summary>
		/// Pastes nodes together with their connect drivers and PLC links. Lines are taken in
		/// order: a node line creates a node and resets the current driver, a driver line attaches
		/// to the latest node, and a PLC line attaches to the latest node and driver. Lines that
		/// arrive before their parent are skipped. A failing line stops the loop, and the final
		/// configuration check calls Undo(false) when it fails.
		/// </summary>
		public void NodeGroupPaste()
		{
			// When the clipboard does not hold node data, the project is left untouched.
			if ( CheckClipboard() != ClipDataType.NodeProperty ) return;
			IDataObject objData = Clipboard.GetDataObject();
			string	[] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
			CopyManager.EndTrimStrings(ref szDatas);
			// NodeID and Connect track the latest parent across lines. The value -1 means none
			// yet, which keeps driver and PLC lines from attaching before a node or driver line
			// was seen.
			int NodeID = -1;
			int Connect = -1;
			// Machine receives each PLC line's original MachineID from ConnectPLCPaste, while
			// Machine_tmp holds the newly assigned ID.
			int Machine = -1;
			int Machine_tmp = -1; 
			// Original SystemAreaMachineID of the latest node, captured by NodePropertyPaste
			// before it resets the column to 0.
			int iOldSystemAreaMachineID = -1;
			ArrayList NodeArrayList = new ArrayList( 10 );
			// PackStart and the PackEnd in the finally block bracket every table change made by
			// the loop; the Undo calls depend on this bracket.
			TableManager.NPJTables.PackStart();
			try
			{
				T_UsedIDTable ID_table = new T_UsedIDTable();
				for(int i=0; i<szDatas.Length; i++)
				{
					// Node lines are recognized first. IsNodePropertyTableData also verifies the
					// embedded Base64 data and its CRC, so a damaged node line matches no branch
					// and is ignored.
					if ( IsNodePropertyTableData(TableManager.NPJTables.NodeProperty, szDatas[i])==true )
					{
						//最大ノード数を超えて登録しようとした場合
						if ( TableManager.NPJTables.NodeProperty.Rows.Count >= APSTDef.NODE_MAX )
						{
							MessageManager.WarningMessage(APSTEnv.MMK.NODE_PASTE, APSTEnv.MMK.MAX_OVER_PASTE_MESSAGE, APSTDef.NODE_MAX );
							break;
						}
						// A new node starts without a driver, so PLC lines cannot attach to the
						// previous node's driver.
						Connect = -1;
						// Reloads the used-ID row, and the node takes the ID one past
						// ID_table.NodeID. Example: with NodeID 7 the node is pasted as 8, and
						// PlusNodeId runs only after the paste succeeded.
						ID_table.SetRow();
						NodeID = ID_table.NodeID + 1;

						if ( NodePropertyPaste( szDatas[i], NodeID, ref iOldSystemAreaMachineID ) == false )
						{
							break;
						}
						//MemLinkPLCがコピーされていたらProperty登録
						T_NodeProperty node = new T_NodeProperty();
						node.SetRow(NodeID);
						// When the pasted node has both screen data flags set, its screen data is
						// registered with APSTManager.PRW for the main form.
						if ( node.ScreenDataUpdate == true && node.ScreenDataLink == true )
						{
							APSTManager.PRW.Add(node.NodeID, node.ScreenData, APSTEnv.theApp.MainForm );
						}
						ID_table.PlusNodeId();
						// Collects the IDs of the nodes pasted so far for the configuration check
						// in the finally block.
						NodeArrayList.Add( NodeID );
					}
					else if ( ( NodeID != -1 ) && ( IsConnectDriverTableData(TableManager.NPJTables.ConnectDriver, szDatas[i]) == true ) )
					{//ドライバーのIDはマシンより後で求める
						// Driver numbers come from T_ConnectDriver.GetNextConnectNumber for the
						// latest node; later PLC lines of that node use the number.
						Connect = T_ConnectDriver.GetNextConnectNumber( NodeID );
						if ( ConnectDriverPaste( szDatas[i], NodeID, Connect ) == false )
						{
							break;
						}
					}
					else if ( ( CheckStringType(szDatas[i]) == ClipDataType.ConnectPLC ) && ( NodeID != -1 ) && ( Connect != -1 ) )
					{
						// The candidate machine ID is one past ID_table.MachineID, and
						// PlusMachineID is called only after the PLC row was added.
						Machine_tmp = ID_table.MachineID + 1;
						if ( ConnectPLCPaste( szDatas[i], NodeID, Connect, Machine_tmp, ref Machine ) == false )
						{
							break;
						}
						ID_table.PlusMachineID();
						// If this PLC row was the node's system-area machine in the copy, the node
						// is pointed at the new machine ID. Example: a copied node with
						// SystemAreaMachineID 3, whose PLC line with MachineID 3 is pasted as
						// machine 12, ends with SystemAreaMachineID 12.
						if ( Machine == iOldSystemAreaMachineID )
						{
							UpDataSystemAreaMachineID ( NodeID, Machine_tmp );
						}
					}
				}
			}
			catch(Exception ex)
			{				
			}				
			finally
			{
				// PackEnd runs whether the loop finished, broke out early or was left through an
				// exception.
				TableManager.NPJTables.PackEnd();
                NodeConnectConfigChecker host = new NodeConnectConfigChecker();
				// Checks the connect configuration of the pasted nodes; when CheckNodeArrayList
				// returns false, Undo(false) is called.
				if ( host.CheckNodeArrayList( NodeArrayList, APSTEnv.theApp.MainForm, APSTEnv.MMK.NODE_PASTE ) == false )
                {
					TableManager.NPJTables.Undo(false);
				}
			}
			// Set even when nothing was pasted or the paste was undone.
			APSTManager.IsChanged = true;
		}

		/// <summary>
		/// Writes the new machine ID into the node's SystemAreaMachineID; a node ID without a row
		/// is skipped without effect.
		/// </summary>
		private void UpDataSystemAreaMachineID ( int nodeID,int MachineID )
		{
			T_NodeProperty node = new T_NodeProperty();
			node.SetRow(nodeID);
			if ( node.Row == null )
			{
				return ;
			}
			node.SystemAreaMachineID = MachineID;
		}

		/// <summary>
		/// Parses one node line into a new NodeProperty row under NodeID and reports success. The
		/// copied SystemAreaMachineID comes back through the ref argument, and the column is reset
		/// to 0 until a matching PLC line remaps it. The name, IP address and TagData blob are
		/// rebuilt. The row is rejected with a warning when the node type is out of range, the
		/// address check fails or any step throws.
		/// </summary>
		public bool NodePropertyPaste(string line, int NodeID, ref int iOldSystemAreaMachineID  )
		{
			// Normalizes the line so that items[0] is empty, items[1] is the opening tag and
			// column i sits at items[i+2].
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			object[] rowArray = new object[TableManager.NPJTables.NodeProperty.Columns.Count];
			string [] edit = GetEditStrings(TableManager.NPJTables.NodeProperty);
			// Only the first Columns.Count minus two columns are read from the line; the last two
			// stay null here.
			for ( int i=0; i < rowArray.Length-2; i++)
			{
				if ( i < edit.Length )
				{
					this.FieldEncode(ref rowArray[i], 
						TableManager.NPJTables.NodeProperty.Columns[i], 
						szDatas[i+2], edit[i]);
				}
				else 
				{
					rowArray[i] = szDatas[i+2];
				}
				// The copied SystemAreaMachineID is read after conversion and handed back to
				// NodeGroupPaste for remapping.
				if ( i == (int)NodePropertyColumn.SystemAreaMachineID )
				{
					iOldSystemAreaMachineID = (int)rowArray[i];
				}
			}
			// ID is left null and NodeID takes the caller's new ID. SystemAreaMachineID is cleared
			// because the copied machine ID is only remapped when its PLC line is pasted.
			rowArray[(int)NodePropertyColumn.SystemAreaMachineID] = 0;
			rowArray[(int)NodePropertyColumn.ID] = null;
			rowArray[(int)NodePropertyColumn.NodeID] = NodeID;
			// Keeps the copied name for the error message.
			string old_Name = rowArray[(int)NodePropertyColumn.My].ToString();
            string szDefaultName = StringOperator.GetOriginalName(rowArray[(int)NodePropertyColumn.My].ToString() );
			// If the base name from GetOriginalName is longer than 26 characters, the copied name
			// itself is cut to its first 26 characters. Example: a 30-character name is passed to
			// GetDefaultName as its first 26 characters.
			if( NODENAME_MAX_LENGTH < szDefaultName.Length )
			{
				szDefaultName = rowArray[(int)NodePropertyColumn.My].ToString().Substring( 0, NODENAME_MAX_LENGTH );
			}
			rowArray[(int)NodePropertyColumn.My] = T_NodeProperty.GetDefaultName(szDefaultName);
			int rows = TableManager.NPJTables.NodeProperty.Rows.Count;
			// Starting from the copied address, the loop raises the integer IP by one while
			// another node already uses it, trying at most as many values as there are node rows.
			// Example: if the copied address and the next one are both taken, the pasted node gets
			// the copied address plus 2.
			int ipadr = (int)rowArray[(int)NodePropertyColumn.IPAdr];
			for(int i=0; i<rows; i++)
			{
				string filter;	
				// An EX_PC_HMI node ignores EX_ProServerEX rows with the same address, and the
				// reverse also holds, so those two types may share an IP. Every other type
				// conflicts with any node on the address.
				if	( (byte)rowArray[(int)NodePropertyColumn.NodeTypeEx] == (byte)NodeTypeNumberEx.EX_PC_HMI)
				{
					filter = NodePropertyColumn.IPAdr.ToString() + "=" + ipadr 
						+ " AND " + NodePropertyColumn.NodeTypeEx.ToString () + "<>" 
						+ (byte)NodeTypeNumberEx.EX_ProServerEX;
				}
				else
				{
					if	( (byte)rowArray[(int)NodePropertyColumn.NodeTypeEx] == (byte)NodeTypeNumberEx.EX_ProServerEX )
					{
						filter = NodePropertyColumn.IPAdr.ToString() + "=" + ipadr 
							+ " AND " + NodePropertyColumn.NodeTypeEx.ToString () + "<>" 
							+ (byte)NodeTypeNumberEx.EX_PC_HMI;
					}
					else
					{
						filter = NodePropertyColumn.IPAdr.ToString() + "=" + ipadr;
				}
				}
				// Select filters the current node table on each pass, so nodes added earlier in
				// the same paste count as conflicts.
				DataRow[] rows1 = TableManager.NPJTables.NodeProperty.Select(filter);
				if(rows1.Length == 0)
				{
					break;
				}
				else
				{
					ipadr += 1;
				}
			}
			rowArray[(int)NodePropertyColumn.IPAdr] = ipadr;	
			try
			{	
				// Node types outside 0 to 2 are thrown as exceptions so the common catch reports
				// them. So are addresses rejected by T_NodeProperty.AddressChecker, which is given
				// the subnet, the default route and whether the node is a GP.
				if ( 0 > (byte)rowArray[(int)NodePropertyColumn.NodeType]
						|| 2 < (byte)rowArray[(int)NodePropertyColumn.NodeType] )
				{					
					throw new System.Exception();
				}
				else if ( !T_NodeProperty.AddressChecker(StringOperator.AddressConvert(ipadr), 
											rowArray[(int)NodePropertyColumn.SubnetMask],
											rowArray[(int)NodePropertyColumn.DefaultRoute],
											(NodeTypeNumber)rowArray[(int)NodePropertyColumn.NodeType]==NodeTypeNumber.GP
											) )
				{
					throw new System.Exception();
				}
				//回路リストが無しの場合
				if ( szDatas[24].Trim() == "0" )
				{
					// With a data length of 0 the node gets no TagData and TagDataID 0.
					rowArray[(int)NodePropertyColumn.TagData] = null;
					rowArray[(int)NodePropertyColumn.TagDataID] = 0;
				}
				//回路リストを持つ場合
				else
				{
					// Otherwise szDatas[25] holds the number of Base64 chunk items, which start at
					// szDatas[27], one item after the CRC; the chunks are joined and decoded.
					// Example: a count of 2 joins szDatas[27] and szDatas[28].
					string szBlob_image_size = szDatas[25].Trim();
					uint blob_image_size = uint.Parse( szBlob_image_size );
					string szFull_data = "";
					for( int i=0; i<blob_image_size; ++i )
					{
						szFull_data += szDatas[27+i].Trim();
					}
					byte[] binary = System.Convert.FromBase64String( szFull_data );
					if ( null != binary && 0 != binary.Length )
					{
						rowArray[(int)NodePropertyColumn.TagData] =binary;
						// Non-empty decoded data is stored in the row and registered with
						// TagPLCCache, whose return value becomes TagDataID.
						rowArray[(int)NodePropertyColumn.TagDataID] = TagPLCCache.RegistNodePropertyTagData( binary );
					}
				}
				// A constraint or type violation in Rows.Add throws into the catch below.
				TableManager.NPJTables.NodeProperty.Rows.Add(rowArray);
				T_SymbolSheet symbolSheet = new T_SymbolSheet();
				// Each pasted node also gets a symbol sheet created for the node with machine -1.
				symbolSheet.AddNew(NodeID, -1);
			}
			catch
			{
				// On any failure the warning shows the copied node name, not the renamed one, and
				// the method returns false, which stops NodeGroupPaste.
				MessageManager.WarningMessage(APSTEnv.MMK.NODE_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.STATION), 
					StringManager.GetString(APSTEnv.SMK.NodeProperty_8) + " : " + old_Name);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Parses one driver line into a ConnectDriver row under NodeID; both ConnectDriverID and
		/// ConnectNumber get the given number. Lines whose EXTENDED_CHG_ASCI value is outside 1 to
		/// 8, or whose protocol DLL is unknown for the node's type, are rejected. For soft PLC
		/// drivers the embedded connect directory text is registered, and that registration is
		/// removed again if the row cannot be added.
		/// </summary>
		public bool ConnectDriverPaste(string line, int NodeID, int ConnectNumber)
		{
			// Handle from the soft PLC registration; a nonzero value means the catch must remove
			// the registration.
			int ret_pointer = 0;
			try
			{
				line = "\t" + line.Trim();
				string [] szDatas = line.Split('\t');
				object[] rowArray = new object[TableManager.NPJTables.ConnectDriver.Columns.Count];
				string [] edit = GetEditStrings(TableManager.NPJTables.ConnectDriver);
				for ( int i=0; i < rowArray.Length-2; i++)
				{
					if( i < edit.Length )
					{
						this.FieldEncode(ref rowArray[i], 
							TableManager.NPJTables.ConnectDriver.Columns[i], 
							szDatas[i+2], 
							edit[i]);
					}
					else
					{
						rowArray[i] = szDatas[i+2];
					}
				}
				// Column 0 is cleared by position; NodeID and both driver numbers come from the
				// caller.
				rowArray[0] = null;
				rowArray[(int)ConnectDriverColumn.NodeID] = NodeID;
				rowArray[(int)ConnectDriverColumn.ConnectDriverID] = ConnectNumber;
				rowArray[(int)ConnectDriverColumn.ConnectNumber] = ConnectNumber;
				
				// An out-of-range value is thrown as an exception only to reach the common catch
				// and its warning.
				byte partID = (byte)rowArray[(int)ConnectDriverColumn.EXTENDED_CHG_ASCI];
				if ( 1 > partID || 8 < partID ) throw new System.NullReferenceException();
				
				T_NodeProperty node = new T_NodeProperty();
				node.SetRow ( NodeID );
				if (!T_PLCList.IsExistDll((string)rowArray[(int)ConnectDriverColumn.ProtoclDriverDLLName], node.NodeType))
				{
					throw new System.ArgumentException( "指定したDLLは存在しません。" );
				}

                // Only soft PLC drivers keep the embedded connect directory; for other drivers it
                // is dropped even when the line carries one.
                Boolean isSoftPLC = T_PLCList.IsSoftPLC((string)rowArray[(int)ConnectDriverColumn.ProtoclDriverDLLName]);
				
				//コネクトディレクトリーがない場合
				if ( szDatas[12].Trim() == "0" )
				{
					rowArray[(int)ConnectDriverColumn.ExtFile] = "";
					rowArray[(int)ConnectDriverColumn.ExtFileID] = 0;
				}
				//コネクトディレクトリーがある場合
				else if ( true == isSoftPLC )
				{
					// szDatas[12] is the text length, szDatas[13] the chunk count and szDatas[14]
					// the CRC, and the chunks start at szDatas[15]. The joined text is stored as
					// is, without decoding.
					string szConnect_directory_blob_image_size = szDatas[13].Trim();
					uint connect_directory_blob_image_size = uint.Parse( szConnect_directory_blob_image_size );
					string szConnect_directory_full_data = "";
					for( int i=0; i<connect_directory_blob_image_size; ++i )
					{
						szConnect_directory_full_data += szDatas[15+i].Trim();
					}
					rowArray[(int)ConnectDriverColumn.ExtFile] =szConnect_directory_full_data;
                    // The text is registered with the soft PLC library, and the returned handle is
                    // stored as ExtFileID.
                    ret_pointer = LibSoftPLCAPIWrapper.RegistConnectDriverExtFileW((byte)SoftPLCAPITypeEnum.PLC_IOM, szConnect_directory_full_data);
					rowArray[(int)ConnectDriverColumn.ExtFileID] = ret_pointer;
				}
				else
				{
					rowArray[(int)ConnectDriverColumn.ExtFile] = "";
					rowArray[(int)ConnectDriverColumn.ExtFileID] = 0;
				}
				TableManager.NPJTables.ConnectDriver.Rows.Add(rowArray);
			}
			catch (Exception ex)
			{
                APSTLw.Lw.Dummy(ex);
				// A registration made before Rows.Add failed is released, so the library keeps no
				// entry without a row.
				if(ret_pointer != 0)
				{
                    LibSoftPLCAPIWrapper.RemoveConnectDriverExtFile((byte)SoftPLCAPITypeEnum.PLC_IOM, ret_pointer);
				}
				// The warning shows at most the first 100 characters of the line, since driver
				// lines can carry long Base64 data.
				string old_line = line;
				if(line.Length > 100)
				{
					old_line = line.Substring(0, 100);
				}
				MessageManager.WarningMessage(APSTEnv.MMK.DRIVER_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.CONNECTDRIVER), old_line);
                return false;
			}
			return true;
		}

		/// <summary>
		/// Parses one PLC line into a ConnectPLC row under the given node and new MachineID, and
		/// returns the copied MachineID through iOldMachineID. The row array is sized from the
		/// line's item count. The machine name is kept or renamed, and a symbol sheet is created
		/// for the node and machine.
		/// </summary>
		public bool ConnectPLCPaste(string line, int NodeID, int ConnectNumber, int MachineID, ref int iOldMachineID)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			object[] rowArray = new object[ szDatas.Length-3 ];
			string [] edit = GetEditStrings(TableManager.NPJTables.ConnectPLC);
			for ( int i=0; i < rowArray.Length; i++)
			{
				if( i < edit.Length )
				{
					this.FieldEncode(ref rowArray[i], 
						TableManager.NPJTables.ConnectPLC.Columns[i], 
						szDatas[i+2], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[i+2];
				}
				if ( i == (int)ConnectPLCColumn.MachineID )
				{
					iOldMachineID = (int)rowArray[i];
				}
			}
			
			// Existing PLC rows of the node are fetched before the new row is added and are passed
			// to GetDefaultName when the name must change.
			DataRow [] rows = TableManager.NPJTables.ConnectPLC.Select( ( ConnectPLCColumn.NodeID).ToString() + " = " + NodeID.ToString() );
			rowArray[(int)ConnectPLCColumn.ID] = null;
			rowArray[(int)ConnectPLCColumn.NodeID] = NodeID;
			rowArray[(int)ConnectPLCColumn.MachineID] = MachineID;
			// The #MEMLINK name is always kept. Other names are kept when
			// T_ConnectPLC.GetMachineID returns -2 for this node and name. Otherwise they are
			// replaced by T_ConnectPLC.GetDefaultName, built from the original name and the node's
			// existing rows.
			if (rowArray[(int)ConnectPLCColumn.MachineName].ToString() != "#MEMLINK")
			{
				//追加対応　新メモリーリンク
				if ( -2 == T_ConnectPLC.GetMachineID ( NodeID, rowArray[(int)ConnectPLCColumn.MachineName].ToString() ) )
				{
					rowArray[(int)ConnectPLCColumn.MachineName] = rowArray[(int)ConnectPLCColumn.MachineName].ToString();
				}
				else
				{
					rowArray[(int)ConnectPLCColumn.MachineName] = 
						T_ConnectPLC.GetDefaultName(ObsaTia.Data.StringOperator.GetOriginalName(rowArray[(int)ConnectPLCColumn.MachineName].ToString()),rows);
				}
			}
			else
			{
				rowArray[(int)ConnectPLCColumn.MachineName] = rowArray[(int)ConnectPLCColumn.MachineName].ToString();
			}
			try
			{			
				// Only adding the row and its symbol sheet is guarded here. Conversion exceptions
				// raised earlier propagate to NodeGroupPaste, whose catch ends the loop without a
				// message.
				TableManager.NPJTables.ConnectPLC.Rows.Add(rowArray);
				T_SymbolSheet symbolSheet = new T_SymbolSheet();
				symbolSheet.AddNew(NodeID, MachineID);
			}
			catch
			{
				MessageManager.WarningMessage(APSTEnv.MMK.MACHINE_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.MACHINE), line);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Inserts global definition lines into the GlobalDefinition_Tmp work table, starting at
		/// row position index; later lines follow one by one. Pasting inside the table renumbers
		/// the IDs at and after the insert point, and pasting at the end appends with the next ID.
		/// This runs without PackStart or Undo, and the first failing line stops the paste with a
		/// warning while earlier lines stay.
		/// </summary>
		public void GlobalDefinitionPaste(int index)
		{
			// ID persists across lines, and bInsert stays true once any line was inserted rather
			// than appended.
			int ID = 0;
			bool bInsert = false;
			T_GlobalDefinition globalDef = new T_GlobalDefinition();
			IDataObject objData = Clipboard.GetDataObject();
			string [] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
			CopyManager.EndTrimStrings(ref szDatas);
			for(int i=0; i<szDatas.Length; i++)
			{
				if ( CheckStringType(szDatas[i]) == ClipDataType.GlobalDefinition )
				{
					string [] items = szDatas[i].Split('\t');
					// The line from szDatas already starts with a tab, so values sit at items[j+2]
					// and the value count is items.Length minus 3.
					object[] rowArray = new object[items.Length-3];
					string [] edit = GetEditStrings(TableManager.NPJTables.GlobalDefinition);
					DataRow [] SelectRows = TableManager.WorkTables.GlobalDefinition_Tmp.Select();
					// Insert case: the new row takes the ID of the row now at index, and every row
					// with that ID or higher is raised by one, highest first, so no two rows share
					// an ID during the shift. Example: IDs 3, 4, 5 with index on 4 become 3, 5, 6,
					// and the pasted row gets 4.
					if ( index <= SelectRows.Length - 1 )
					{
						globalDef.Row = SelectRows[index];
						ID = globalDef.ID;
						DataRow [] CheckRow = TableManager.WorkTables.GlobalDefinition_Tmp.Select((GlobalDefinitionColumn.ID).ToString() + " >= " + ID.ToString(),(GlobalDefinitionColumn.ID).ToString()+" DESC");
						for(int j=0;j<CheckRow.Length;j++)
						{
							globalDef.Row = CheckRow[j];
							globalDef.ID = globalDef.ID + 1;
						}
						bInsert = true;
					}
					else if ( SelectRows.Length != 0)
					{
						// Append case: index equals the row count, so the ID is the last row's ID
						// plus one. An empty table keeps the current ID, which is 0 for the first
						// line.
						globalDef.Row = SelectRows[index-1];
						ID = globalDef.ID + 1;
					}
					for ( int j=0; j < rowArray.Length; j++)
					{
						if( j < edit.Length )
						{
							this.FieldEncode(ref rowArray[j], 
								TableManager.NPJTables.GlobalDefinition.Columns[j], 
								items[j+2], edit[j]);
						}
						else
						{
							rowArray[j] = items[j+2];
						}
					}
					rowArray[(int)GlobalDefinitionColumn.ID] = ID;
					try
					{
						if ( bInsert == true )
						{
							// Columns 1 to 3 are checked for prohibited characters; a hit throws
							// into the catch below.
							for(int j=1;j<=3;j++)
							{
								this.CheckProhibitionChar(rowArray[j]);
							}
							// A fresh row is filled column by column, so a column holding DBNull
							// from a failed conversion keeps the new row's default value.
							DataRow row = TableManager.WorkTables.GlobalDefinition_Tmp.NewRow();							
							row[(int)GlobalDefinitionColumn.ID] = (int)rowArray[(int)GlobalDefinitionColumn.ID];
							if	( rowArray[(int)GlobalDefinitionColumn.Definition] != System.DBNull.Value )
							{
								row[(int)GlobalDefinitionColumn.Definition] = (string) rowArray[(int)GlobalDefinitionColumn.Definition];
							}
							if	( rowArray[(int)GlobalDefinitionColumn.ConstValue] != System.DBNull.Value )
							{
								row[(int)GlobalDefinitionColumn.ConstValue] = (int) rowArray[(int)GlobalDefinitionColumn.ConstValue];
							}
							if	( rowArray[(int)GlobalDefinitionColumn.Comment] != System.DBNull.Value )
							{
								row[(int)GlobalDefinitionColumn.Comment] = (string) rowArray[(int)GlobalDefinitionColumn.Comment];
							}	
							// InsertAt places the row at position index, which matches its ID
							// after the renumbering.
							TableManager.WorkTables.GlobalDefinition_Tmp.Rows.InsertAt( row, index );
						}
						else
						{
							for(int j=1;j<=3;j++)
							{
								this.CheckProhibitionChar(rowArray[j]);
							}
							TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Add(rowArray);
						}
					}
					catch
					{
						MessageManager.WarningMessage(APSTEnv.MMK.GLOBALDEF_PASTE, APSTEnv.MMK.PASTE_ERROR, 
							StringManager.GetString(APSTEnv.SMK.GLOBALDEFINITION), szDatas[i]);
						break;
					}	
					// Each pasted line goes one position further down, so several lines keep their
					// copied order.
					index++;
				}
			}
		}

		/// <summary>
		/// Throws a plain Exception when the text of obj contains any character of
		/// StringOperator.ProhibitionChar; callers rely on the throw to reach their catch. DBNull
		/// passes because its text is empty, while a null obj throws NullReferenceException from
		/// ToString.
		/// </summary>
		public void CheckProhibitionChar(object obj)
		{
			string check_string =  obj.ToString();
			char [] str_array = check_string.ToCharArray(0,check_string.Length);
			for(int i=0;i<str_array.Length;i++)
			{
				for(int j=0;j<ObsaTia.Data.StringOperator.ProhibitionChar.Length;j++)
				{
					if(str_array[i] == ObsaTia.Data.StringOperator.ProhibitionChar[j])
					{
						throw new System.Exception();
					}
				}
			}
		}

		/// <summary>
		/// Inserts symbol lines into the sheet at InsertNumber, one position after another. It then
		/// checks that the pasted edge blocks are well formed and fit the rows before the insert
		/// point. On any error every pasted row is deleted, the sheet is packed and an error
		/// message is shown. On success the PLCCOMMAND and PAGEJUMP rows after the pasted block are
		/// recalculated.
		/// </summary>
		public void SymbolPaste(int SymbolSheetID, int InsertNumber)
		{
			//シンボルの場合だけ			
			if ( CheckClipboard() == ClipDataType.Symbol )
			{
				// bError collects failures from the insert loop and the edge checks; once it is
				// set, the later checks are skipped.
				bool bError = false;
				ArrayList symbols = new ArrayList();
				// number is the sheet position of the next pasted symbol and ends one past the
				// last pasted row.
				int number = InsertNumber;
				T_Symbol  symbol = new T_Symbol();
				IDataObject objData = Clipboard.GetDataObject();
				string [] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
				CopyManager.EndTrimStrings(ref szDatas);
				//各行データ登録
				for(int i=0; i<szDatas.Length; i++)
				{
					// The per-sheet limit is checked before each line and counts the rows pasted
					// so far. Example: a sheet already at MAX_SYMBOLITEM_COUNT fails on the first
					// line, and nothing is pasted.
					if ( CheckStringType(szDatas[i]) == ClipDataType.Symbol )
					{
						//最大シンボル数を超えて登録しようとしたら
						if ( TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString()).Length >= T_SymbolSheet.MAX_SYMBOLITEM_COUNT )
						{
							MessageManager.WarningMessage(APSTEnv.MMK.SYMBOL_PASTE, APSTEnv.MMK.MAX_OVER_PASTE_MESSAGE, T_SymbolSheet.MAX_SYMBOLITEM_COUNT );
							bError = true;
							break;
						}
						// The T_Symbol is listed before the paste, so a row that was inserted but
						// not filled can still be deleted on error.
						symbols.Add(new T_Symbol());
						if( SymbolLinePaste(szDatas[i], SymbolSheetID, number, (T_Symbol)symbols[symbols.Count-1]) == false )
						{
							bError = true;
							break;
						}
						number+=1;
					}
				}

				if ( false == bError )
				{
					// In this pass bEndLowEdge and bEndRisingEdge mean that a LOWEDGE or
					// RISINGEDGE block is open within the pasted symbols, and the bClose flags
					// record that a block of that kind appears at all. A second opener while a
					// block is open, a closer with nothing open, or a block left open at the end
					// is an error. Example: LOWEDGE, LOWEDGE_CLOSE, RISINGEDGE passes the loop but
					// leaves a rising block open, so it fails.
					bool bEndLowEdge = false;
					bool bEndRisingEdge = false;
					bool bCloseLowEdge = false;
					bool bCloseRisingEdge = false;
					for ( int i=0; i<symbols.Count; ++i )
					{
						switch ( ( (T_Symbol)symbols[i] ).Attribute )
						{
						case (byte)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE:
							if ( true == bEndLowEdge )
							{
								bError = true;
							}
							else
							{
								bEndLowEdge = true;
							}
							bCloseLowEdge = true;
							break;
						case (byte)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE_CLOSE:
							if ( true == bEndLowEdge )
							{
								bEndLowEdge = false;
							}
							else
							{
								bError = true;
							}
							break;
						case (byte)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE:
							if ( true == bEndRisingEdge )
							{
								bError = true;
							}
							else
							{
								bEndRisingEdge = true;
							}
							bCloseRisingEdge = true;
							break;
						case (byte)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE_CLOSE:
							if ( true == bEndRisingEdge )
							{
								bEndRisingEdge = false;
							}
							else
							{
								bError = true;
							}
							break;
						}
						if ( false != bError )
						{
							break;
						}
					}
					if ( false == bError )
					{
						if ( true == bEndLowEdge || true == bEndRisingEdge )
						{
							bError = true;
						}
					}
					if ( false == bError )
					{
						// A pasted rising block must not land inside an earlier block. The rows
						// before InsertNumber are scanned nearest first: a LOWEDGE or RISINGEDGE
						// is an error, a RISINGEDGE_CLOSE ends the scan, and LOWEDGE_CLOSE rows
						// are passed over.
						if (  true == bCloseRisingEdge )
						{
							foreach ( DataRow row in TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString() + " AND " + (SymbolColumn.NumberInSheet).ToString() + " < " + InsertNumber.ToString() , (SymbolColumn.NumberInSheet).ToString() + " DESC") )
							{//シンボルシート内ペースト位置より前の行に登録されているレイヤー設定立ち上がりエッジを見る
								symbol.Row = row;
								if  (
									( (int)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE == symbol.Attribute ) ||
									( (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE == symbol.Attribute ) 
									)
								{
									bError = true;
									break;
								}
								else if ( (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE_CLOSE == symbol.Attribute ) 
								{//シーケンス終わり関連はもうチェックしなくていい
									break;
								}
							}
						}
					}
					if ( false == bError )
					{
						// For a pasted low block, the rows before InsertNumber are scanned nearest
						// first. A LOWEDGE sets bEndLowEdge, and a LOWEDGE_CLOSE found after it
						// clears the flag again. A LOWEDGE_CLOSE while the flag is clear, a
						// RISINGEDGE_CLOSE, or a RISINGEDGE while the flag is clear ends the scan.
						// A RISINGEDGE while the flag is set is an error.
						if ( true == bCloseLowEdge )
						{
							foreach ( DataRow row in TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString() + " AND " + (SymbolColumn.NumberInSheet).ToString() + " < " + InsertNumber.ToString() , (SymbolColumn.NumberInSheet).ToString()+" DESC") )
							{//シンボルシート内ペースト位置より前の行に登録されているレイヤー設定立ち上がりエッジを見る
								symbol.Row = row;
								if ( (int)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE == symbol.Attribute ) 
								{
									bEndLowEdge = true;
								}
								else if ( (int)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE_CLOSE == symbol.Attribute ) 
								{
									if ( false == bEndLowEdge )
									{
										break;
									}
									bEndLowEdge = false;;
								}
								else if ( (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE == symbol.Attribute ) 
								{
									if ( false == bEndLowEdge )
									{
										break;
									}
									bError = true;
									break;
								}
								else if ( (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE_CLOSE == symbol.Attribute ) 
								{//シーケンス終わり関連はもうチェックしなくていい
									break;
								}
							}
						}
					}
					if ( false == bError )
					{
						if ( true == bCloseLowEdge )
						{
							// When the scan ends with a LOWEDGE open above the insert point, the
							// pasted low block is nested in it. The nearest earlier LOWEDGE is
							// turned into RISINGEDGE, and the first LOWEDGE_CLOSE after the pasted
							// rows into RISINGEDGE_CLOSE.
							if ( true == bEndLowEdge )
							{
								foreach ( DataRow row in TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString() + " AND " + (SymbolColumn.NumberInSheet).ToString() + " < " + InsertNumber.ToString() , (SymbolColumn.NumberInSheet).ToString() + " DESC") )
								{//シンボルシート内ペースト位置より前の行に登録されている立ち上がりエッジを上書き
									symbol.Row = row;
									if ( symbol.Attribute == (int)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE )
									{
										symbol.Attribute = (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE;
										break;
									}
								}
								foreach ( DataRow row in TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString() + " AND " + (SymbolColumn.NumberInSheet).ToString() + " >= " + number.ToString() , (SymbolColumn.NumberInSheet).ToString() ) )
								{//シンボルシート内ペースト位置より後の行に登録されている立ち下がりエッジを上書き
									symbol.Row = row;
									if ( symbol.Attribute == (int)T_Symbol.ATTRIBUTE_ENUM.LOWEDGE_CLOSE )
									{
										symbol.Attribute = (int)T_Symbol.ATTRIBUTE_ENUM.RISINGEDGE_CLOSE;
										break;
									}
								}
							}
						}
					}
				}
				if ( bError == true )
				{//ペースト失敗した場合
					// Rollback runs from the last pasted symbol to the first, deleting only rows
					// that were inserted and committing each deletion; T_Symbol.Pack is then
					// called for the sheet.
					for ( int i=symbols.Count-1; i>=0; --i )
					{
						if ( ((T_Symbol)symbols[i]).Row != null )
						{
							((T_Symbol)symbols[i]).Row.Delete();
							TableManager.NPJTables.Symbol.AcceptChanges();
						}
					}
					T_Symbol.Pack( SymbolSheetID );
					MessageManager.ErrorMessage( APSTEnv.MMK.SYMBOLSHEET_PASTE, APSTEnv.MMK.PASTE_FORMAT_ERROR_MESSAGE );
				}
				else
				{
					// After a successful paste, the rows after the pasted block are walked in
					// sheet order. Each PLCCOMMAND or PAGEJUMP row gets CalcDevice, and the walk
					// stops at the first such row whose Straight is 0; other rows are passed over.
					foreach ( DataRow row in TableManager.NPJTables.Symbol.Select( (SymbolColumn.SymbolSheetID).ToString() + " = " + SymbolSheetID.ToString() + " AND " + (SymbolColumn.NumberInSheet).ToString() + " >= " + number.ToString() , (SymbolColumn.NumberInSheet).ToString() ) )
					{	
						symbol = new T_Symbol();
						symbol.Row = row;
						if ( ( (T_Symbol.ATTRIBUTE_ENUM)symbol.Attribute == T_Symbol.ATTRIBUTE_ENUM.PLCCOMMAND)
							|| ( (T_Symbol.ATTRIBUTE_ENUM)symbol.Attribute == T_Symbol.ATTRIBUTE_ENUM.PAGEJUMP ) )
						{
							if ( 0 == symbol.Straight )
							{
								break;
							}
							symbol.CalcDevice();
						}			
					}
				}
				APSTManager.IsChanged = true;
			}
		}

		/// <summary>
		/// Inserts one symbol line at InsertNumber in the sheet and fills the given T_Symbol, so
		/// the caller keeps a handle for rollback. It returns false when T_Symbol.Insert gives no
		/// row, or when a conversion or setter throws; in the second case the inserted row stays
		/// and symbol.Row is set.
		/// </summary>
		public bool SymbolLinePaste(string line, int SymbolSheetID, int InsertNumber, T_Symbol symbol)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			// The copied line leaves out the SymbolCount column, so the columns after it come one
			// item earlier; the DeviceCountEnd setter below gives the symbol its count.
			object[] rowArray = new object[szDatas.Length-2];
			string [] edit = GetEditStrings(TableManager.NPJTables.Symbol);
			for(int i=0; i<rowArray.Length; i++)
			{
				// Column i below SymbolCount reads szDatas[i+2], and a column above it reads
				// szDatas[i+1]. Example: with SymbolCount at column 5, column 4 reads szDatas[6]
				// and column 6 reads szDatas[7].
				int item = ( i < (int)SymbolColumn.SymbolCount ) ? i+2 : i+1;
				if(i == (int)SymbolColumn.SymbolCount)
				{
					continue;
				}
				else if(i < edit.Length)
				{
					this.FieldEncode(ref rowArray[i], 
						TableManager.NPJTables.Symbol.Columns[i], 
						szDatas[item], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[item];
				}
			}
			try
			{
				// The casts below need the converted types: byte for Attribute, short for Property
				// and Straight, and int for DisplayColor. CalcDevice runs after Device and
				// DeviceCountEnd are set.
				symbol.Row = T_Symbol.Insert(SymbolSheetID,InsertNumber);
				if (null == symbol.Row)
				{
					return false;
				}
				symbol.SymbolName = rowArray[(int)SymbolColumn.Symbol].ToString();
				symbol.Attribute = (byte)rowArray[(int)SymbolColumn.Attribute];
				symbol.Property = (short)rowArray[(int)SymbolColumn.Property];
				symbol.Straight = (short)rowArray[(int)SymbolColumn.Straight];
				symbol.Device = rowArray[(int)SymbolColumn.Device].ToString();
				symbol.DeviceCountEnd = rowArray[(int)SymbolColumn.DeviceCountEnd].ToString();
				symbol.DisplayColor = Color.FromArgb((int)rowArray[(int)SymbolColumn.DisplayColor]);
				symbol.UserDefinition = rowArray[(int)SymbolColumn.UserDefinition].ToString();
				symbol.CalcDevice();
			}
			catch
			{
				MessageManager.InformationMessage(APSTEnv.MMK.SYMBOL_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.SYMBOL), line);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Appends every action line with a new ActionID and returns the first pasted name, or an
		/// empty string when none was pasted. Names come from GetDefaultName. A result longer than
		/// 32 characters stops the paste and leads to Undo, while a failed Rows.Add stops with a
		/// warning and keeps the earlier actions.
		/// </summary>
		public string ActionListPaste()
		{
			bool bCheck = false;
			string dispText = "";
			TableManager.NPJTables.PackStart();
			try
			{
				IDataObject objData = Clipboard.GetDataObject();
				string [] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
				CopyManager.EndTrimStrings(ref szDatas);
				for (int i=0; i < szDatas.Length; i++)
				{
					if ( CheckStringType(szDatas[i]) == ClipDataType.ActionList )
					{
						string [] items = szDatas[i].Split('\t');
						object[] rowArray = new object[items.Length-3];
						string [] edit = GetEditStrings(TableManager.NPJTables.ActionList);
						for ( int j=0; j < rowArray.Length; j++)
						{
							if(j < edit.Length)
							{
								this.FieldEncode(ref rowArray[j], 
									TableManager.NPJTables.ActionList.Columns[j], 
									items[j+2], edit[j]);
							}
							else
							{
								rowArray[j] = items[j+2];
							}
						}
						T_UsedIDTable ID_table = new T_UsedIDTable();
						ID_table.SetRow();
						rowArray[(int)ActionListColumn.ID] = null;
						// The used-ID row is reloaded for each line, so each action gets the ID
						// one past the current ActionID, and PlusActionID runs only after its row
						// was added.
						rowArray[(int)ActionListColumn.ActionID] = ID_table.ActionID + 1;
						rowArray[(int)ActionListColumn.ActionName] = T_ActionList.GetDefaultName(StringOperator.GetOriginalName(rowArray[(int)ActionListColumn.ActionName].ToString()));
						if ( dispText == "" )
						{
							dispText = (string)rowArray[(int)ActionListColumn.ActionName] ;
						}
						string actionName;
						actionName = (string)rowArray[(int)ActionListColumn.ActionName];
						if(actionName.Length > 32)
						{
							MessageManager.WarningMessage(APSTEnv.MMK.ACTION_PASTE, APSTEnv.SMK.ObsaTia_Class_CopyManager_TriggerLengthOver,
								actionName,StringManager.GetString(APSTEnv.SMK.ACTION_NAME));
							bCheck = true;
							break;
						}
						try
						{
							TableManager.NPJTables.ActionList.Rows.Add(rowArray);
							ID_table.PlusActionID();
						}
						catch
						{
							MessageManager.WarningMessage(APSTEnv.MMK.ACTION_PASTE, APSTEnv.MMK.PASTE_ERROR, 
								StringManager.GetString(APSTEnv.SMK.Action),szDatas[i]);
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
			}				
			finally
			{
				// PackEnd's result gates the undo: Undo runs only after the name-length stop and
				// only when PackEnd returns true.
				bool action_undo = TableManager.NPJTables.PackEnd();
				if( bCheck == true )
				{
					if( action_undo == true )
					{
						TableManager.NPJTables.Undo();
					}
				}
			}
			APSTManager.IsChanged = true;
			return dispText;
		}
		/// <summary>
		/// Same flow as ActionListPaste, for triggers. Each added row also goes through
		/// PasteDataConsistency.OperationForTrigger, and a failure there or in Rows.Add sets
		/// bCheck, so it leads to Undo just as a too-long name does.
		/// </summary>
		public string TriggerPaste()
		{
			string dispText = "";
			bool bCheck = false;
			TableManager.NPJTables.PackStart();
			try
			{
				IDataObject objData = Clipboard.GetDataObject();
				string [] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
				CopyManager.EndTrimStrings(ref szDatas);
				for (int i=0; i < szDatas.Length; i++)
				{
					if ( CheckStringType(szDatas[i]) == ClipDataType.Trigger )
					{
						string [] items = szDatas[i].Split('\t');
						object[] rowArray = new object[items.Length-3];
						string [] edit = GetEditStrings(TableManager.NPJTables.Trigger);
						for ( int j=0; j < rowArray.Length; j++)
						{
							if(j < edit.Length)
							{
								this.FieldEncode(ref rowArray[j], 
									TableManager.NPJTables.Trigger.Columns[j], 
									items[j+2], edit[j]);
							}
							else
							{
								rowArray[j] = items[j+2];
							}
						}
						rowArray[(int)TriggerColumn.ID] = null;
						T_UsedIDTable ID_table = new T_UsedIDTable();
						ID_table.SetRow();
						rowArray[(int)TriggerColumn.TriggerID] = ID_table.TriggerID + 1;
						rowArray[(int)TriggerColumn.TriggerName] = T_Trigger.GetDefaultName(StringOperator.GetOriginalName(rowArray[(int)TriggerColumn.TriggerName].ToString()));
						if ( dispText == "" )
						{
							dispText = (string)rowArray[(int)TriggerColumn.TriggerName] ;
						}
						string triggerName;
						triggerName = (string)rowArray[(int)TriggerColumn.TriggerName];
						if(triggerName.Length > 32)
						{
							MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_PASTE, APSTEnv.SMK.ObsaTia_Class_CopyManager_TriggerLengthOver,
								triggerName,StringManager.GetString(APSTEnv.SMK.TRIGGER_NAME));
							bCheck = true;
							break;
						}
						try
						{
							DataRow row = TableManager.NPJTables.Trigger.Rows.Add(rowArray);
							// PlusTriggerID is reached only when the row and its consistency step
							// both succeeded.
							PasteDataConsistency cons = new PasteDataConsistency();
							cons.OperationForTrigger (row);
							ID_table.PlusTriggerID();
						}
						catch
						{
							MessageManager.WarningMessage(APSTEnv.MMK.TRIGGER_PASTE, APSTEnv.MMK.PASTE_ERROR, 
								StringManager.GetString(APSTEnv.SMK.Trigger),szDatas[i]);
							bCheck = true;
							break;
						}
					}
				}
			}
			catch(Exception ex)
			{
				
			}				
			finally
			{
				bool trigger_undo = TableManager.NPJTables.PackEnd();
				if( bCheck == true )
				{
					if( trigger_undo == true )
					{
						TableManager.NPJTables.Undo();
					}
				}
			}
			APSTManager.IsChanged = true;
			return dispText;
		}
		/// <summary>
		/// Pastes order lines together with the command lines that follow each one. A command line
		/// attaches to the latest order and is skipped before the first one. The loop stops at
		/// ORDER_MAX, at a failed order or at a failed command, and Undo is called when the last
		/// order paste returned an empty name. Returns the first pasted order name, or an empty
		/// string.
		/// </summary>
		public string OrderGroupPaste()
		{
			string dispText = "";
			string firstName = "";
			if ( CheckClipboard() == ClipDataType.OrderList )
			{
				IDataObject objData = Clipboard.GetDataObject();
				string	[] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
				CopyManager.EndTrimStrings(ref szDatas);
				int OrderID = -1;
				T_UsedIDTable ID_table;
				TableManager.NPJTables.PackStart();
				try
				{
					ID_table = new T_UsedIDTable();
					// The used-ID row is loaded once; each order takes the ID one past
					// ID_table.OrderID, and PlusOrderID runs only after a successful order.
					ID_table.SetRow();
					for(int i=0; i<szDatas.Length; i++)
					{
						if(CheckStringType(szDatas[i]) == ClipDataType.OrderList)
						{
							if(TableManager.NPJTables.OrderList.Rows.Count >= APSTDef.ORDER_MAX )
							{
								MessageManager.WarningMessage(APSTEnv.MMK.ORDER_PASTE, APSTEnv.MMK.MAX_OVER_PASTE_MESSAGE, APSTDef.ORDER_MAX );
								break;
							}
							OrderID = ID_table.OrderID + 1;

							// firstName is filled only by the first order line; dispText tracks
							// the latest result and serves as the success flag for the undo check.
							if ( firstName == "" )
							{
								dispText = firstName = OrderListPaste ( szDatas[i], OrderID );
							}
							else
							{
								dispText = OrderListPaste ( szDatas[i], OrderID );
							}
							if ( dispText == "" )
							{
								break;
							}
							ID_table.PlusOrderID();
						}
						else if( ( ClipDataType.CommandList == CheckStringType(szDatas[i]) )&&( OrderID != -1 ) )
						{
							// Command table IDs are one past ID_table.CommnadTblID and advance
							// only after a successful command row.
							int new_tlb_id = ID_table.CommnadTblID+1;
							if ( CommandListPaste( szDatas[i], OrderID, new_tlb_id ) == false )
							{
								break;
							}
							ID_table.PlusCommnadTblID();
						}
					}
				}
				catch(Exception ex)
				{
					
				}				
				finally
				{
					bool report_undo = TableManager.NPJTables.PackEnd();
					// An empty dispText means the last order line failed or no order was pasted. A
					// failed command line leaves dispText set, so Undo is not called for it.
					if( dispText == "" )
					{
						if( report_undo == true )
						{
							TableManager.NPJTables.Undo();
						}
					}
				}
			}
			return firstName;
		}

		/// <summary>
		/// Parses one order line into a new OrderList row under OrderID and returns its final name.
		/// It returns an empty string after a warning when the name exceeds 32 characters, or when
		/// adding the row or its consistency step fails.
		/// </summary>
		public string OrderListPaste(string line, int OrderID)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			// The value count is the item count minus the leading empty item and the two tags.
			object[] rowArray = new object[szDatas.Length-3];
			string [] edit = GetEditStrings(TableManager.NPJTables.OrderList);
			for ( int i=0; i < rowArray.Length; i++)
			{
				if(i < edit.Length)
				{
					this.FieldEncode(ref rowArray[i], TableManager.NPJTables.OrderList.Columns[i], szDatas[i+2], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[i+2];
				}
			}
			rowArray[(int)OrderListColumn.ID] = null;
			rowArray[(int)OrderListColumn.OrderID] = OrderID;
			rowArray[(int)OrderListColumn.OrderName] = T_OrderList.GetDefaultName(StringOperator.GetOriginalName(rowArray[(int)OrderListColumn.OrderName].ToString()));
			string report_name;
			report_name = (string)rowArray[(int)OrderListColumn.OrderName];
			if(report_name.Length > 32)
			{
				MessageManager.WarningMessage(APSTEnv.SMK.DataForward, APSTEnv.SMK.ObsaTia_Class_CopyManager_TriggerLengthOver,
					report_name,StringManager.GetString(APSTEnv.SMK.DATA_TRANSFER_NAME));
				return "";
			}
			try
			{
				PasteDataConsistency cons = new PasteDataConsistency();
				cons.OperationForOrderList ( TableManager.NPJTables.OrderList.Rows.Add(rowArray) );
			}
			catch
			{
				MessageManager.WarningMessage(APSTEnv.MMK.ORDER_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.ORDER), line);
				return "";
			}
			// The returned name is the one stored in the row, which may differ from the copied
			// name after GetDefaultName.
			return (string)rowArray[(int)OrderListColumn.OrderName];
		}

		/// <summary>
		/// Parses one command line into a CommandList row bound to OrderID with the given command
		/// table ID, then runs PasteDataConsistency.OperationForCommandList on the new row. A
		/// failure in either step gives a warning and false.
		/// </summary>
		public bool CommandListPaste(string line, int OrderID, int CommandTblID)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			object[] rowArray = new object[szDatas.Length-3];
			string [] edit = GetEditStrings(TableManager.NPJTables.CommandList);
			for ( int i=0; i < rowArray.Length; i++)
			{
				if(i < edit.Length)
				{
					this.FieldEncode(ref rowArray[i], TableManager.NPJTables.CommandList.Columns[i], szDatas[i+2], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[i+2];
				}
			}
			rowArray[(int)CommandListColumn.ID] = null;
			rowArray[(int)CommandListColumn.OrderID] = OrderID;
			rowArray[(int)CommandListColumn.CommnadTblID] = CommandTblID;

			try
			{
				PasteDataConsistency cons = new PasteDataConsistency();
				cons.OperationForCommandList ( TableManager.NPJTables.CommandList.Rows.Add(rowArray) );
			}
			catch
			{
				MessageManager.WarningMessage(APSTEnv.MMK.COMMANDLIST_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.ORDER), line);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Pastes device caches together with the record lines that follow each cache, in the same
		/// flow as OrderGroupPaste. Records attach to the latest cache, the loop stops at
		/// DEVICECASHE_MAX or at the first failure, and Undo is called when the last cache paste
		/// returned an empty name. Unlike OrderGroupPaste, it reloads the used-ID row for each
		/// cache and sets IsChanged.
		/// </summary>
		public string CacheGroupPaste()
		{
			string dispText = "";
			string firstName = "";
			if ( CheckClipboard() == ClipDataType.DeviceCashe )
			{
				IDataObject objData = Clipboard.GetDataObject();
				string	[] szDatas = ( (string) objData.GetData(DataFormats.Text) ).Split('\n');
				CopyManager.EndTrimStrings(ref szDatas);
				int CasheID = -1;
				TableManager.NPJTables.PackStart();
				try
				{
					for(int i=0; i<szDatas.Length; i++)
					{
						if(CheckStringType(szDatas[i]) == ClipDataType.DeviceCashe)
						{
							if(TableManager.NPJTables.DeviceCashe.Rows.Count >= APSTDef.DEVICECASHE_MAX )
							{
								MessageManager.WarningMessage(APSTEnv.MMK.CASHE_PASTE, APSTEnv.MMK.MAX_OVER_PASTE_MESSAGE, APSTDef.DEVICECASHE_MAX );
								break;
							}
							T_UsedIDTable ID_table = new T_UsedIDTable();
							ID_table.SetRow();
							CasheID = ID_table.CasheID+1;
							if( firstName == "" )
							{
								firstName = dispText = DeviceCachePaste(szDatas[i], CasheID);
							}
							else
							{
								dispText = DeviceCachePaste(szDatas[i], CasheID);
							}
							if ( dispText == "" )
							{
								break;
							}
							ID_table.PlusCasheID();
						}
						else if( ( ClipDataType.DeviceCasheRecord == CheckStringType(szDatas[i]) ) && ( CasheID != -1 ) )
						{
							if ( DeviceCacheRecordPaste( szDatas[i], CasheID ) == false )
							{
								break;
							}
						}
					}
				}
				catch(Exception ex)
				{
					
				}				
				finally
				{
					bool cache_undo = TableManager.NPJTables.PackEnd();
					if( dispText == "" )
					{
						if( cache_undo == true )
						{
							TableManager.NPJTables.Undo();
						}
					}
				}
				APSTManager.IsChanged = true;
			}
			return firstName;
		}

		/// <summary>
		/// Parses one cache line; columns 0 to 2 are the row ID, CasheID and the name, by position.
		/// Returns the final name, or an empty string after a warning when the name exceeds 32
		/// characters or Rows.Add fails.
		/// </summary>
		public string DeviceCachePaste(string line, int CasheID)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			object[] rowArray = new object[szDatas.Length-3];
			string [] edit = GetEditStrings(TableManager.NPJTables.DeviceCashe);
			for ( int i=0; i < rowArray.Length; i++)
			{
				if(i < edit.Length)
				{
					this.FieldEncode(ref rowArray[i], TableManager.NPJTables.DeviceCashe.Columns[i], szDatas[i+2], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[i+2];
				}
			}
			rowArray[0] = null;
			rowArray[1] = CasheID;
			rowArray[2] = T_DeviceCashe.GetDefaultName(StringOperator.GetOriginalName(rowArray[2].ToString()));
			string cache_name;
			cache_name = (string)rowArray[2];
			if(cache_name.Length > 32)
			{
				MessageManager.WarningMessage(APSTEnv.MMK.CACHE_PASTE, APSTEnv.SMK.ObsaTia_Class_CopyManager_TriggerLengthOver,
					cache_name,StringManager.GetString(APSTEnv.SMK.DEVICE_CACHE_NAME));
				return "";
			}
			try
			{
				TableManager.NPJTables.DeviceCashe.Rows.Add(rowArray);
			}
			catch
			{
				MessageManager.WarningMessage(APSTEnv.MMK.CASHE_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.DeviceCache), line);
				return "";
			}
			return (string)rowArray[2];
		}

		/// <summary>
		/// Parses one record line. Column 0 is cleared, column 1 binds the record to CasheID, and
		/// the new row goes through PasteDataConsistency.OperationForDeviceCasheRecord. Returns
		/// false after a warning on failure.
		/// </summary>
		public bool DeviceCacheRecordPaste(string line, int CasheID)
		{
			line = "\t" + line.Trim();
			string [] szDatas = line.Split('\t');
			object[] rowArray = new object[szDatas.Length-3];
			string [] edit = GetEditStrings(TableManager.NPJTables.DeviceCasheRecord);
			for ( int i=0; i < rowArray.Length; i++)
			{
				if(i < edit.Length)
				{
					this.FieldEncode(ref rowArray[i], TableManager.NPJTables.DeviceCasheRecord.Columns[i], szDatas[i+2], edit[i]);
				}
				else
				{
					rowArray[i] = szDatas[i+2];
				}
			}
			rowArray[0] = null;
			rowArray[1] = CasheID;

			try
			{
				PasteDataConsistency cons = new PasteDataConsistency();
				cons.OperationForDeviceCasheRecord ( TableManager.NPJTables.DeviceCasheRecord.Rows.Add(rowArray) );
			}
			catch
			{
				MessageManager.WarningMessage(APSTEnv.MMK.DEVICECASHERECORD_PASTE, APSTEnv.MMK.PASTE_ERROR, 
					StringManager.GetString(APSTEnv.SMK.DeviceCache), line);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Turns a stored value into clipboard text for its edit kind. IP ints go through
		/// StringOperator.AddressConvert, PW columns are written empty, and dates use fixed
		/// patterns. HEX text goes through StringToHexString, and Nest wraps the value in the
		/// column's own tags with tabs, adding two items to the line. A value of the wrong type for
		/// IP or a date kind, and every other kind, is written with ToString.
		/// </summary>
		public string FieldDecode(object field, string edit, string columnname, string [] userdef)
		{
			if(EditString.IP.ToString() == edit)
			{
				if(field is int)
				{
					return StringOperator.AddressConvert((int)field);
				}
			}
			else if(EditString.PW.ToString() == edit)
			{
				//パスワードはコピーしない
				return "";
			}
			else if(EditString.Date.ToString() == edit)
			{
				if(field is DateTime)
				{
					// In .NET custom formats, '/' and ':' become the current culture's date and
					// time separators, so the text depends on the culture; FieldEncode reads it
					// back with Convert.ToDateTime under the current culture.
					return ((DateTime)field).ToString("yyyy/MM/dd");
				}
			}
			else if(EditString.Time.ToString() == edit)
			{
				if(field is DateTime)
				{
					return ((DateTime)field).ToString("HH:mm:ss");
				}
			}
			else if(EditString.DateTime.ToString() == edit)
			{
				if(field is DateTime)
				{
					return ((DateTime)field).ToString("yyyy/MM/dd HH:mm:ss");
				}
			}
			else if(EditString.HEX.ToString() == edit)
			{
				return StringOperator.StringToHexString(field.ToString());
			}
			else if(EditString.Nest.ToString() == edit)
			{
				return "<" + columnname + ">\t" + field.ToString() + "\t</" + columnname + ">";
			}
			else if(EditString.UserDef.ToString() == edit)
			{
				return field.ToString();
			}
			return field.ToString();
		}

		/// <summary>
		/// Looks up a StringManager text under the ObsaTia.Class.CopyManager. prefix.
		/// </summary>
		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("ObsaTia.Class.CopyManager." + keyword);
		}

		/// <summary>
		/// Converts clipboard text back into a field value for its edit kind and column type,
		/// writing the result through field. When a date, hex or typed conversion throws, it sets
		/// DBNull and returns false; the paste methods ignore the result, so that column is added
		/// as DBNull. Exceptions from StringOperator.AddressConvert for IP text reach the caller.
		/// PW and Nest have no branch of their own and take the column-type path.
		/// </summary>
		protected internal bool FieldEncode(ref object field, DataColumn column, string Value, string edit)
		{
			if(EditString.IP.ToString() == edit)
			{
				field = StringOperator.AddressConvert(Value);
			}
			else if(EditString.Date.ToString() == edit || EditString.Time.ToString() == edit || EditString.DateTime.ToString() == edit)
			{
				try
				{
					field = System.Convert.ToDateTime(Value);
				}
				catch
				{
					field = System.DBNull.Value;
					return false;
				}
			}
			else if(EditString.HEX.ToString() == edit)
			{
				try
				{
					// Hex text is parsed into a long whatever the column type. Example: 1F gives
					// 31.
					field = long.Parse(Value, System.Globalization.NumberStyles.HexNumber);
				}
				catch
				{
					field = System.DBNull.Value;
					return false;
				}
			}
			else if(EditString.UserDef.ToString() == edit)
			{
				field = Value;
			}
			else
			{
				try
				{
					// Typed columns convert with System.Convert; other column types keep the text,
					// and an empty string is stored as DBNull. An empty string in a numeric or
					// bool column makes Convert throw, which also ends in DBNull and false.
					if(column.DataType.Equals(typeof(bool)))
					{
						field = System.Convert.ToBoolean(Value);
					}
					else if(column.DataType.Equals(typeof(byte)))
					{
						field = System.Convert.ToByte(Value);
					}
					else if(column.DataType.Equals(typeof(short)))
					{
						field = System.Convert.ToInt16(Value);
					}
					else if(column.DataType.Equals(typeof(int)))
					{
						field = System.Convert.ToInt32(Value);
					}
					else if(column.DataType.Equals(typeof(DateTime)))
					{
						field = System.Convert.ToDateTime(Value);
					}
					else if(Value == "")
					{
						field = System.DBNull.Value;
					}
					else
					{
						field = Value;
					}
				}
				catch
				{
					field = System.DBNull.Value;
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reports what kind of table data the clipboard holds. Clipboard.GetDataObject throws
		/// ExternalException while another process holds the clipboard, so one retry follows after
		/// 100 ms. A second failure, a missing text format or null text gives NONE.
		/// </summary>
		public static ClipDataType CheckClipboard()
		{
			IDataObject objData = null;
			try
			{
				objData = Clipboard.GetDataObject();
			}
			catch(ExternalException ex)
			{
				APSTLw.Lw.Dummy(ex);
				//クリップボードが使用中の場合は少し待って再試行
				System.Threading.Thread.Sleep(100);
				try
				{
					objData = Clipboard.GetDataObject();
				}
				catch(ExternalException ex2)
				{
					APSTLw.Lw.Dummy(ex2);
					return ClipDataType.NONE;
				}
			}
			if(objData != null && objData.GetDataPresent(DataFormats.Text))
			{
				string text = (string)objData.GetData(DataFormats.Text);
				if(text != null)
				{
					return CheckStringType(text);
				}
			}
			return ClipDataType.NONE;
		}

		/// <summary>
		/// Classifies text by its first line that matches a table; header lines and unknown lines
		/// are skipped, and Other means no line matched. Within a line the checks run in a fixed
		/// order, with node and driver lines first, and the first match wins. A node copy is
		/// therefore reported as NodeProperty even though driver and PLC lines follow it.
		/// </summary>
		public static ClipDataType CheckStringType(string ClipData)
		{
			string [] szDatas = ClipData.Split('\n');
			CopyManager.EndTrimStrings(ref szDatas);
			for(int i=0; i<szDatas.Length; i++)
			{
				if(IsNodePropertyTableData(TableManager.NPJTables.NodeProperty, szDatas[i]))
				{
					return ClipDataType.NodeProperty;
				}
				if(IsConnectDriverTableData(TableManager.NPJTables.ConnectDriver, szDatas[i]))
				{
					return ClipDataType.ConnectDriver;
				}
				if(IsTableData(TableManager.NPJTables.ConnectPLC, szDatas[i]))
				{
					return ClipDataType.ConnectPLC;
				}
				if(IsTableData(TableManager.NPJTables.SymbolSheet, szDatas[i]))
				{
					return ClipDataType.SymbolSheet;
				}
				if(IsSymbolTableData(TableManager.NPJTables.Symbol, szDatas[i]))
				{
					return ClipDataType.Symbol;
				}
				if(IsTableData(TableManager.NPJTables.GlobalDefinition, szDatas[i]))
				{
					return ClipDataType.GlobalDefinition;
				}
				if(IsTableData(TableManager.NPJTables.Trigger, szDatas[i]))
				{
					return ClipDataType.Trigger;
				}
				if(IsTableData(TableManager.NPJTables.OrderList, szDatas[i]))
				{
					return ClipDataType.OrderList;
				}
				if(IsTableData(TableManager.NPJTables.CommandList, szDatas[i]))
				{
					return ClipDataType.CommandList;
				}
				if(IsTableData(TableManager.NPJTables.ActionList, szDatas[i]))
				{
					return ClipDataType.ActionList;
				}
				if(IsTableData(TableManager.NPJTables.DeviceCashe, szDatas[i]))
				{
					return ClipDataType.DeviceCashe;
				}
				if(IsTableData(TableManager.NPJTables.DeviceCasheRecord, szDatas[i]))
				{
					return ClipDataType.DeviceCasheRecord;
				}
			}
			return ClipDataType.Other;
		}

		/// <summary>
		/// A line belongs to a table when, after a leading tab is restored, it has exactly
		/// Columns.Count + 3 items, with the table's opening tag at items[1] and its closing tag
		/// last. Example: a 4-column table T needs the empty item, &lt;T&gt;, four values and
		/// &lt;/T&gt;, seven items. A Nest column adds two items and fails this count.
		/// </summary>
		private static bool IsTableData(DataTable table, string linestring)
		{
			linestring = "\t" + linestring.Trim();
			string [] items = linestring.Split('\t');
			if(items.Length == table.Columns.Count + 3)
			{
				if(items[items.Length-1].EndsWith("\r"))
				{
					items[items.Length-1] = items[items.Length-1].Substring(0, items[items.Length-1].Length-1);
				}
				if(items[1] == "<" + table.TableName + ">" && items[items.Length-1] == "</" + table.TableName + ">")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Node lines carry an embedded Base64 blob, so the count check depends on it. Without a
		/// leading tab, items[0] is the opening tag and column k sits at items[k+1]. items[23] is
		/// the text length, items[24] the chunk count and items[25] a CRC, and the chunks start at
		/// items[26].
		/// </summary>
		private static bool IsNodePropertyTableData(DataTable table, string linestring)
		{
			linestring = linestring.Trim();
			string [] items = linestring.Split('\t');
			if(items[items.Length-1].EndsWith("\r"))
			{
				items[items.Length-1] = items[items.Length-1].Substring(0, items[items.Length-1].Length-1);
			}
			if(items[0] != "<" + table.TableName + ">" || items[items.Length-1] != "</" + table.TableName + ">")
			{
				return false;
			}
			string szData_length = items[23];
			//回路リストが無しの場合
			if(szData_length.Trim() == "0")
			{
				// With length 0, the line only needs matching tags and at least Columns.Count + 1
				// items.
				if(items.Length >= table.Columns.Count + 1)
				{
					return true;
				}
			}
			else
			{
				try
				{
					uint blob_image_size = uint.Parse(items[24].Trim());
					// With data, the item count must be exactly Columns.Count + 3 + the chunk
					// count, and the joined chunks must have the stated length. Base64CRCUtilcs
					// must also confirm the CRC. Example: 2 chunks in a table of N columns need N
					// + 5 items. Any parse error counts as not a node line.
					if(items.Length != table.Columns.Count + 3 + blob_image_size)
					{
						return false;
					}
					string szFull_data = "";
					for(int i=0; i<blob_image_size; ++i)
					{
						szFull_data += items[26+i].Trim();
					}
					if(int.Parse(szData_length) != szFull_data.Length)
					{
						return false;
					}
					int crc = int.Parse(items[25]);
					if(Base64CRCUtilcs.VerifyBase64StrByCRCCode(szFull_data, crc))
					{
						return true;
					}
				}
				catch(Exception ex)
				{
					APSTLw.Lw.Dummy(ex);
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Symbol lines omit SymbolCount, so they have one item fewer than IsTableData expects:
		/// Columns.Count + 2 after the leading tab is restored.
		/// </summary>
		private static bool IsSymbolTableData(DataTable table, string linestring)
		{
			linestring = "\t" + linestring.Trim();
			string [] items = linestring.Split('\t');
			//デバイス数を除外しているため列数が1つ少ない
			if(items.Length == table.Columns.Count + 2)
			{
				if(items[items.Length-1].EndsWith("\r"))
				{
					items[items.Length-1] = items[items.Length-1].Substring(0, items[items.Length-1].Length-1);
				}
				if(items[1] == "<" + table.TableName + ">" && items[items.Length-1] == "</" + table.TableName + ">")
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same checks as IsNodePropertyTableData, applied to driver lines, whose connect directory
		/// text sits earlier. items[11] is the length, items[12] the chunk count and items[13] the
		/// CRC, and the chunks start at items[14].
		/// </summary>
		public static bool IsConnectDriverTableData(DataTable table, string linestring)
		{
			linestring = linestring.Trim();
			string [] items = linestring.Split('\t');
			if(items[items.Length-1].EndsWith("\r"))
			{
				items[items.Length-1] = items[items.Length-1].Substring(0, items[items.Length-1].Length-1);
			}
			if(items[0] != "<" + table.TableName + ">" || items[items.Length-1] != "</" + table.TableName + ">")
			{
				return false;
			}
			string szData_length = items[11];
			//コネクトディレクトリーがない場合
			if(szData_length.Trim() == "0")
			{
				if(items.Length >= table.Columns.Count + 1)
				{
					return true;
				}
			}
			else
			{
				try
				{
					uint blob_image_size = uint.Parse(items[12].Trim());
					if(items.Length != table.Columns.Count + 3 + blob_image_size)
					{
						return false;
					}
					string szFull_data = "";
					for(int i=0; i<blob_image_size; ++i)
					{
						szFull_data += items[14+i].Trim();
					}
					if(int.Parse(szData_length) != szFull_data.Length)
					{
						return false;
					}
					int crc = int.Parse(items[13]);
					if(Base64CRCUtilcs.VerifyBase64StrByCRCCode(szFull_data, crc))
					{
						return true;
					}
				}
				catch(Exception ex)
				{
					APSTLw.Lw.Dummy(ex);
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// Trims each line, which also removes the \r left by splitting CRLF text on \n. It then
		/// prepends a tab, so each line has the leading empty item the parsers expect. An empty
		/// line becomes a single tab.
		/// </summary>
		public static void EndTrimStrings(ref string [] szDatas)
		{
			for(int i=0; i<szDatas.Length; i++)
			{
				szDatas[i] = "\t" + szDatas[i].Trim();
			}
		}
	}
}
