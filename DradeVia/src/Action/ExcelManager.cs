/*
 * Drives one Excel automation session over COM. Open starts a hidden, non-interactive Excel
 * instance, opens one workbook and keeps the application, workbook collection, workbook and sheet
 * collection in fields. GetValue and SetValue find a worksheet by name and read or write a
 * rectangular block from a start cell, and Save writes the workbook back to its file. Open must
 * have succeeded before these calls, since they use the stored fields. Close and Dispose close the
 * workbook without saving, quit Excel and release every COM reference, as the per-call sheet and
 * range objects are released in finally blocks.
 */
using System;
using XL2000;

namespace DradeVia.Action
{
	//=²=²==================================
	public class ExcelManager : IDisposable
	{
		/// <summary>
		/// Each field stays set for the whole session and is cleared in Dispose, so a null field
		/// means nothing is open at that level.
		/// </summary>
		private Application m_xlApp = null;
		private Workbooks m_xlBooks = null;
		private Workbook m_xlBook = null;
		private Sheets m_xlSheets = null;

		//=²=²==================================
		/// <summary>
		/// ExcelManagerクラスのコンストラクタ
		/// </summary>
		//=²=²==================================
		public ExcelManager()
		{
		}

		//=²=²==================================
		/// <summary>
		/// 指定されたEXCELファイルを開く
		/// </summary>
		/// <param name="strPath"></param>
		/// <param name="bReadOnly"></param>
		/// <returns></returns>
		//=²=²==================================
		public bool Open( string strPath, bool bReadOnly )
		{
			try
			{
				// Screen updates, user input and alert dialogs are turned off so that Excel
				// prompts cannot block the automated calls.
				m_xlApp	= new Application();
				m_xlApp.ScreenUpdating = false;
				m_xlApp.WindowState = XlWindowState.xlMinimized;
				m_xlApp.Interactive = false;
				m_xlApp.DisplayAlerts = false;

				m_xlBooks = m_xlApp.Workbooks;
				// The third argument is the read-only flag; Type.Missing leaves every other open
				// option at Excel's default.
				m_xlBook = m_xlBooks.Open( strPath,
					Type.Missing, bReadOnly, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing );

				m_xlSheets = m_xlBook.Worksheets;
			}
			catch
			{
				// Releases whatever was created before the failure, so a failed Open leaves all
				// fields null and reports false.
				Close();
				return false;
			}
			return true;
		}

		//=²=²==================================
		/// <summary>
		/// 開いているEXCELファイルをクローズ
		/// </summary>
		//=²=²==================================
		public void Close()
		{
			Dispose();
		}

		//=²=²==================================
		/// <summary>
		/// 指定のシートから、指定したセル範囲の値を取得する
		/// </summary>
		/// <param name="strSheetName"></param>
		/// <param name="strStartCell"></param>
		/// <param name="intRowCnt"></param>
		/// <param name="intColCnt"></param>
		/// <returns></returns>
		//=²=²==================================
		public object[,] GetValue( string strSheetName, string strStartCell, int intRowCnt, int intColCnt )
		{
			Worksheet xlShe = null;
			try
			{
				bool bF = false;
				int intSheetCnt = m_xlSheets.Count;
				// COM collections are indexed from 1, so the loop runs from 1 to Count inclusive.
				for( int i = 1; i <= intSheetCnt; i ++ )
				{
					xlShe = m_xlSheets[i] as Worksheet;
					if( xlShe.Name == strSheetName )
					{
						bF = true;
						break;
					}
					// Each sheet that does not match is released before the next is fetched; the
					// matching one is kept and released in the outer finally.
					if( xlShe != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlShe ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlShe );
						xlShe = null;
					}
				}

				// An unknown sheet name gives null rather than an exception.
				if( bF == false )
				{
					return null;
				}

				Range xlRng1 = null;
				Range xlRng2 = null;
				object[,] data = null;
				try
				{
					// A row count of zero or below returns null without touching the sheet.
					if( intRowCnt > 0 )
					{
						xlRng1 = xlShe.get_Range( strStartCell, Type.Missing );
						// Resize grows the range from the start cell, for example start "B2" with
						// 3 rows and 2 columns covers B2:C4.
						xlRng2 = xlRng1.get_Resize( intRowCnt, intColCnt );
						data = (object[,])xlRng2.Value;
					}
					else
					{
						return null;
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					// Both ranges are released here even when reading throws, and the exception is
					// still passed on to the caller.
					if( xlRng1 != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlRng1 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlRng1 );
						xlRng1 = null;
					}

					if( xlRng2 != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlRng2 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlRng2 );
						xlRng2 = null;
					}
				}
				return data;
			}
			catch
			{
				throw;
			}
			finally
			{
				if( xlShe != null )
				{
					if( System.Runtime.InteropServices.Marshal.IsComObject( xlShe ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlShe );
					xlShe = null;
				}
			}
		}

