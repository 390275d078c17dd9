/*
 * Builds a tab-separated text block for node rows, wraps it in <npj> tags and puts it on the
 * clipboard through CopyManager. For each node, NodePropertyCopy appends a node section, then one
 * section for each connect-driver row with the same NodeID, then a PLC header and PLC lines. Each
 * section is a header line between "<!--" and "-->", followed by a data line wrapped in tags named
 * after the row's table. Extension data is written as base64 split into chunks of
 * ExcelCellMaxStrLen characters, after its length, chunk count and CRC32.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using ObsaTia.Data;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Station
{
	public class StationManager
	{
		/// <summary>
		/// Chunk length for extension base64 text; every chunk except the last has exactly this
		/// length.
		/// </summary>
		public  const	int		ExcelCellMaxStrLen=31735;

		#region ノードプロパティコピー
		public static void NodePropertyCopy( DataRow[] row,
											 DataTable dtConnectDriver,
											 DataTable dtConnectPLC )
		{
			CopyManager HexCopy = new CopyManager();
			string szOut = "<npj>\r\n";
			for( int i=0; i < row.Length; i++ )
			{
				// Detached rows are skipped and add nothing to the output.
				if( row[i].RowState == DataRowState.Detached ) continue;

				//Button,Lamp,NumericDisplay,StringDisplay,Switch,WordSwitch,Shunt共通ノードプロパティ
				MakeNodePropertyCopy( row[i],HexCopy, ref szOut );

				// 上記ノードの接続ドライバ
				DataRow[] rowConnectDriver=dtConnectDriver.Select("NodeID = "+row[i][1]);
				// Driver and PLC rows are matched on the node's column 1 value, which is placed
				// into the filter expression as is.
				for(int j=0;j<rowConnectDriver.Length;j++)
					MakeConnectDriverCopy(rowConnectDriver[j],dtConnectDriver,ref szOut);

				//	上記ノードのＰＬＣ接続先
				DataRow[] rowConnectPLC=dtConnectPLC.Select("NodeID = "+row[i][1]);
				// The PLC header is written even when no PLC row matches.
				szOut += "\t" + HexCopy.MakeColumnHeader( dtConnectPLC );
				for( int j=0;j<rowConnectPLC.Length;j++ )
					szOut += "\t" + HexCopy.MakeCopyString( rowConnectPLC[j],
					HexCopy.GetEditStrings(dtConnectPLC) );
			}
			szOut += "</npj>\r\n";
			HexCopy.SetClipboard( szOut );
		}
		#endregion
		
		#region Basic共通プロパティ
		private static void MakeConnectDriverCopy(DataRow row,
											   DataTable dtConnectDriver,
											   ref string szOut)
		{
			ObsaTia.Class.T_ConnectDriver driver = new ObsaTia.Class.T_ConnectDriver();
			driver.Row = row;

			bool is_ext_file =false;
			// ExtFile is used directly as base64 text; a null or empty value gives the short form,
			// whose single length column is filled with 0.
			if( driver.ExtFile != null && driver.ExtFile != "" )
			{
				is_ext_file = true;
			}

			if( is_ext_file )
			{
				//拡張データがある場合の分割コーディング
				string base64_data = driver.ExtFile;

				szOut += "\t" + MakeBaseColumnHeader(dtConnectDriver);
				szOut += "\t" + MakeExtFileColumnHeader( base64_data );
				szOut += "\t-->\r\n";
				szOut += "\t" + MakeCopyDataString(row);
				szOut += "\t" + MakeExtFileDataString( base64_data );
				szOut += "\t</"+row.Table.TableName+">\r\n";
			}
			else
			{
				szOut += "\t" + MakeBaseColumnHeader(dtConnectDriver);
				szOut += "\t" + StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_StrLen );
				szOut += "\t-->\r\n";
				szOut += "\t" + MakeCopyDataString(row);
				szOut += "\t0";
				szOut += "\t</"+dtConnectDriver.TableName+">\r\n";
			}
		}

		//コピーヘッダを作成
		public static string MakeBaseColumnHeader( DataTable dt )
		{
			string szOut = "";

			//header
			if( dt != null )
			{
				szOut += "<!--";
				// The last two columns are left out here and in MakeCopyDataString, so header and
				// data columns line up.
				for( int i=0; i < dt.Columns.Count - 2; i++ )
				{
					string szHeaderColumnName = StringManager.GetString(dt.TableName + "." + i.ToString());
					// A string-table name keyed TableName.index is used when found, with any
					// (Field) in it replaced by the column name; otherwise the raw column name is
					// used.
					if( szHeaderColumnName == null )
						szOut += "\t" + dt.Columns[i].ColumnName;
					else
						szOut += "\t" + szHeaderColumnName.Replace( "(Field)", dt.Columns[i].ColumnName );
				}
			}
			
			return szOut;
		}
		#endregion

		#region ノードプロパティ
		//Row-->文字列
		public static string MakeCopyDataString( DataRow row )
		{
			return MakeCopyDataString( row, null );
		}
		//Row-->文字列
		public static string MakeCopyDataString( DataRow row, CopyManager cm )
		{
			string szOut="";

			//row data
			if( row != null )
			{
				string[] szItems = null;
				if( cm != null )
					szItems = cm.GetEditStrings( row.Table );

				szOut += "<"+row.Table.TableName+">";
				for( int i=0; i < row.Table.Columns.Count - 2; i++ )
				{
					// FieldDecode is used only when CopyManager returns a nonempty edit-string
					// array; otherwise each value's ToString is written.
					if( cm != null && szItems != null  && szItems.Length > 0 )
						szOut += "\t" + cm.FieldDecode( row[i], szItems[i], row.Table.Columns[i].ColumnName, new string[]{} );
					else
						szOut += "\t" + row[i].ToString();
				}
			}

			return szOut;
		}
		
		//Basic共通プロパティ
		private static void MakeNodePropertyCopy( DataRow row, CopyManager cm, ref string szOut)
		{
			ObsaTia.Class.T_NodeProperty np = new ObsaTia.Class.T_NodeProperty();
			np.Row = row;
			byte[] tag = np.TagData;

			// Nonempty TagData is base64 encoded first and written with split columns; null or
			// empty TagData gives the short form with a 0 length.
			if( tag != null && tag.Length > 0  )
			{
				string base64_data = Convert.ToBase64String( tag );

				szOut += "\t" + MakeBaseColumnHeader(row.Table);
				szOut += "\t" + MakeExtFileColumnHeader( base64_data );
				szOut += "\t-->\r\n";
				szOut += "\t" + MakeCopyDataString(row, cm);
				szOut += "\t" + MakeExtFileDataString( base64_data );
				szOut += "\t</"+row.Table.TableName+">\r\n";
			}
			else
			{
				szOut += "\t" + MakeBaseColumnHeader(row.Table);
				szOut += "\t" + StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_StrLen );
				szOut += "\t-->\r\n";
				szOut += "\t" + MakeCopyDataString(row, cm);
				szOut += "\t0";
				szOut += "\t</"+row.Table.TableName+">\r\n";
			}
		}
		#endregion
		#region 拡張データコピーヘッダを作成
		private static string MakeExtFileColumnHeader( string ext_base64_data )
		{
			int split_number = APSTEnv.DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber( ext_base64_data.Length );

			string szHeader = StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_StrLen );
			szHeader += "\t" + StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_SplitLen );			//分割数
			szHeader += "\t" + StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_VerificationKey );	//ベースデータCRC

			string szDataPrefix = StringManager.GetString( SMK.ConnectDriver_ExtFileDataColumn_DataPrefix );	//データ頭

			for( int i = 1; i <= split_number; i++ )
			{
				// The format 0# pads to two digits, so 1 gives 01 and 12 gives 12.
				szHeader += "\t" + szDataPrefix + i.ToString("0#");
			}
			return szHeader;
		}
		//拡張データ-->文字列
		private static string MakeExtFileDataString( string ext_base64_data )
		{
			int base64_data_len = ext_base64_data.Length;
			int split_number = APSTEnv.DEF_MAXIMIZE_NUMBER.GetExtFileSplitNumber( ext_base64_data.Length );
			int base64_data_crc32 = ObsaTia.Data.Base64CRCUtilcs.GetCRC32( ext_base64_data );

			string szOut = base64_data_len.ToString();
			szOut += "\t" + split_number.ToString();
			// Length, chunk count and CRC32 fill the three fixed header columns that come before
			// the chunk columns.
			szOut += "\t" + base64_data_crc32.ToString();

			for( int i = 0; i < split_number; i++ )
			{
				//ExcelCellMaxStrLen文字で分割
				if( i == split_number - 1 )
				{
					// The last chunk takes the rest: 70000 characters in 3 chunks start at 0,
					// 31735 and 63470, and the last one is 6530 long.
					szOut += "\t" + ext_base64_data.Substring( i * ExcelCellMaxStrLen, ext_base64_data.Length - i * ExcelCellMaxStrLen );
				}
				else
				{
					szOut += "\t" + ext_base64_data.Substring( i * ExcelCellMaxStrLen, ExcelCellMaxStrLen );
				}
			}

			return szOut;
		}
		#endregion
	}
}