		//=²=²==================================
		/// <summary>
		/// 指定したシートの、指定したセル範囲にデータをセットする
		/// </summary>
		/// <param name="strSheetName"></param>
		/// <param name="strStartCell"></param>
		/// <param name="data"></param>
		//=²=²==================================
		public void SetValue( string strSheetName, string strStartCell, object[,] data  )
		{
			Worksheet xlShe = null;

			// The array's own bounds set the size of the block that is written.
			int intRowCnt = data.GetLength( 0 );
			int intColCnt = data.GetLength( 1 );

			// An array with no rows writes nothing.
			if( intRowCnt < 1 )
			{
				return;
			}

			try
			{
				bool bF = false;
				int intSheetCnt = m_xlSheets.Count;
				for( int i = 1; i <= intSheetCnt; i ++ )
				{
					xlShe = m_xlSheets[i] as Worksheet;
					if( xlShe.Name == strSheetName )
					{
						bF = true;
						break;
					}
					if( xlShe != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlShe ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlShe );
						xlShe = null;
					}
				}

				if( bF == false )
				{
					// A missing sheet is added after the last one, given the requested name and
					// made very hidden, so it does not appear among the workbook's visible tabs.
					xlShe = m_xlSheets.Add(Type.Missing, m_xlSheets[m_xlSheets.Count], Type.Missing, Type.Missing) as Worksheet;
					xlShe.Name = strSheetName;
					xlShe.Visible = XlSheetVisibility.xlSheetVeryHidden;
				}

				Range xlRng1 = null;
				Range xlRng2 = null;
				try
				{
					if( intRowCnt > 0 )
					{
						xlRng1 = xlShe.get_Range( strStartCell, Type.Missing );
						xlRng2 = xlRng1.get_Resize( intRowCnt, intColCnt );
						// Assigning the whole array writes every cell of the block in one call.
						xlRng2.Value = data;
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					if( xlRng1 != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlRng1 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlRng1 );
						xlRng1 = null;
					}

					if( xlRng2 != null )
					{
						if( System.Runtime.InteropServices.Marshal.IsComObject( xlRng2 ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlRng2 );
						xlRng2 = null;
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if( xlShe != null )
				{
					if( System.Runtime.InteropServices.Marshal.IsComObject( xlShe ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( xlShe );
					xlShe = null;
				}
			}
		}

		//=²=²==================================
		/// <summary>
		/// EXCELブックを保存
		/// </summary>
		/// <returns></returns>
		//=²=²==================================
		public bool Save()
		{
			// Returns false when no workbook is open, and also when saving throws.
			if( m_xlBook == null )
			{
				return false;
			}

			try
			{
				m_xlBook.Save();
			}
			catch
			{
				return false;
			}

			return true;
		}

		//=²=²==================================
		/// <summary>
		/// 機器名をブックに書き込む (MachineName シートの A1)
		/// </summary>
		/// <param name="strMachineName"></param>
		/// <returns></returns>
		//=²=²==================================
		public bool SetMachineName( string strMachineName )
		{
			try
			{
				// Writes the name as a one-cell block into A1 of the "MachineName" sheet, creating
				// that sheet hidden if it is absent; any exception becomes false.
				SetValue( "MachineName", "A1", new object[,] { { strMachineName } } );
			}
			catch
			{
				return false;
			}
			return true;
		}

		//=²=²==================================
		/// <summary>
		/// EXCELブックを保存 (開いたファイルへ)
		/// </summary>
		/// <param name="strPath">開いたファイル</param>
		/// <returns></returns>
		//=²=²==================================
		public bool Save( string strPath )
		{
			// strPath is not used; the workbook is saved to the file it was opened from.
			return Save();
		}

		//=²=²==================================
		/// <summary>
		/// オブジェクトの破棄
		/// </summary>
		//=²=²==================================
		public void Dispose()
		{
			// References are released from the innermost object outward: the sheets first, then
			// the workbook, the collection and the application. Fields are set to null as they go,
			// so a second call does nothing.
			if( m_xlSheets != null )
			{
				if( System.Runtime.InteropServices.Marshal.IsComObject( m_xlSheets ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_xlSheets );
				m_xlSheets = null;
			}

			if( m_xlBook != null )
			{
				try
				{
					// Close(false) discards unsaved changes; the finally still releases the
					// workbook if Close throws.
					m_xlBook.Close( false, Type.Missing, Type.Missing );
				}
				finally
				{
					if( System.Runtime.InteropServices.Marshal.IsComObject( m_xlBook ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_xlBook );
					m_xlBook = null;
				}
			}

			if( m_xlBooks != null )
			{
				if( System.Runtime.InteropServices.Marshal.IsComObject( m_xlBooks ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_xlBooks );
				m_xlBooks = null;
			}

			if( m_xlApp != null )
			{
				try
				{
					// Quit ends the Excel instance started by Open, and the reference is released
					// even if Quit throws.
					m_xlApp.Quit();
				}
				finally
				{
					if( System.Runtime.InteropServices.Marshal.IsComObject( m_xlApp ) ) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_xlApp );
					m_xlApp = null;
				}
			}
		}
	}
}
