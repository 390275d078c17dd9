/*
 * Edits a working copy of a VAR file's variables, user data types and worksheets in a modal
 * dialog, imports variables from CSV files and data types from IEC text files, and offers to save
 * on OK. Initialize must run before the form is shown: it loads m_VARFile and clones its entry
 * array into m_MyVAREntryList. The Load handler then reads that array when it fills the worksheet
 * combo box and rebuilds m_VarNameTable. Edits go through AddVAREntry, RemoveVAREntry and
 * ModifyVAREntry, which keep the array, the counter and the name table aligned and record the
 * change state. CSV import fills the staging copies m_ImpVAREntryList and m_ImpVarNameTable, which
 * replace the live list only on success. ImportFile restores worksheet or data type snapshots when
 * an import fails or is cancelled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Resources;
using EditDriver;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// Summary description for VAREntryList.
	/// </summary>
	public class VAREntryList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container that owns the tooltip component; Dispose releases it along with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Loaded VAR file. Its data type and worksheet lists are edited in place by this form and
		/// its child dialogs. Variable entries are edited in m_MyVAREntryList and reach the file
		/// only when btOK_Click calls SaveVARFile.
		/// </summary>
		public VARFile m_VARFile;
		/// <summary>
		/// Supplies model information, default addresses and address text conversion; set by
		/// Initialize and used by OK validation, adding variables and CSV address checks.
		/// </summary>
		private EXTFile m_EXTFile;
		/// <summary>
		/// Supplies m_MaxVARCount, the upper limit on variable entries checked by both the normal
		/// add path and the import add path.
		/// </summary>
		private XMLFile m_XMLSettings;

		/// <summary>
		/// Model code handed to VARFile.Initialize, GetDefaultAddress and each VarEdit dialog so
		/// addresses are interpreted for the same model.
		/// </summary>
		public ushort	m_usModel;

		/// <summary>
		/// Number of live entries; add, remove and import reallocate m_MyVAREntryList to exactly
		/// this length, so the two stay equal.
		/// </summary>
		private int m_VAREntryCount;
		/// <summary>
		/// Working copy of the variable entries; tree nodes in the variable list store indexes into
		/// this array in their Tag.
		/// </summary>
		private VAREntry[] m_MyVAREntryList;
		private Hashtable m_TblVAREntry;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btImport;
		private System.Windows.Forms.OpenFileDialog ImportFileDialog;
		private System.Windows.Forms.TreeView tvEntryList;
		private System.Resources.ResourceManager m_rmString;
		private System.Windows.Forms.Button btEditVar;
		private System.Windows.Forms.ToolTip ttVarInformation;
		private System.Windows.Forms.Label lbWorkSheet;
		private System.Windows.Forms.ComboBox cbWorksheet;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.ComboBox cbListType;
		private System.Windows.Forms.Label lbListType;
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.Label lbVariableDataName;
		private System.Windows.Forms.TextBox tbVarFileName;
		private System.Windows.Forms.Button btView;
		/// <summary>
		/// Name shown in tbVarFileName; btOK_Click compares the text box against it to detect a
		/// rename and stores the trimmed text after a successful save.
		/// </summary>
		public string m_strVARFileName;
		private SaveFileDialog SaveFileDialog;

		// When "true", VARFile is being edited in an offline mode where rename variable
		// is needed to be supported, and the number of variables are not increasing.
		public bool	m_bSupportRenameVariable;

		/// <summary>
		/// Reset to OVERWRITE_ASK at the start of every CSV or IEC import, then switched to all or
		/// none when the user ticks apply-to-all in the overwrite confirmation.
		/// </summary>
		private int m_OverWriteMode = 0;		// 0:ask / 1:Yes ( over write ) / 2:No ( skip )
		/// <summary>
		/// Lines of the form "name:reason" gathered while importing; LogFailedData writes them to
		/// the error log file.
		/// </summary>
		private ArrayList m_FailedVariablesLog;
		/// <summary>
		/// Count of rows or data types rejected during the current import, shown in the completion
		/// message and the log header.
		/// </summary>
		private int m_ImportFailCount;
		/// <summary>
		/// Count of IEC data types actually added or replaced, used for the IEC completion message
		/// and to decide whether the file changed.
		/// </summary>
		private int m_ImportDataTypeCount;
		/// <summary>
		/// Change state: 0 means unchanged, -1 means a full change, -2 means only rename-style
		/// changes; SetFileChanged decides which value is stored.
		/// </summary>
		private int m_iFileChanged;

		/// <summary>
		/// False puts the dialog in view-only mode; the value is also passed to every child editor
		/// so they open read-only.
		/// </summary>
		private bool m_bEnableEdit = true;

		/// <summary>
		/// Numeric values match the integers kept in m_OverWriteMode, which is stored as int and
		/// compared through casts.
		/// </summary>
		enum OVERWRITE_OPTIONS
		{
			OVERWRITE_ASK = 0,
			OVERWRITE_ALL,
			OVERWRITE_NONE
		}

		// インポート時のリザルトコード
		enum RESULT_IMPORT
		{
			/// <summary>
			/// Returned by ImportFile and its helpers; anything but SUCCESS makes ImportFile
			/// restore its snapshot.
			/// </summary>
			SUCCESS = 0,
			CANCEL,
			FAILURE
		}


		/// <summary>
		/// Maps a "worksheet.name" key to the entry's index in m_MyVAREntryList; AddVAREntry
		/// consults it to reject duplicate names within one worksheet.
		/// </summary>
		private Hashtable m_VarNameTable;
		/// <summary>
		/// Staging array for CSV import, sized to the current count plus one slot per data row;
		/// only the first m_ImpVAREntryCount slots are filled.
		/// </summary>
		private	VAREntry[] m_ImpVAREntryList = null;
		/// <summary>
		/// Next free slot in m_ImpVAREntryList, which is also the count of staged entries.
		/// </summary>
		private int m_ImpVAREntryCount = 0;

		/// <summary>
		/// Staging copy of m_VarNameTable during CSV import; null outside an import, in which case
		/// AddImpVarNameTable does nothing.
		/// </summary>
		private Hashtable m_ImpVarNameTable;



		// Constants
		private const int VARIABLE_LIST = 0; 
		/// <summary>
		/// The four list constants follow the item order of cbListType, so SelectedIndex can be
		/// compared with them directly.
		/// </summary>
		private const int STRUCTURE_LIST = 1; 
		private const	int	ARRAY_LIST = 2; 
		private const int WORKSHEET_LIST = 3; 

		public VAREntryList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Tables are created empty here; m_VarNameTable is filled by SyncVarNameTable when the
			// form loads.
			m_TblVAREntry = new Hashtable();
			m_VarNameTable = new Hashtable();
			m_ImpVarNameTable = null;
			m_ImpVAREntryCount = 0;
			m_ImpVAREntryList = null;

			m_EXTFile = null;
			m_XMLSettings = null;
			// An empty VARFile exists from construction, but it has no content until Initialize
			// calls its Initialize method.
			m_VARFile = new VARFile();

			// For this namespace the resource base name is "BradeVel.Drivers.PRIVATO.String".
			string rmName = string.Format( "{0}.String",GetType().Namespace );
			m_rmString = new ResourceManager( rmName,System.Reflection.Assembly.GetExecutingAssembly() );

			m_OverWriteMode = 0;
			m_FailedVariablesLog = new ArrayList();
			m_ImportFailCount = 0;
			m_ImportDataTypeCount = 0;

			// A freshly constructed dialog starts in the unchanged state.
			ResetFileChanged();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Others

		public bool	Initialize( EXTFile ExtFile,	XMLFile	XMLSettings,
			ushort usModel,	string strVARFileName, bool bEnableEdit, bool bSupportRenameVariable )
		{
			// Stores the collaborators first because m_VARFile.Initialize reads the EXT file and
			// model; on failure it returns false before any control is filled.
			m_EXTFile = ExtFile;
			m_XMLSettings = XMLSettings;
			m_usModel = usModel;
			if ( m_VARFile.Initialize( m_EXTFile, m_usModel ) == false ){
				return false;
			}

			tbVarFileName.Text = strVARFileName;
			m_strVARFileName = strVARFileName;

			// Copies the count and array that VARFile loaded; every later edit on the dialog works
			// on this copy.
			m_VAREntryCount = m_VARFile.m_VAREntryCount;
			m_MyVAREntryList = new VAREntry[m_VAREntryCount];
			// VAREntry is a struct, since it is declared and filled field by field without new, so
			// cloning the array copies every entry, and edits here leave m_VARFile.m_VAREntryList
			// untouched until save. The array created on the line above is replaced by this clone.
			m_MyVAREntryList = (VAREntry[])m_VARFile.m_VAREntryList.Clone();
			// At this point cbWorksheet has no items and SelectedIndex is -1, so no entry matches
			// and the tree stays empty until the Load handler selects a worksheet and redraws.
			DrawTree( m_MyVAREntryList );

			m_bEnableEdit = bEnableEdit;
			// Every editing control follows the edit flag; btView is the only button enabled in
			// the opposite case.
			btAdd.Enabled = m_bEnableEdit;
			btDelete.Enabled = m_bEnableEdit;
			btEditVar.Enabled = m_bEnableEdit;
			btImport.Enabled = m_bEnableEdit;
			btView.Enabled = false;
			tbVarFileName.Enabled = m_bEnableEdit;

			// In view-only mode OK is hidden, Cancel is relabelled as a close button and View
			// opens the selected item read-only.
			if (!m_bEnableEdit)
			{
				btOK.Enabled = false;
				btOK.Visible = false;
				btCancel.Text = m_rmString.GetString( "VAR_TITLE_CLOSE" );
				btView.Enabled = true;
			}

			// Read by SetFileChanged to decide whether a rename-only edit is recorded as -2
			// instead of -1.
			m_bSupportRenameVariable = bSupportRenameVariable;

			return true;
		}

		// 以下にVAREntryあるいはVar名の登録・削除処理・検索処理を記述する

		// Keyを作成する
		private	string CreateHashKey( VAREntry varEnty )
		{
			// Worksheet 2 and name "Motor" give the key "2.Motor", so the same name in two
			// worksheets yields two distinct keys.
			return ( CreateHashKey( varEnty.m_usWorkSheet, varEnty.m_strVarName ) );
		}

		private	string CreateHashKey( ushort usWorkSheet, string strVarName )
		{
			return ( string.Format( "{0}.{1}", usWorkSheet, strVarName ) );
		}

		// 変数をVarNameTableに追加する
		private	void AddVarNameTable( VAREntry addVarEntry, int	val )
		{
			// Does nothing without a table. An existing key keeps its first index, matching how
			// SyncVarNameTable treats duplicates.
			if ( m_VarNameTable == null )
			{
				return;
			}

			string varKey = CreateHashKey( addVarEntry );
			
			if ( !m_VarNameTable.ContainsKey( varKey ) )
			{
				m_VarNameTable.Add( varKey, val );
			}
		}

		// 変数をImpVarNameTableに追加する
		private	void AddImpVarNameTable( VAREntry addVarEntry, int val )
		{
			if ( m_ImpVarNameTable == null )
			{
				return;
			}

			// The staging table uses the same key format as the live table, so a CSV row clashes
			// only with a variable in the same worksheet.
			string varKey = CreateHashKey( addVarEntry );

			if ( !m_ImpVarNameTable.ContainsKey( varKey ) )
			{
				m_ImpVarNameTable.Add( varKey,	val );
			}
		}

		// 新しい変数エントリへ追加する。
		private	void AddVAREntry(VAREntry stVAREntryIn)
		{
			// Interactive add: runs the duplicate-name check and redraws the tree.
			AddVAREntry( stVAREntryIn, false );
		}

		// 新しい変数エントリへ追加する。
		private	void AddVAREntry(VAREntry stVAREntryIn, bool bImport )
		{
			// Entries with an empty name are dropped silently, with no message and no change flag.
			if( stVAREntryIn.m_strVarName == "" )
			{
				return ;
			}

			// When bImport is true the duplicate check and the tree redraw are both skipped,
			// leaving them to the caller.
			if ( !bImport )
			{
				if ( DoesVarNameExist( stVAREntryIn ) )
				{
					MessageBox.Show( this,
						m_rmString.GetString( "VAR_MSG_SAME_VAR_NAME" ), 
						m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
			}

			int VAREntryCount = m_VAREntryCount;
			// With m_MaxVARCount of 100 and 100 entries, 100 < 101 holds and the entry is refused
			// before anything changes.
			if (m_XMLSettings.m_MaxVARCount < m_VAREntryCount + 1)
			{
				MessageBox.Show( this,
					m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ), 
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// The counter is raised before the array is rebuilt, and the saved value is restored
			// if the limit check below fails, so counter and array never disagree.
			m_VAREntryCount ++;

			if ( m_XMLSettings.m_MaxVARCount < m_VAREntryCount )
			{
				MessageBox.Show( this,
					m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ), 
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				m_VAREntryCount = VAREntryCount;
				return;
			}

			//
			// Create the new array.
			//
			VAREntry[] varEntries = new VAREntry[m_VAREntryCount];
			//
			// Copy into the new array the previous elements.
			//
			m_MyVAREntryList.CopyTo( varEntries, 0 );
			
			// The new entry always goes last, at index count-1, and that index is recorded in the
			// name table below.
			varEntries[m_VAREntryCount-1] = stVAREntryIn;
			m_MyVAREntryList = null;
			// The enlarged array replaces the old one; existing indexes stay valid because nothing
			// before the new slot moves.
			m_MyVAREntryList = (VAREntry[])varEntries.Clone();
			if ( !bImport )
			{
				DrawTree( m_MyVAREntryList );
			}

			AddVarNameTable( stVAREntryIn, m_VAREntryCount - 1 );
			SetFileChanged();
		}

		// 新しい変数エントリへ追加する。
		private	void AddImpVAREntry(VAREntry stVAREntryIn)
		{
			// Works only after ImportCSVFile has prepared a staging array, and writes into the
			// next free slot instead of reallocating.
			if ( m_ImpVAREntryList == null || m_ImpVAREntryList.Length == 0 )
			{
				return ;
			}

			if( stVAREntryIn.m_strVarName.Length == 0 )
			{
				return ;
			}

			// The limit covers existing entries plus staged ones, because the staging list starts
			// as a copy of the live list.
			if (m_XMLSettings.m_MaxVARCount < m_ImpVAREntryCount + 1)
			{
				MessageBox.Show( this,
					m_rmString.GetString( "VAR_MSG_VAR_COUNT_OVER" ), 
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// Guards against writing past the slots allocated for the CSV rows.
			if ( m_ImpVAREntryList.Length <= m_ImpVAREntryCount )
			{
				return;
			}
			m_ImpVAREntryList[m_ImpVAREntryCount] = stVAREntryIn;

			// The slot index is recorded before the counter moves, so the table points at the
			// entry just written.
			AddImpVarNameTable( stVAREntryIn, m_ImpVAREntryCount );

			m_ImpVAREntryCount ++;
			SetFileChanged();
		}

		// 指定した配列の変数エントリを削除する。
		private void RemoveVAREntry( int VAREntryIndex, bool updateTree )
		{
			//
			// Create the new array.
			//
			if ( VAREntryIndex >= m_VAREntryCount )
			{
				return;
			}

			// Indexes at or beyond the count are ignored. With entries [A,B,C,D] and index 1, the
			// count becomes 3 and the new array is [A,C,D].
			m_VAREntryCount --;

			// Kept before the array is rebuilt because its key is needed to update the name table
			// afterwards.
			VAREntry rmVarEntry = m_MyVAREntryList[ VAREntryIndex ];

			VAREntry[] varEntries = new VAREntry[m_VAREntryCount];
			int i;
			for( i = 0; i < VAREntryIndex; i++ )
			{
				varEntries[i] = m_MyVAREntryList[i];
			}
			// The stuff after item to be removed.
			for( i = VAREntryIndex; i < m_VAREntryCount; i++ )
			{
				varEntries[i] = m_MyVAREntryList[i + 1];
			}

			m_MyVAREntryList = null;
			m_MyVAREntryList = new VAREntry[m_VAREntryCount];
			// The array created on the line above is replaced by the clone; only the clone's
			// length and contents matter.
			m_MyVAREntryList = ( VAREntry[] )varEntries.Clone();
	
			// Every entry after the removed one moves down one index, so the name table is
			// rebuilt, not just one key dropped.
			RemoveVarNameTable( rmVarEntry );

			// Callers that remove several entries in a loop pass false and redraw once at the end.
			if ( updateTree )
			{
				DrawTree( m_MyVAREntryList );
			}
			SetFileChanged();
		}

		// 変数を VarNameTableから削除する
		private	void RemoveVarNameTable( VAREntry rmVarEntry )
		{
			// An empty or missing table means there is nothing to rebuild.
			if ( m_VarNameTable == null || m_VarNameTable.Count <= 0 )
			{
				return;
			}

			string varKey = CreateHashKey( rmVarEntry );

			if ( m_VarNameTable.ContainsKey( varKey ) )
			{
				m_VarNameTable.Remove( varKey );
				// A full rebuild from m_MyVAREntryList renumbers every index that shifted during
				// removal.
				SyncVarNameTable();
			}
		}

		// 指定した配列の変数エントリを編集する。
		private void ModifyVAREntry(int VAREntryIndex, VAREntry stVAREntryIn)
		{
			// Interactive edit: the tree is redrawn after the entry is replaced.
			ModifyVAREntry( VAREntryIndex, stVAREntryIn, false );
		}

		// 指定した配列の変数エントリを編集する。
		private void ModifyVAREntry(int VAREntryIndex, VAREntry stVAREntryIn, bool bImport)
		{
			// Same data type and worksheet means only name, comment or address changed;
			// SetFileChanged may then record a rename-only change.
			bool bOnlyRename = false;
			if ((m_MyVAREntryList[VAREntryIndex].m_usDataType == stVAREntryIn.m_usDataType) &&
				(m_MyVAREntryList[VAREntryIndex].m_usWorkSheet == stVAREntryIn.m_usWorkSheet))
			{
				bOnlyRename = true;
			}
			VAREntry oldVarEntry = m_MyVAREntryList[VAREntryIndex];
			VAREntry newVarEntry = stVAREntryIn;

			// The replacement happens before the table update, which needs the old entry kept in
			// oldVarEntry.
			m_MyVAREntryList[VAREntryIndex] = stVAREntryIn;

			// Moves the stored index from the old key to the new one, so renaming or changing
			// worksheet keeps duplicate detection accurate.
			ModifyVarNameTable( oldVarEntry, newVarEntry );
			SetFileChanged( bOnlyRename );

			if ( !bImport )
			{
				DrawTree( m_MyVAREntryList );
			}
		}

		/// <summary>
		/// Staging counterpart of ModifyVAREntry used when a CSV row overwrites an existing name:
		/// it replaces the slot and rekeys m_ImpVarNameTable without redrawing.
		/// </summary>
		private void ModifyImportVAREntry(int VAREntryIndex, VAREntry stVAREntryIn)
		{
			bool bOnlyRename = false;
			if ((m_ImpVAREntryList[VAREntryIndex].m_usDataType == stVAREntryIn.m_usDataType) &&
				(m_ImpVAREntryList[VAREntryIndex].m_usWorkSheet == stVAREntryIn.m_usWorkSheet))
			{
				bOnlyRename = true;
			}
			VAREntry oldVarEntry = m_ImpVAREntryList[VAREntryIndex];
			VAREntry newVarEntry = stVAREntryIn;

			m_ImpVAREntryList[VAREntryIndex] = stVAREntryIn;

			ModifyImpVarNameTable( oldVarEntry, newVarEntry );
			SetFileChanged( bOnlyRename );
		}

		// ImpVarNameTableの要素を変更する
		private	void ModifyImpVarNameTable( VAREntry oldVarEntry, VAREntry newVarEntry )
		{
			if ( m_ImpVarNameTable == null || m_ImpVarNameTable.Count <= 0 )
			{
				return;
			}

			string oldVarKey = CreateHashKey( oldVarEntry );
			string newVarKey = CreateHashKey( newVarEntry );

			// Nothing to move when the key is unchanged, for example when only the comment or
			// address differs.
			if ( oldVarKey.CompareTo( newVarKey ) == 0 )
			{	// 変更なし
				return;
			}

			// The index stored under the old key is carried over to the new key; if the new key is
			// already taken, the old index is dropped.
			int val = (int)m_ImpVarNameTable[oldVarKey];

			m_ImpVarNameTable.Remove( oldVarKey );
			if ( !m_ImpVarNameTable.ContainsKey( newVarKey ) )
			{
				m_ImpVarNameTable.Add( newVarKey, val );
			}
		}

		// VarNameTableの要素を変更する
		private	void ModifyVarNameTable( VAREntry oldVarEntry, VAREntry newVarEntry )
		{
			if ( m_VarNameTable == null || m_VarNameTable.Count <= 0 )
			{
				return;
			}

			string oldVarKey = CreateHashKey( oldVarEntry );

			// Unlike the staging version there is no early exit: with an unchanged key, removing
			// and re-adding stores the same index again.
			int val = (int)m_VarNameTable[oldVarKey];

			m_VarNameTable.Remove( oldVarKey );
			string newVarKey = CreateHashKey( newVarEntry );
			if ( !m_VarNameTable.ContainsKey( newVarKey ) )
			{
				m_VarNameTable.Add( newVarKey, val );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VAREntryList));
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btImport = new System.Windows.Forms.Button();
			this.btAdd = new System.Windows.Forms.Button();
			this.btDelete = new System.Windows.Forms.Button();
			this.btEditVar = new System.Windows.Forms.Button();
			this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.tvEntryList = new System.Windows.Forms.TreeView();
			this.ttVarInformation = new System.Windows.Forms.ToolTip(this.components);
			this.lbWorkSheet = new System.Windows.Forms.Label();
			this.cbWorksheet = new System.Windows.Forms.ComboBox();
			this.cbListType = new System.Windows.Forms.ComboBox();
			this.lbListType = new System.Windows.Forms.Label();
			this.lbVariableDataName = new System.Windows.Forms.Label();
			this.tbVarFileName = new System.Windows.Forms.TextBox();
			this.btView = new System.Windows.Forms.Button();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// btOK
			// 
			this.btOK.AccessibleDescription = resources.GetString("btOK.AccessibleDescription");
			this.btOK.AccessibleName = resources.GetString("btOK.AccessibleName");
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOK.Anchor")));
			this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
			this.btOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOK.Dock")));
			this.btOK.Enabled = ((bool)(resources.GetObject("btOK.Enabled")));
			this.btOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOK.FlatStyle")));
			this.btOK.Font = ((System.Drawing.Font)(resources.GetObject("btOK.Font")));
			this.btOK.Image = ((System.Drawing.Image)(resources.GetObject("btOK.Image")));
			this.btOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.ImageAlign")));
			this.btOK.ImageIndex = ((int)(resources.GetObject("btOK.ImageIndex")));
			this.btOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOK.ImeMode")));
			this.btOK.Location = ((System.Drawing.Point)(resources.GetObject("btOK.Location")));
			this.btOK.Name = "btOK";
			this.btOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOK.RightToLeft")));
			this.btOK.Size = ((System.Drawing.Size)(resources.GetObject("btOK.Size")));
			this.btOK.TabIndex = ((int)(resources.GetObject("btOK.TabIndex")));
			this.btOK.Text = resources.GetString("btOK.Text");
			this.btOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btOK, resources.GetString("btOK.ToolTip"));
			this.btOK.Visible = ((bool)(resources.GetObject("btOK.Visible")));
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
			this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
			this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
			this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
			this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
			this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
			this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
			this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
			this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
			this.btCancel.Name = "btCancel";
			this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
			this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
			this.btCancel.Text = resources.GetString("btCancel.Text");
			this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btCancel, resources.GetString("btCancel.ToolTip"));
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btImport
			// 
			this.btImport.AccessibleDescription = resources.GetString("btImport.AccessibleDescription");
			this.btImport.AccessibleName = resources.GetString("btImport.AccessibleName");
			this.btImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btImport.Anchor")));
			this.btImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btImport.BackgroundImage")));
			this.btImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btImport.Dock")));
			this.btImport.Enabled = ((bool)(resources.GetObject("btImport.Enabled")));
			this.btImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btImport.FlatStyle")));
			this.btImport.Font = ((System.Drawing.Font)(resources.GetObject("btImport.Font")));
			this.btImport.Image = ((System.Drawing.Image)(resources.GetObject("btImport.Image")));
			this.btImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.ImageAlign")));
			this.btImport.ImageIndex = ((int)(resources.GetObject("btImport.ImageIndex")));
			this.btImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btImport.ImeMode")));
			this.btImport.Location = ((System.Drawing.Point)(resources.GetObject("btImport.Location")));
			this.btImport.Name = "btImport";
			this.btImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btImport.RightToLeft")));
			this.btImport.Size = ((System.Drawing.Size)(resources.GetObject("btImport.Size")));
			this.btImport.TabIndex = ((int)(resources.GetObject("btImport.TabIndex")));
			this.btImport.Text = resources.GetString("btImport.Text");
			this.btImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btImport.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btImport, resources.GetString("btImport.ToolTip"));
			this.btImport.Visible = ((bool)(resources.GetObject("btImport.Visible")));
			this.btImport.Click += new System.EventHandler(this.btImport_Click);
			// 
			// btAdd
			// 
			this.btAdd.AccessibleDescription = resources.GetString("btAdd.AccessibleDescription");
			this.btAdd.AccessibleName = resources.GetString("btAdd.AccessibleName");
			this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btAdd.Anchor")));
			this.btAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btAdd.BackgroundImage")));
			this.btAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btAdd.Dock")));
			this.btAdd.Enabled = ((bool)(resources.GetObject("btAdd.Enabled")));
			this.btAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btAdd.FlatStyle")));
			this.btAdd.Font = ((System.Drawing.Font)(resources.GetObject("btAdd.Font")));
			this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
			this.btAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btAdd.ImageAlign")));
			this.btAdd.ImageIndex = ((int)(resources.GetObject("btAdd.ImageIndex")));
			this.btAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btAdd.ImeMode")));
			this.btAdd.Location = ((System.Drawing.Point)(resources.GetObject("btAdd.Location")));
			this.btAdd.Name = "btAdd";
			this.btAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btAdd.RightToLeft")));
			this.btAdd.Size = ((System.Drawing.Size)(resources.GetObject("btAdd.Size")));
			this.btAdd.TabIndex = ((int)(resources.GetObject("btAdd.TabIndex")));
			this.btAdd.Text = resources.GetString("btAdd.Text");
			this.btAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btAdd.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btAdd, resources.GetString("btAdd.ToolTip"));
			this.btAdd.Visible = ((bool)(resources.GetObject("btAdd.Visible")));
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btDelete
			// 
			this.btDelete.AccessibleDescription = resources.GetString("btDelete.AccessibleDescription");
			this.btDelete.AccessibleName = resources.GetString("btDelete.AccessibleName");
			this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btDelete.Anchor")));
			this.btDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btDelete.BackgroundImage")));
			this.btDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btDelete.Dock")));
			this.btDelete.Enabled = ((bool)(resources.GetObject("btDelete.Enabled")));
			this.btDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btDelete.FlatStyle")));
			this.btDelete.Font = ((System.Drawing.Font)(resources.GetObject("btDelete.Font")));
			this.btDelete.Image = ((System.Drawing.Image)(resources.GetObject("btDelete.Image")));
			this.btDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btDelete.ImageAlign")));
			this.btDelete.ImageIndex = ((int)(resources.GetObject("btDelete.ImageIndex")));
			this.btDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btDelete.ImeMode")));
			this.btDelete.Location = ((System.Drawing.Point)(resources.GetObject("btDelete.Location")));
			this.btDelete.Name = "btDelete";
			this.btDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btDelete.RightToLeft")));
			this.btDelete.Size = ((System.Drawing.Size)(resources.GetObject("btDelete.Size")));
			this.btDelete.TabIndex = ((int)(resources.GetObject("btDelete.TabIndex")));
			this.btDelete.Text = resources.GetString("btDelete.Text");
			this.btDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btDelete.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btDelete, resources.GetString("btDelete.ToolTip"));
			this.btDelete.Visible = ((bool)(resources.GetObject("btDelete.Visible")));
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btEditVar
			// 
			this.btEditVar.AccessibleDescription = resources.GetString("btEditVar.AccessibleDescription");
			this.btEditVar.AccessibleName = resources.GetString("btEditVar.AccessibleName");
			this.btEditVar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEditVar.Anchor")));
			this.btEditVar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEditVar.BackgroundImage")));
			this.btEditVar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEditVar.Dock")));
			this.btEditVar.Enabled = ((bool)(resources.GetObject("btEditVar.Enabled")));
			this.btEditVar.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEditVar.FlatStyle")));
			this.btEditVar.Font = ((System.Drawing.Font)(resources.GetObject("btEditVar.Font")));
			this.btEditVar.Image = ((System.Drawing.Image)(resources.GetObject("btEditVar.Image")));
			this.btEditVar.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEditVar.ImageAlign")));
			this.btEditVar.ImageIndex = ((int)(resources.GetObject("btEditVar.ImageIndex")));
			this.btEditVar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEditVar.ImeMode")));
			this.btEditVar.Location = ((System.Drawing.Point)(resources.GetObject("btEditVar.Location")));
			this.btEditVar.Name = "btEditVar";
			this.btEditVar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEditVar.RightToLeft")));
			this.btEditVar.Size = ((System.Drawing.Size)(resources.GetObject("btEditVar.Size")));
			this.btEditVar.TabIndex = ((int)(resources.GetObject("btEditVar.TabIndex")));
			this.btEditVar.Text = resources.GetString("btEditVar.Text");
			this.btEditVar.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEditVar.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btEditVar, resources.GetString("btEditVar.ToolTip"));
			this.btEditVar.Visible = ((bool)(resources.GetObject("btEditVar.Visible")));
			this.btEditVar.Click += new System.EventHandler(this.tvEntryList_DoubleClick);
			// 
			// ImportFileDialog
			// 
			this.ImportFileDialog.Filter = resources.GetString("ImportFileDialog.Filter");
			this.ImportFileDialog.Title = resources.GetString("ImportFileDialog.Title");
			// 
			// tvEntryList
			// 
			this.tvEntryList.AccessibleDescription = resources.GetString("tvEntryList.AccessibleDescription");
			this.tvEntryList.AccessibleName = resources.GetString("tvEntryList.AccessibleName");
			this.tvEntryList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tvEntryList.Anchor")));
			this.tvEntryList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tvEntryList.BackgroundImage")));
			this.tvEntryList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tvEntryList.Dock")));
			this.tvEntryList.Enabled = ((bool)(resources.GetObject("tvEntryList.Enabled")));
			this.tvEntryList.Font = ((System.Drawing.Font)(resources.GetObject("tvEntryList.Font")));
			this.tvEntryList.ImageIndex = ((int)(resources.GetObject("tvEntryList.ImageIndex")));
			this.tvEntryList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tvEntryList.ImeMode")));
			this.tvEntryList.Indent = ((int)(resources.GetObject("tvEntryList.Indent")));
			this.tvEntryList.ItemHeight = ((int)(resources.GetObject("tvEntryList.ItemHeight")));
			this.tvEntryList.Location = ((System.Drawing.Point)(resources.GetObject("tvEntryList.Location")));
			this.tvEntryList.Name = "tvEntryList";
			this.tvEntryList.PathSeparator = ".";
			this.tvEntryList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tvEntryList.RightToLeft")));
			this.tvEntryList.SelectedImageIndex = ((int)(resources.GetObject("tvEntryList.SelectedImageIndex")));
			this.tvEntryList.Size = ((System.Drawing.Size)(resources.GetObject("tvEntryList.Size")));
			this.tvEntryList.TabIndex = ((int)(resources.GetObject("tvEntryList.TabIndex")));
			this.tvEntryList.Text = resources.GetString("tvEntryList.Text");
			this.ttVarInformation.SetToolTip(this.tvEntryList, resources.GetString("tvEntryList.ToolTip"));
			this.tvEntryList.Visible = ((bool)(resources.GetObject("tvEntryList.Visible")));
			this.tvEntryList.DoubleClick += new System.EventHandler(this.tvEntryList_DoubleClick);
			this.tvEntryList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvEntryList_MouseMove);
			this.tvEntryList.MouseLeave += new System.EventHandler(this.tvEntryList_MouseLeave);
			// 
			// lbWorkSheet
			// 
			this.lbWorkSheet.AccessibleDescription = resources.GetString("lbWorkSheet.AccessibleDescription");
			this.lbWorkSheet.AccessibleName = resources.GetString("lbWorkSheet.AccessibleName");
			this.lbWorkSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWorkSheet.Anchor")));
			this.lbWorkSheet.AutoSize = ((bool)(resources.GetObject("lbWorkSheet.AutoSize")));
			this.lbWorkSheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWorkSheet.Dock")));
			this.lbWorkSheet.Enabled = ((bool)(resources.GetObject("lbWorkSheet.Enabled")));
			this.lbWorkSheet.Font = ((System.Drawing.Font)(resources.GetObject("lbWorkSheet.Font")));
			this.lbWorkSheet.Image = ((System.Drawing.Image)(resources.GetObject("lbWorkSheet.Image")));
			this.lbWorkSheet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorkSheet.ImageAlign")));
			this.lbWorkSheet.ImageIndex = ((int)(resources.GetObject("lbWorkSheet.ImageIndex")));
			this.lbWorkSheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWorkSheet.ImeMode")));
			this.lbWorkSheet.Location = ((System.Drawing.Point)(resources.GetObject("lbWorkSheet.Location")));
			this.lbWorkSheet.Name = "lbWorkSheet";
			this.lbWorkSheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWorkSheet.RightToLeft")));
			this.lbWorkSheet.Size = ((System.Drawing.Size)(resources.GetObject("lbWorkSheet.Size")));
			this.lbWorkSheet.TabIndex = ((int)(resources.GetObject("lbWorkSheet.TabIndex")));
			this.lbWorkSheet.Text = resources.GetString("lbWorkSheet.Text");
			this.lbWorkSheet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorkSheet.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbWorkSheet, resources.GetString("lbWorkSheet.ToolTip"));
			this.lbWorkSheet.Visible = ((bool)(resources.GetObject("lbWorkSheet.Visible")));
			// 
			// cbWorksheet
			// 
			this.cbWorksheet.AccessibleDescription = resources.GetString("cbWorksheet.AccessibleDescription");
			this.cbWorksheet.AccessibleName = resources.GetString("cbWorksheet.AccessibleName");
			this.cbWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbWorksheet.Anchor")));
			this.cbWorksheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbWorksheet.BackgroundImage")));
			this.cbWorksheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbWorksheet.Dock")));
			this.cbWorksheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWorksheet.Enabled = ((bool)(resources.GetObject("cbWorksheet.Enabled")));
			this.cbWorksheet.Font = ((System.Drawing.Font)(resources.GetObject("cbWorksheet.Font")));
			this.cbWorksheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbWorksheet.ImeMode")));
			this.cbWorksheet.IntegralHeight = ((bool)(resources.GetObject("cbWorksheet.IntegralHeight")));
			this.cbWorksheet.ItemHeight = ((int)(resources.GetObject("cbWorksheet.ItemHeight")));
			this.cbWorksheet.Location = ((System.Drawing.Point)(resources.GetObject("cbWorksheet.Location")));
			this.cbWorksheet.MaxDropDownItems = ((int)(resources.GetObject("cbWorksheet.MaxDropDownItems")));
			this.cbWorksheet.MaxLength = ((int)(resources.GetObject("cbWorksheet.MaxLength")));
			this.cbWorksheet.Name = "cbWorksheet";
			this.cbWorksheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbWorksheet.RightToLeft")));
			this.cbWorksheet.Size = ((System.Drawing.Size)(resources.GetObject("cbWorksheet.Size")));
			this.cbWorksheet.TabIndex = ((int)(resources.GetObject("cbWorksheet.TabIndex")));
			this.cbWorksheet.Text = resources.GetString("cbWorksheet.Text");
			this.ttVarInformation.SetToolTip(this.cbWorksheet, resources.GetString("cbWorksheet.ToolTip"));
			this.cbWorksheet.Visible = ((bool)(resources.GetObject("cbWorksheet.Visible")));
			this.cbWorksheet.SelectedIndexChanged += new System.EventHandler(this.cbWorksheet_SelectedIndexChanged);
			// 
			// cbListType
			// 
			this.cbListType.AccessibleDescription = resources.GetString("cbListType.AccessibleDescription");
			this.cbListType.AccessibleName = resources.GetString("cbListType.AccessibleName");
			this.cbListType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbListType.Anchor")));
			this.cbListType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbListType.BackgroundImage")));
			this.cbListType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbListType.Dock")));
			this.cbListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbListType.Enabled = ((bool)(resources.GetObject("cbListType.Enabled")));
			this.cbListType.Font = ((System.Drawing.Font)(resources.GetObject("cbListType.Font")));
			this.cbListType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbListType.ImeMode")));
			this.cbListType.IntegralHeight = ((bool)(resources.GetObject("cbListType.IntegralHeight")));
			this.cbListType.ItemHeight = ((int)(resources.GetObject("cbListType.ItemHeight")));
			this.cbListType.Items.AddRange(new object[] {
															resources.GetString("cbListType.Items"),
															resources.GetString("cbListType.Items1"),
															resources.GetString("cbListType.Items2"),
															resources.GetString("cbListType.Items3")});
			this.cbListType.Location = ((System.Drawing.Point)(resources.GetObject("cbListType.Location")));
			this.cbListType.MaxDropDownItems = ((int)(resources.GetObject("cbListType.MaxDropDownItems")));
			this.cbListType.MaxLength = ((int)(resources.GetObject("cbListType.MaxLength")));
			this.cbListType.Name = "cbListType";
			this.cbListType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbListType.RightToLeft")));
			this.cbListType.Size = ((System.Drawing.Size)(resources.GetObject("cbListType.Size")));
			this.cbListType.TabIndex = ((int)(resources.GetObject("cbListType.TabIndex")));
			this.cbListType.Text = resources.GetString("cbListType.Text");
			this.ttVarInformation.SetToolTip(this.cbListType, resources.GetString("cbListType.ToolTip"));
			this.cbListType.Visible = ((bool)(resources.GetObject("cbListType.Visible")));
			this.cbListType.SelectedIndexChanged += new System.EventHandler(this.cbListType_SelectedIndexChanged);
			// 
			// lbListType
			// 
			this.lbListType.AccessibleDescription = resources.GetString("lbListType.AccessibleDescription");
			this.lbListType.AccessibleName = resources.GetString("lbListType.AccessibleName");
			this.lbListType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbListType.Anchor")));
			this.lbListType.AutoSize = ((bool)(resources.GetObject("lbListType.AutoSize")));
			this.lbListType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbListType.Dock")));
			this.lbListType.Enabled = ((bool)(resources.GetObject("lbListType.Enabled")));
			this.lbListType.Font = ((System.Drawing.Font)(resources.GetObject("lbListType.Font")));
			this.lbListType.Image = ((System.Drawing.Image)(resources.GetObject("lbListType.Image")));
			this.lbListType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListType.ImageAlign")));
			this.lbListType.ImageIndex = ((int)(resources.GetObject("lbListType.ImageIndex")));
			this.lbListType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbListType.ImeMode")));
			this.lbListType.Location = ((System.Drawing.Point)(resources.GetObject("lbListType.Location")));
			this.lbListType.Name = "lbListType";
			this.lbListType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbListType.RightToLeft")));
			this.lbListType.Size = ((System.Drawing.Size)(resources.GetObject("lbListType.Size")));
			this.lbListType.TabIndex = ((int)(resources.GetObject("lbListType.TabIndex")));
			this.lbListType.Text = resources.GetString("lbListType.Text");
			this.lbListType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbListType.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbListType, resources.GetString("lbListType.ToolTip"));
			this.lbListType.Visible = ((bool)(resources.GetObject("lbListType.Visible")));
			// 
			// lbVariableDataName
			// 
			this.lbVariableDataName.AccessibleDescription = resources.GetString("lbVariableDataName.AccessibleDescription");
			this.lbVariableDataName.AccessibleName = resources.GetString("lbVariableDataName.AccessibleName");
			this.lbVariableDataName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbVariableDataName.Anchor")));
			this.lbVariableDataName.AutoSize = ((bool)(resources.GetObject("lbVariableDataName.AutoSize")));
			this.lbVariableDataName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbVariableDataName.Dock")));
			this.lbVariableDataName.Enabled = ((bool)(resources.GetObject("lbVariableDataName.Enabled")));
			this.lbVariableDataName.Font = ((System.Drawing.Font)(resources.GetObject("lbVariableDataName.Font")));
			this.lbVariableDataName.Image = ((System.Drawing.Image)(resources.GetObject("lbVariableDataName.Image")));
			this.lbVariableDataName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVariableDataName.ImageAlign")));
			this.lbVariableDataName.ImageIndex = ((int)(resources.GetObject("lbVariableDataName.ImageIndex")));
			this.lbVariableDataName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbVariableDataName.ImeMode")));
			this.lbVariableDataName.Location = ((System.Drawing.Point)(resources.GetObject("lbVariableDataName.Location")));
			this.lbVariableDataName.Name = "lbVariableDataName";
			this.lbVariableDataName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbVariableDataName.RightToLeft")));
			this.lbVariableDataName.Size = ((System.Drawing.Size)(resources.GetObject("lbVariableDataName.Size")));
			this.lbVariableDataName.TabIndex = ((int)(resources.GetObject("lbVariableDataName.TabIndex")));
			this.lbVariableDataName.Text = resources.GetString("lbVariableDataName.Text");
			this.lbVariableDataName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVariableDataName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.lbVariableDataName, resources.GetString("lbVariableDataName.ToolTip"));
			this.lbVariableDataName.Visible = ((bool)(resources.GetObject("lbVariableDataName.Visible")));
			// 
			// tbVarFileName
			// 
			this.tbVarFileName.AccessibleDescription = resources.GetString("tbVarFileName.AccessibleDescription");
			this.tbVarFileName.AccessibleName = resources.GetString("tbVarFileName.AccessibleName");
			this.tbVarFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbVarFileName.Anchor")));
			this.tbVarFileName.AutoSize = ((bool)(resources.GetObject("tbVarFileName.AutoSize")));
			this.tbVarFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbVarFileName.BackgroundImage")));
			this.tbVarFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbVarFileName.Dock")));
			this.tbVarFileName.Enabled = ((bool)(resources.GetObject("tbVarFileName.Enabled")));
			this.tbVarFileName.Font = ((System.Drawing.Font)(resources.GetObject("tbVarFileName.Font")));
			this.tbVarFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbVarFileName.ImeMode")));
			this.tbVarFileName.Location = ((System.Drawing.Point)(resources.GetObject("tbVarFileName.Location")));
			this.tbVarFileName.MaxLength = ((int)(resources.GetObject("tbVarFileName.MaxLength")));
			this.tbVarFileName.Multiline = ((bool)(resources.GetObject("tbVarFileName.Multiline")));
			this.tbVarFileName.Name = "tbVarFileName";
			this.tbVarFileName.PasswordChar = ((char)(resources.GetObject("tbVarFileName.PasswordChar")));
			this.tbVarFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbVarFileName.RightToLeft")));
			this.tbVarFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbVarFileName.ScrollBars")));
			this.tbVarFileName.Size = ((System.Drawing.Size)(resources.GetObject("tbVarFileName.Size")));
			this.tbVarFileName.TabIndex = ((int)(resources.GetObject("tbVarFileName.TabIndex")));
			this.tbVarFileName.Text = resources.GetString("tbVarFileName.Text");
			this.tbVarFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbVarFileName.TextAlign")));
			this.ttVarInformation.SetToolTip(this.tbVarFileName, resources.GetString("tbVarFileName.ToolTip"));
			this.tbVarFileName.Visible = ((bool)(resources.GetObject("tbVarFileName.Visible")));
			this.tbVarFileName.WordWrap = ((bool)(resources.GetObject("tbVarFileName.WordWrap")));
			// 
			// btView
			// 
			this.btView.AccessibleDescription = resources.GetString("btView.AccessibleDescription");
			this.btView.AccessibleName = resources.GetString("btView.AccessibleName");
			this.btView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btView.Anchor")));
			this.btView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btView.BackgroundImage")));
			this.btView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btView.Dock")));
			this.btView.Enabled = ((bool)(resources.GetObject("btView.Enabled")));
			this.btView.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btView.FlatStyle")));
			this.btView.Font = ((System.Drawing.Font)(resources.GetObject("btView.Font")));
			this.btView.Image = ((System.Drawing.Image)(resources.GetObject("btView.Image")));
			this.btView.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btView.ImageAlign")));
			this.btView.ImageIndex = ((int)(resources.GetObject("btView.ImageIndex")));
			this.btView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btView.ImeMode")));
			this.btView.Location = ((System.Drawing.Point)(resources.GetObject("btView.Location")));
			this.btView.Name = "btView";
			this.btView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btView.RightToLeft")));
			this.btView.Size = ((System.Drawing.Size)(resources.GetObject("btView.Size")));
			this.btView.TabIndex = ((int)(resources.GetObject("btView.TabIndex")));
			this.btView.Text = resources.GetString("btView.Text");
			this.btView.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btView.TextAlign")));
			this.ttVarInformation.SetToolTip(this.btView, resources.GetString("btView.ToolTip"));
			this.btView.Visible = ((bool)(resources.GetObject("btView.Visible")));
			this.btView.Click += new System.EventHandler(this.btView_Click);
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.DefaultExt = "log";
			this.SaveFileDialog.FileName = "ImportError";
			this.SaveFileDialog.Filter = resources.GetString("SaveFileDialog.Filter");
			this.SaveFileDialog.Title = resources.GetString("SaveFileDialog.Title");
			// 
			// VAREntryList
			// 
			this.AcceptButton = this.btOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btView);
			this.Controls.Add(this.tbVarFileName);
			this.Controls.Add(this.lbVariableDataName);
			this.Controls.Add(this.cbListType);
			this.Controls.Add(this.lbListType);
			this.Controls.Add(this.cbWorksheet);
			this.Controls.Add(this.lbWorkSheet);
			this.Controls.Add(this.tvEntryList);
			this.Controls.Add(this.btEditVar);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btImport);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "VAREntryList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ControlBox = false;
			this.ttVarInformation.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.VAREntryList_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// OKボタンが押下された際の処理 (Event Handler)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btOK_Click(object sender, System.EventArgs e)
		{
			// Validation runs only when the name in the text box differs from the loaded name.
			if (m_strVARFileName != tbVarFileName.Text)
			{
				// Rejects names with leading or trailing spaces, empty names and names over 32
				// characters; for example " VAR1" differs from its trimmed form and is refused.
				if ((String.Compare(tbVarFileName.Text, tbVarFileName.Text.Trim()) != 0) ||
					(tbVarFileName.Text.Length == 0) || 
					(tbVarFileName.Text.Length > 32))
				{	// Different Name (32文字以上もエラー)
					MessageBox.Show( base.FindForm(),
						m_rmString.GetString( "VAR_MSG_FILE_NAME_TOO_LONG" ), 
						m_rmString.GetString( "VAR_TITLE_FILE_NAME_ERROR" ),
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					tbVarFileName.Focus();
					tbVarFileName.SelectAll();
					return;
				}

				bool bExists = false;
				string modelName;
				int	iModelIndex;
				// Model slots 1 to 31 are checked, and only slots with an index above zero count;
				// the comparison ignores case, so "var1" clashes with a model named "VAR1".
				for ( int i = 1; i < 32; i++ )
				{	// "MODELNM"が入っている場合、かぶらない
					m_EXTFile.GetEXTModelInfo( i, out modelName, out iModelIndex );	// Modelnameを取得
					if ( ( 0 < iModelIndex ) && ( modelName.ToUpper() == tbVarFileName.Text.ToUpper() ) )
					{	// name duplicated
						bExists = true;
						break;
					}
				}
				if ( bExists )
				{
					MessageBox.Show( base.FindForm(),
						m_rmString.GetString( "VAR_MSG_FILE_NAME_EXISTS" ), 
						m_rmString.GetString( "VAR_TITLE_FILE_NAME_ERROR" ),
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					tbVarFileName.Focus();
					tbVarFileName.SelectAll();
					return;
				}

				// A valid new name alone counts as a rename-only change.
				SetFileChanged( true );
			}

			if ( IsFileChanged() )
			{
				// Any recorded change, full or rename-only, triggers the save prompt.
				DialogResult result = MessageBox.Show( this,
					m_rmString.GetString( "VAR_MSG_SAVE_CHANGES" ), 
					m_rmString.GetString( "VAR_TITLE_SAVE" ),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning );

				if ( result == DialogResult.Yes )
				{
					// A separate array of the same length is handed to SaveVARFile, copying each
					// struct entry.
					VAREntry[] varEntries = new VAREntry[m_MyVAREntryList.Length];
					for( int c = 0; c < varEntries.Length; c++ )
					{
						varEntries[c] = m_MyVAREntryList[c];
					}

					// On a failed save the dialog stays open and nothing is reset, so the user can
					// retry or cancel.
					if ( m_VARFile.SaveVARFile( varEntries ) == false )
					{
						return;
					}

					// After saving, the trimmed name becomes the current name that the caller can
					// read.
					m_strVARFileName = tbVarFileName.Text.Trim();
				}
				else
				{
					// Answering No clears the flag, so a caller checking IsFileChanged sees no
					// change even though the dialog closes with OK.
					ResetFileChanged();
				}
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Cancelボタン押下された際の動作 (Event Handler)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// インポートボタンが押下された際の  (Event Handler)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btImport_Click(object sender, System.EventArgs e)
		{
			// The form is disabled during import because IncrementProgressValue calls
			// Application.DoEvents, which would otherwise let clicks reach this form mid-import.
			this.Enabled = false;
			if ( ImportFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				if ( ImportFile() == RESULT_IMPORT.SUCCESS )
				{
					// Only a successful import redraws, using whichever list type is currently
					// shown.
					DrawTree( cbListType.SelectedIndex );
				}
			}
			this.Enabled = true;
		}

		/// <summary>
		/// Routes the Add button by list type; the case numbers match the list constants.
		/// </summary>
		private void btAdd_Click(object sender, System.EventArgs e)
		{
			switch ( cbListType.SelectedIndex )
			{
				case 0:	// Variable
					btAddVar_Click();
					break;
				case 1:	// StructureType
					btAddDataType_Click();
					break;
				case 2:	// ArrayType
					btAddArray_Click();
					break;
				case 3:	// Worksheet
					btAddWorkSheet_Click();
					break;
			}

		}

		// 新規変数の追加 (PRIVATE)
		private void btAddVar_Click()
		{
			// A variable needs a worksheet because its key and tree filter depend on
			// m_usWorkSheet.
			if ( ( m_VARFile.m_WorkSheetCount == 0 ) || ( cbWorksheet.SelectedIndex < 0 ) )
			{	// worksheetが存在しない場合等は、変数を追加できない
				MessageBox.Show( this,
					m_rmString.GetString( "VAR_MSG_NO_WORKSHEET_ERROR" ), 
					m_rmString.GetString( "VAR_TITLE_ADD_VAR_ERROR" ),
					MessageBoxButtons.OK, MessageBoxIcon.Information );
				return;
			}

			VarEdit varEdit = new VarEdit( this );
			varEdit.m_stVAREntry.m_strVarName = "";
			varEdit.m_stVAREntry.m_ulVarNameOffset = 0;
			// New variables start with data type index 1 and an empty name, comment and zero
			// address.
			varEdit.m_stVAREntry.m_usDataType = 1;
			varEdit.m_stVAREntry.m_usVarNameLength = 0;
			varEdit.m_stVAREntry.m_strComment = "";
			varEdit.m_stVAREntry.m_ulCommentOffset = 0;
			varEdit.m_stVAREntry.m_usCommentLength = 0;
			varEdit.m_stVAREntry.m_ucBitPosition = 0;
			varEdit.m_stVAREntry.m_usDeviceCode = 0;
			varEdit.m_stVAREntry.m_ulAddress = 0;

			// The combo box index equals the worksheet list index because LoadWorkSheetList and
			// AddWorkSheet add items in list order.
			varEdit.m_stVAREntry.m_usWorkSheet = (ushort)cbWorksheet.SelectedIndex;

			byte[] bData;
			m_EXTFile.GetDefaultAddress( m_usModel, 2/*INPUT*/, out bData );
			// Bytes 2 and 3 of the default address form a little-endian device type that is then
			// truncated to a byte; bytes 0x05 and 0x00 give 5.
			varEdit.m_stVAREntry.m_ucDeviceType = (byte)( bData[2] + ( bData[3] << 8 ) );

			// The dialog receives every data type name in list order, so a chosen position maps
			// straight to a data type index.
			varEdit.m_strDataTypes = new string[m_VARFile.m_DataTypeCount];	// データタイプ一覧表示用のデータタイプ名を取得
			for ( int i = 0; i < m_VARFile.m_DataTypeCount; i++ )
			{
				varEdit.m_strDataTypes[i] = m_VARFile.m_stDataTypeList[i].m_strName;
			}
			varEdit.Initialize( m_EXTFile, m_usModel, m_bEnableEdit );
			DialogResult result = varEdit.ShowDialog( this );
			// The entry is read after Dispose; m_stVAREntry is a field and keeps its value after
			// the form is disposed.
			varEdit.Dispose();
			if ( result == DialogResult.OK )
			{
				// AddVAREntry already redraws after a successful add; the explicit redraw also
				// runs when the add was refused.
				AddVAREntry( varEdit.m_stVAREntry );
				DrawTree( VARIABLE_LIST );
			}
		}

		// STRUCT の追加 (PRIVATE)
		private void btAddDataType_Click()
		{
			// Data type indexes are stored as ushort in entries, so at most 0xFFFF types can
			// exist.
			if ( m_VARFile.m_DataTypeCount + 1 > 0xFFFF )
			{	// stが65535個登録されている場合、stが追加できないので戻る
				return;
			}

			// The data type dialog edits m_VARFile directly and receives the working entry list so
			// it can consult current variables.
			DataType datType = new DataType( VARFile.DATA_TYPE_EDITOR_MODE.ADD );

			datType.Initialize( m_VARFile, m_MyVAREntryList, m_bEnableEdit );
			// An index of -1 tells the dialog that a new type is being created.
			datType.m_DataTypeIndex = -1;
			DialogResult result = datType.ShowDialog( this );
			datType.Dispose();
			if (result == DialogResult.OK)
			{
				SetFileChanged();
			}

			// Writing each affected entry back onto itself keeps its data type and worksheet, so
			// ModifyVAREntry records a rename-only change and redraws the variable tree for each
			// one.
			if( datType.m_DataTypeModified){
				for( int iVar = 0 ; iVar < m_VAREntryCount; iVar++){
					if( m_MyVAREntryList[iVar].m_usDataType == datType.m_DataTypeIndex ){
						ModifyVAREntry( iVar, m_MyVAREntryList[ iVar ] );
					}
				}
			}

			// The structure list is drawn last, replacing any variable tree drawn by the loop
			// above.
			DrawTree( STRUCTURE_LIST );
		}

		// ARRAY の追加 (PRIVATE)
		private void btAddArray_Click()
		{
			if ( m_VARFile.m_DataTypeCount + 1 > 0xFFFF )
			{	// stが65535個登録されている場合、stが追加できないので戻る
				return;
			}
			
			// Same flow as adding a structure, but through the array editor, ending with the array
			// list.
			Array array = new Array( VARFile.DATA_TYPE_EDITOR_MODE.ADD );

			array.Initialize( m_VARFile, m_MyVAREntryList, m_bEnableEdit );
			array.m_DataTypeIndex = -1;
			DialogResult result = array.ShowDialog( this );
			array.Dispose();
			if ( result == DialogResult.OK )
			{
				SetFileChanged();
			}

			if( array.m_DataTypeModified){
				for( int iVar = 0 ; iVar < m_VAREntryCount; iVar++){
					if( m_MyVAREntryList[iVar].m_usDataType == array.m_DataTypeIndex ){
						ModifyVAREntry( iVar, m_MyVAREntryList[ iVar ] );
					}
				}
			}

			DrawTree( ARRAY_LIST );
		}

		// WORKSHEET の追加 (PRIVATE)
		private void btAddWorkSheet_Click()
		{
			// Worksheet indexes are stored as ushort in entries, which limits the list to 0xFFFF
			// worksheets.
			if ( m_VARFile.m_WorkSheetCount + 1 > 0xFFFF )
			{	// 65535個登録されている場合、worksheetが追加できないので戻る
				return;
			}

			// The worksheet dialog receives the existing list, presumably so it can check the
			// entered names against it.
			WorkSheet workSheet = new WorkSheet( m_bEnableEdit, m_VARFile.m_stWorkSheetList );
			
			workSheet.m_stWorkSheet.m_strConfigurationName = "";
			workSheet.m_stWorkSheet.m_strResourceName = "";
			workSheet.m_stWorkSheet.m_strWorkSheetName = "";
			
			DialogResult result = workSheet.ShowDialog( this );
			workSheet.Dispose();
			
			if ( result == DialogResult.OK )
			{
				int oldWorkSheetCount = m_VARFile.m_WorkSheetCount;
				// AddWorkSheet returns -1 for invalid names, an index below the old count for an
				// existing worksheet, and exactly the old count for a newly added one.
				int addOrExistedIndex = AddWorkSheet( workSheet.m_stWorkSheet.m_strConfigurationName
					, workSheet.m_stWorkSheet.m_strResourceName
					, workSheet.m_stWorkSheet.m_strWorkSheetName );
				
				// With 3 worksheets, a new one returns 3 and is drawn; a duplicate returns 0 to 2
				// and invalid input returns -1, and both are ignored.
				if ( addOrExistedIndex >= oldWorkSheetCount )
				{	// 新規に追加された場合のみ（既に存在するワークシートと同じ名前を入力された場合はスルー）
					SetFileChanged();
					DrawTree( WORKSHEET_LIST );
				}
			}
		}

		/// <summary>
		/// Shared by the Add button and CSV import. The configuration name may be empty; resource
		/// and worksheet names must pass IsValidVarName with a limit of 24.
		/// </summary>
		private int AddWorkSheet( string strConfiguratonName, string strResourceName, string strWorkSheetName )
		{
			// 引数のワークシート名のチェック
			if ( ( "" != strConfiguratonName ) && 
				( ! VARFile.IsValidVarName( strConfiguratonName, 24 ) ) )
			{
				return ( -1 );
			}
			if ( ( ! VARFile.IsValidVarName( strResourceName, 24 ) ) || 
				( ! VARFile.IsValidVarName( strWorkSheetName, 24 ) ) )
			{
				return ( -1 );
			}

			VarWorksheet	wSheet;
			wSheet.m_strConfigurationName = strConfiguratonName;
			wSheet.m_strResourceName = strResourceName;
			wSheet.m_strWorkSheetName = strWorkSheetName;
			
			// 同一ワークシート名が存在しているかのチェック
			if ( 0 < m_VARFile.m_WorkSheetCount )
			{
				// A worksheet matches only when all three names are equal, compared
				// case-sensitively, and the existing index is returned so imports reuse it.
				for ( int i = 0; i < m_VARFile.m_WorkSheetCount; i++ )
				{	// 名前が重複していないかをチェック
					if ( ( wSheet.m_strConfigurationName == ( m_VARFile.m_stWorkSheetList[i] ).m_strConfigurationName ) 
					&& ( wSheet.m_strResourceName == ( m_VARFile.m_stWorkSheetList[i] ).m_strResourceName ) 
					&& ( wSheet.m_strWorkSheetName == ( m_VARFile.m_stWorkSheetList[i] ).m_strWorkSheetName ) )
					{
						return ( i );
					}
				}
			}

			if ( m_VARFile.m_WorkSheetCount + 1 > 0xFFFF )
			{	// 65535個登録されている場合、worksheetが追加できないので戻る
				return ( -1 );
			}

			// The list is rebuilt one larger and the new worksheet goes last, so existing
			// worksheet indexes held by entries stay valid.
			VarWorksheet[] varWorkSheets = new VarWorksheet[m_VARFile.m_WorkSheetCount + 1];
			if ( 0 < m_VARFile.m_WorkSheetCount )
			{
				for( int c = 0; c < m_VARFile.m_WorkSheetCount; c++ )
				{
					varWorkSheets[c] = m_VARFile.m_stWorkSheetList[c];
				}
			}

			m_VARFile.m_WorkSheetCount ++;

			varWorkSheets[m_VARFile.m_WorkSheetCount-1] = wSheet;

			m_VARFile.m_stWorkSheetList = null;
			m_VARFile.m_stWorkSheetList = (VarWorksheet[])varWorkSheets.Clone();
			
			string strEntryWorkSheets;
			if ( "" != wSheet.m_strConfigurationName )
			{
				// Labels read "Config.Resource.Sheet", or "Resource.Sheet" without a
				// configuration, matching LoadWorkSheetList so combo positions stay aligned with
				// list indexes.
				strEntryWorkSheets = wSheet.m_strConfigurationName + '.' + wSheet.m_strResourceName + '.' + wSheet.m_strWorkSheetName;
			}
			else
			{
				strEntryWorkSheets = wSheet.m_strResourceName + '.' + wSheet.m_strWorkSheetName;
			}
			cbWorksheet.Items.Add( strEntryWorkSheets );
			// Selecting the first worksheet redraws the tree through
			// cbWorksheet_SelectedIndexChanged whenever the selection actually changes.
			cbWorksheet.SelectedIndex = 0;
			
			return ( m_VARFile.m_WorkSheetCount - 1 );
		}

		/// <summary>
		/// Routes the Delete button; structures and arrays share one deletion path and differ only
		/// in the list redrawn afterwards.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			switch ( cbListType.SelectedIndex )
			{
				case 0:	// Variable
					btDeleteVar_Click();
					break;
				case 1:	// Structure
					btDeleteDataType_Click( STRUCTURE_LIST );
					break;
				case 2:	// Array
					btDeleteDataType_Click( ARRAY_LIST );
					break;
				case 3:	// Worksheet
					btDeleteWorkSheet_Click();
					break;
			}
		}

		// 変数の削除 (PRIVATE)
		private void btDeleteVar_Click()
		{
			TreeNode trNode = tvEntryList.SelectedNode;
			// Child nodes of arrays and structures carry Tag -1 and cannot be deleted; only
			// top-level variable nodes hold a real index.
			if ( ( trNode != null ) && ( (int)(trNode.Tag) >= 0 ) )
			{
				int index = (int)trNode.Tag;

				string strVarName = trNode.Text ;
				string strReason = m_rmString.GetString( "VAR_MSG_DELETE_VAR" ) + strVarName + "\n\n" + m_rmString.GetString( "VAR_MSG_WARN_PLC_VARIABLE" );
			
				DialogResult result = MessageBox.Show( this,
					strReason, 
					m_rmString.GetString( "VAR_TITLE_DELETE_VAR" ),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning  );

				if ( result == DialogResult.Yes )
				{
					// RemoveVAREntry already marks the file changed and redraws the variable tree.
					RemoveVAREntry( index, true );
					SetFileChanged();
				}
			}
		}

		// 構造体の削除 (PRIVATE)
		private void btDeleteDataType_Click( int ListType )
		{
			TreeNode trNode = tvEntryList.SelectedNode;
			if ( trNode == null ) return;
			
			// Tags below m_StandardDataTypesCount belong to built-in types, which are rejected so
			// only user types can be deleted.
			if ( ( (int)(trNode.Tag) < m_VARFile.m_StandardDataTypesCount ) ||
				( (int)(trNode.Tag) > m_VARFile.m_DataTypeCount ) )
			{
				return;
			}

			int index = (int)trNode.Tag;

			// A type referenced by any array, structure member or variable cannot be deleted.
			if ( DataTypeUsed( (ushort)index ) )
			{
				MessageBox.Show( m_rmString.GetString( "VAR_MSG_STRUCTURE_DELETE_NG" ),
					m_rmString.GetString( "VAR_TITLE_STRUCTURE_ERROR" ),
					MessageBoxButtons.OK, MessageBoxIcon.Information );
				return;
			}

			string strVarName = trNode.Text ;
			string strReason = m_rmString.GetString( "VAR_MSG_DELETE_STRUCTURE" ) + strVarName + ".";
			
			DialogResult result = MessageBox.Show( this,
				strReason, 
				m_rmString.GetString( "VAR_TITLE_DELETE_STRUCTURE" ),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning );

			if ( result == DialogResult.Yes )
			{
				if ( m_VARFile.DeleteDataType( index ) == true )
				{
					// DeleteDataType removes the type from the list, so higher indexes in entries
					// move down; deleting type 12 turns a variable of type 15 into type 14.
					for( int i = 0; i < m_VAREntryCount; i++ )
					{
						if ( m_MyVAREntryList[i].m_usDataType > (ushort)index )
						{
							m_MyVAREntryList[i].m_usDataType --;
						}
					}

					DrawTree( ListType );
					SetFileChanged();
				}
			}
		}

		// 使用中データタイプか否かを判断
		private bool DataTypeUsed(ushort usDataTypeID )
		{
			// Checks arrays whose element type is the ID, then structure members of that type, and
			// finally the working variable list.
			bool result = false;
			foreach ( VARDataType dataType in m_VARFile.m_stDataTypeList )
			{
				// A nonzero m_usArraySize marks an array type; otherwise a nonzero m_sSubItemsInfo
				// marks a structure whose members are checked.
				if ( dataType.m_usArraySize > 0 )
				{
					if ( dataType.m_usArrayType == usDataTypeID )
					{
						result = true;
						break;
					}
				}
				else if ( dataType.m_sSubItemsInfo != 0 )
				{
					foreach ( VARSubItem subitem in dataType.m_stSubItems )
					{
						if ( subitem.m_usDataType == usDataTypeID )
						{
							result = true;
							break;
						}
					}
				}
			}

			if ( ! result )
			{	// not VAR_TYPE
				// Variables are checked only when no data type refers to the ID.
				foreach ( VAREntry varItem in m_MyVAREntryList )
				{
					if ( varItem.m_usDataType == usDataTypeID )
					{
						result = true;
						break;
					}
				}
			}

			return ( result );
		}

		// WORKSHEET の削除 (PRIVATE)
		private void btDeleteWorkSheet_Click()
		{
			if ( m_VARFile.m_WorkSheetCount < 1 )
			{
				return;
			}
			TreeNode trNode = tvEntryList.SelectedNode;
			if ( trNode == null ) return;
			
			// Tags below zero never belong to a worksheet node, since worksheet nodes carry their
			// list index.
			if ( ((int)(trNode.Tag) < 0) || ((int)(trNode.Tag) > m_VARFile.m_WorkSheetCount ) )
			{
				return;
			}

			int index = (int)trNode.Tag;
			string strVarName = trNode.Text ;
			string strReason = m_rmString.GetString( "VAR_MSG_DELETE_WORKSHEET" ) + strVarName;
			DialogResult result = MessageBox.Show( this,
				strReason, 
				m_rmString.GetString( "VAR_TITLE_DELETE_WORKSHEET" ),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning );

			if ( result == DialogResult.Yes )
			{
				// 削除しようとしているworksheetに属性の変数が存在しているかのチェック
				bool badWorkSheet = false;
				// Looks for any variable assigned to this worksheet before deleting, because those
				// variables need a second confirmation.
				foreach ( VAREntry varEty in m_MyVAREntryList )
				{
					if ( varEty.m_usWorkSheet == (ushort)index )
					{	// このworksheetに属している変数が存在した
						badWorkSheet = true;
						break;
					}
				}
				if ( badWorkSheet )
				{
					if ( (DialogResult.No) == MessageBox.Show( this,
						m_rmString.GetString( "VAR_MSG_DELETE_WORKSHEET2" ), 
						m_rmString.GetString( "VAR_TITLE_DELETE_WORKSHEET" ),
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) )
					{
						return;
					}
					if ( badWorkSheet )
					{	// このworksheetに属する変数を削除する
						// The index advances only when nothing was removed, because removal shifts
						// the next entry into slot i; with worksheets [1,1,0], the loop removes at
						// slot 0 twice and then moves past the 0.
						for ( int i = 0; i < m_VAREntryCount; )
						{
							if ( m_MyVAREntryList[i].m_usWorkSheet == (ushort)index )
							{	// このworksheetに属している変数を削除
								RemoveVAREntry( i, false );
							}
							else
							{
								i++;
							}
						}
					}
				}

				m_VARFile.m_WorkSheetCount --;

				VarWorksheet[] varWorkSheets = new VarWorksheet[m_VARFile.m_WorkSheetCount];
				// The list is compacted by skipping the deleted slot: with 3 sheets and index 1,
				// i=0 copies 0, then j jumps from 1 to 2 so i=1 copies 2.
				for ( int i = 0, j = 0; i < m_VARFile.m_WorkSheetCount; i++, j++ )
				{	// workSheetListを詰める
					if ( j == index )
					{
						j ++;
					}
					varWorkSheets[i] = m_VARFile.m_stWorkSheetList[j];
				}
				m_VARFile.m_stWorkSheetList = null;
				m_VARFile.m_stWorkSheetList = (VarWorksheet[])varWorkSheets.Clone();

				// Variables in later worksheets have their worksheet number lowered by one to
				// follow the compacted list.
				for( int i = 0; i < m_VAREntryCount; i++ )
				{	// 削除したworksheetより大きいworksheetに属する変数の属性を更新する
					if ( m_MyVAREntryList[i].m_usWorkSheet > (ushort)index )
					{
						m_MyVAREntryList[i].m_usWorkSheet --;
					}
				}
				// The combo box is rebuilt so its positions match the compacted list again.
				LoadWorkSheetList();

				// Keys embed the worksheet number, so the renumbered entries need a full table
				// rebuild.
				SyncVarNameTable();
				DrawTree( WORKSHEET_LIST );
				SetFileChanged();
			}
		}

		#region ImportCSV

		private void btView_Click(object sender, System.EventArgs e)
		{
			// View mode reuses the edit path; with editing disabled, the child dialogs open
			// read-only.
			tvEntryList_DoubleClick(sender, e);
		}

		// ファイルインポートボタンが押下された場合等に、ファイルをインポートするを処理を呼び込む
		RESULT_IMPORT ImportFile()
		{
			// The file type is chosen from the extension, case-insensitively; any other extension
			// returns FAILURE with no message.
			string ext = System.IO.Path.GetExtension( ImportFileDialog.FileName );
			ImportDlg impDlg = null;
			if ( string.Compare( ext, ".CSV", true/*ignore case*/ ) == 0 )
			{
				impDlg = new ImportDlg( this, ImportDlg.IMPORT_FILE_TYPE.CSV ); 
			}
			else if ( string.Compare( ext, ".IEC", true/*ignore case*/ ) == 0 )
			{
				impDlg = new ImportDlg( this, ImportDlg.IMPORT_FILE_TYPE.IEC ); 
			}
			if ( impDlg == null )
			{
				return ( RESULT_IMPORT.FAILURE );
			}
			RESULT_IMPORT result = RESULT_IMPORT.FAILURE;
			impDlg.ShowImportDialog();
			if ( impDlg.FileType == ImportDlg.IMPORT_FILE_TYPE.CSV )
			{
				// CSV import can add worksheets through AddWorkSheet, so the list is cloned first
				// and restored on failure or cancel; cloning the struct array copies the
				// worksheets.
				VarWorksheet[] worksheet = (VarWorksheet[])m_VARFile.m_stWorkSheetList.Clone();
				int importVarCnt = 0;
				result = ImportCSVFile( ImportFileDialog.FileName, impDlg, ref importVarCnt );
				if ( result == RESULT_IMPORT.SUCCESS )
				{
					ShowCompleteCSVMsg( impDlg, importVarCnt );
				}
				else
				{
					// The restore also resets the count, the name table and the combo box to match
					// the snapshot.
					m_VARFile.m_stWorkSheetList = worksheet;
					m_VARFile.m_WorkSheetCount = worksheet.Length;
					SyncVarNameTable();
					LoadWorkSheetList();
					if ( result == RESULT_IMPORT.CANCEL )
					{
						MessageBox.Show( impDlg, m_rmString.GetString( "IMPORT_CANCELED_CSV_MESSAGE" ),
							m_rmString.GetString( "IMPORT_CSV_DATA_TITLE" ),
							MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
			}
			else	// IEC
			{
				// IEC import adds or replaces data types in m_VARFile, so both the list and the
				// lookup table are cloned and restored if the import does not succeed.
				VARDataType[] iecDat = (VARDataType[])m_VARFile.m_stDataTypeList.Clone();
				Hashtable tbl = (Hashtable)m_VARFile.m_TblDataTypes.Clone();

				bool bDataTypeSectionFound = false;
				bool bDataFormatError = false;
				result = ImportIECFile( impDlg, ImportFileDialog.FileName,  
 					ref bDataTypeSectionFound, ref bDataFormatError );
				if ( result == RESULT_IMPORT.SUCCESS ) 
				{
					ShowCompleteIECMsg( impDlg, bDataTypeSectionFound, bDataFormatError );
				}
				else
				{
					m_VARFile.m_stDataTypeList = iecDat;
					m_VARFile.m_TblDataTypes = tbl;
					if ( result == RESULT_IMPORT.CANCEL ) 
					{
						MessageBox.Show( impDlg , m_rmString.GetString( "IMPORT_CANCELED_IEC_MESSAGE" ),
							m_rmString.GetString( "IMPORT_IEC_DATA_TITLE" ),
							MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
			}

			// The progress dialog is closed after its messages are shown, whatever the result.
			impDlg.Close();
			return ( result );
		}

		/// <summary>
		/// Counts only non-empty lines. Any exception, such as a missing file, gives 0, which
		/// callers treat as an unreadable file.
		/// </summary>
		int FileLineCount(string strPath, System.Text.Encoding enc)
		{
			try
			{
				StreamReader strmRd = new StreamReader(strPath, enc);	// data encoding is shift-jis

				string line;
				int lineCount = 0;
				while ( ( line = strmRd.ReadLine() ) != null ) {
					if ( line.Length == 0 )
					{	// ラインが空の場合を想定
						continue;
					}
					lineCount ++;
				}

				strmRd.Close();
				return ( lineCount );
			}
			catch
			{
				return ( 0 );
			}
		}

		/// <summary>
		/// Skips empty lines in the same way as FileLineCount, so iCnt records are exactly enough
		/// and index 0 is the header row.
		/// </summary>
		CsvRecord[] CreateCsvRecord(string strPath, System.Text.Encoding enc, int iCnt)
		{
			CsvRecord[] CsvArray = new CsvRecord[iCnt];

			StreamReader strmRd = new StreamReader( strPath, enc );	// data encoding is shift-jis
			int iCntArray = 0;
			string line;
			while ( ( line = strmRd.ReadLine() ) != null && iCntArray < iCnt ) {
				if ( line.Length == 0 )
				{	// ラインが空の場合を想定
					continue;
				}
				CsvArray[iCntArray] = new CsvRecord( line );
				iCntArray ++;
			}

			strmRd.Close();

			return ( CsvArray );
		}

		/// <summary>
		/// Looks in the header row for six required column titles by exact, case-sensitive match
		/// and records each column index; it returns false if any is missing.
		/// </summary>
		bool CheckFileHeader(EditDriver.CsvRecord[] CsvArray, ref VarDataColumn datColumn)
		{
			// check the data from the header
			bool bIsVarName = false;
			bool bIsWorkSheet = false;
			bool bIsDataType = false;
			bool bIsIOAddress = false;
			bool bIsComment = false;
			bool bIsBlockTypes = false;

			for ( int iRclm = 0; iRclm < CsvArray[0].GetCols(); iRclm ++ )
			{
				// Columns are scanned left to right, so each match has a larger index than earlier
				// ones, and MaxColumnNum ends as the rightmost required column.
				if ( CsvArray[0][iRclm] == "Variable" ) 
				{
					bIsVarName = true;
					datColumn.VarNameColumnNum = iRclm;
					datColumn.MaxColumnNum = datColumn.VarNameColumnNum;
				}
				else if ( CsvArray[0][iRclm] == "POU/Worksheet")
				{
					bIsWorkSheet = true;
					datColumn.WorkSheetColumnNum = iRclm;
					if ( datColumn.WorkSheetColumnNum > datColumn.MaxColumnNum )
					{
						datColumn.MaxColumnNum = datColumn.WorkSheetColumnNum;
					}
				}
				else if ( CsvArray[0][iRclm] == "Datatype") 
				{
					bIsDataType = true;
					datColumn.DataTypeColumnNum =iRclm;
					if ( datColumn.DataTypeColumnNum > datColumn.MaxColumnNum )
					{
						datColumn.MaxColumnNum = datColumn.DataTypeColumnNum;
					}
				}
				else if ( CsvArray[0][iRclm] == "I/O Address" ) 
				{
					bIsIOAddress = true;
					datColumn.AddressColumnNum = iRclm;
					if ( datColumn.AddressColumnNum > datColumn.MaxColumnNum )
					{
						datColumn.MaxColumnNum = datColumn.AddressColumnNum;
					}
				}
				else if ( CsvArray[0][iRclm] == "Comment" ) 
				{
					bIsComment = true;
					datColumn.CommentColumnNum = iRclm;
					if ( datColumn.CommentColumnNum > datColumn.MaxColumnNum )
					{
						datColumn.MaxColumnNum = datColumn.CommentColumnNum;
					}
				}
				else if ( CsvArray[0][iRclm] == "Blocktype" ) 
				{
					bIsBlockTypes = true;
					datColumn.BlockTypeColumnNum =iRclm;
					if ( datColumn.BlockTypeColumnNum > datColumn.MaxColumnNum )
					{
						datColumn.MaxColumnNum = datColumn.BlockTypeColumnNum;
					}
				}
			}
			if ( !bIsVarName || !bIsWorkSheet || !bIsDataType || !bIsIOAddress || !bIsComment || !bIsBlockTypes )
			{
				return ( false );
			}

			return ( true );
		}

		/// <summary>
		/// Returns null for an empty path, a file with no non-empty lines or a header missing a
		/// required column.
		/// </summary>
		EditDriver.CsvRecord[] OpenCSVFile(string filePath, ref VarDataColumn datColumn )
		{
			if ( filePath == null || filePath.Length <= 0 )
			{
				return ( null );
			}

			System.Text.Encoding enc =System.Text.Encoding.GetEncoding( 932 );	// エンコードはshift-JIS

			// ファイルの行数を調べる
			int iCnt = FileLineCount( filePath, enc );
			if ( iCnt <= 0 )
			{	// ヘッダーも読めないファイルはエラー
				return ( null );
			}
			// ファイルの行数分のCsvRecord配列を作る
			CsvRecord[] CsvArray = CreateCsvRecord( filePath, enc, iCnt );

			// 配列の先頭のヘッダを参照して、必須要素か検証する
			if ( !CheckFileHeader( CsvArray, ref datColumn ) )
			{
				return ( null );
			}

			return ( CsvArray );
		}

		/// <summary>
		/// Reads rows into staging copies and replaces the live list and name table only when every
		/// row has been processed without cancel or exception.
		/// </summary>
		RESULT_IMPORT ImportCSVFile(string filePath, ImportDlg impDlg, ref int importVarCnt)	// CSVファイルから変数を取得
		{
			VarDataColumn datColumn;

			// All column numbers start at 0 and are filled in by CheckFileHeader.
			datColumn.VarNameColumnNum = 0;
			datColumn.WorkSheetColumnNum = 0;
			datColumn.DataTypeColumnNum = 0;
			datColumn.AddressColumnNum = 0;
			datColumn.CommentColumnNum = 0;
			datColumn.BlockTypeColumnNum = 0;
			datColumn.MaxColumnNum = 0;

			CsvRecord[] CsvArray = OpenCSVFile( ImportFileDialog.FileName, ref datColumn );
			if ( CsvArray == null )
			{	// ファイル要素等が異常
				return ( RESULT_IMPORT.FAILURE );
			}

			//  コメントのインポート要否確認 ( YESならコメントをincluding )
			bool bImportComments = true;
			// Answering No imports variables with empty comments.
			if ( MessageBox.Show( impDlg, m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COMMENTS" ), 
				m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_COMMENTS" ),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
			{
				bImportComments = false;
			}

			// 変数名管理テーブルのクローンとVAREntryのクローンを作成 
			m_ImpVarNameTable = new Hashtable();
			// The staging table starts as a copy of the live table, so CSV names are checked
			// against existing variables as well as earlier rows.
			m_ImpVarNameTable = (Hashtable)m_VarNameTable.Clone();
			// One slot per CSV data row is added to the existing count; 10 variables and a 6-line
			// file give 15 slots.
			m_ImpVAREntryList = new VAREntry[m_VAREntryCount + (CsvArray.Length - 1)];
			System.Array.Copy( m_MyVAREntryList, 0, m_ImpVAREntryList, 0, m_VAREntryCount );
			m_ImpVAREntryCount = m_VAREntryCount;	// これからimportされるVAREntryを登録するとき用に、登録カウンタを変数に収める

			
			RESULT_IMPORT result = ImportVarFromCSV( CsvArray, datColumn, bImportComments, ref importVarCnt, ref impDlg );

			if ( result == RESULT_IMPORT.SUCCESS )
			{
				//  remake VAR file
				m_MyVAREntryList = null;
				// The staging array is trimmed to the entries actually staged, since skipped rows
				// leave unused slots.
				m_MyVAREntryList = new VAREntry[m_ImpVAREntryCount];
				System.Array.Copy( m_ImpVAREntryList, 0, m_MyVAREntryList, 0, m_ImpVAREntryCount );
				m_VarNameTable = null;
				m_VarNameTable = (Hashtable)m_ImpVarNameTable.Clone();
				// After the swap the staging fields are cleared; on cancel or failure they are
				// left as they are and the live list is untouched.
				m_VAREntryCount = m_ImpVAREntryCount;
				m_ImpVAREntryList = null;
				m_ImpVarNameTable = null;
				m_ImpVAREntryCount = 0;
			}
			return ( result );
		}

		/// <summary>
		/// Resets per-import counters and the overwrite mode, then feeds each data row to
		/// ImportVar, checking for cancellation before each row.
		/// </summary>
		RESULT_IMPORT ImportVarFromCSV(CsvRecord[] csvArray, VarDataColumn datColumn, 
			bool bImportComments, ref int importedVariableCount, ref ImportDlg impDlg)
		{
			try
			{
				m_ImportFailCount = 0;
				importedVariableCount = 0;
				m_FailedVariablesLog.Clear();
				this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ASK;
				// The range includes the header row, while progress advances once per data row.
				impDlg.SetProgressRange( 0, csvArray.Length );
				for ( int i = 1; i < csvArray.Length; i++ ) // 1行目はその他データ 2行目以降を読み込む
				{
					if ( impDlg.Abort ) 
					{
						return ( RESULT_IMPORT.CANCEL );
					}
					IncrementProgressValue( impDlg );
					// csvのフォーマットが壊れてる場合は読み込まない
					if ( csvArray[i].GetCols() > datColumn.MaxColumnNum && 
						( string.Compare( csvArray[i][datColumn.BlockTypeColumnNum], 0, 
						"VAR_EXTERNAL", 0, 12 ) != 0 ) && csvArray[i][0] != "")
					{	// VAR_EXTERNAL は読み込まない
						// Rows reach here only if they have enough columns, a block type not
						// starting with the 12 characters "VAR_EXTERNAL", and a non-empty first
						// column; other rows are skipped without counting as failures.
						ImportData	imp;
						imp.workSheet = csvArray[i][datColumn.WorkSheetColumnNum];
						imp.variableName = csvArray[i][datColumn.VarNameColumnNum];
						imp.dataType = csvArray[i][datColumn.DataTypeColumnNum];
						imp.address = csvArray[i][datColumn.AddressColumnNum];
						imp.comment = csvArray[i][datColumn.CommentColumnNum];

						// Only rows that ImportVar staged are counted; rejected rows are counted
						// as failures inside ImportVar.
						if ( ImportVar( imp, bImportComments, impDlg ) )
						{
							importedVariableCount ++;
						}
					}
				}

				return ( RESULT_IMPORT.SUCCESS );
			}
			catch(Exception e)
			{
				// Any exception stops the whole import, and ImportFile then restores the worksheet
				// snapshot.
				MessageBox.Show( e.Message );
				return ( RESULT_IMPORT.FAILURE );
			}
		}

		/// <summary>
		/// With failures, offers to save the error log; without failures, shows the count, or a
		/// zero message when nothing was imported.
		/// </summary>
		void ShowCompleteCSVMsg(ImportDlg impDlg, int ImportedVarCount)
		{
			string strMessage;
			if ( 0 < m_ImportFailCount )
			{
				strMessage = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );
				strMessage += "\n";
				strMessage += m_ImportFailCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_FAIL_COUNT" );
				strMessage += "\n";
				strMessage += "\n";
				strMessage += m_rmString.GetString( "VAR_MSG_CSV_ERROR_LOG" );
				if ( MessageBox.Show( impDlg, strMessage, m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_ERROR" ),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
				{
					LogFailedData( true, ImportedVarCount , m_ImportFailCount);
				}
			}
			else 
			{
				if ( ImportedVarCount == 0 )
				{
					strMessage = m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT_ZERO" );
				}
				else
				{
					strMessage = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );
				}
				MessageBox.Show( impDlg, strMessage, m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_COUNT" ),
					MessageBoxButtons.OK, MessageBoxIcon.Information ) ;
			}

			// The dialog counts as changed only if at least one variable was imported.
			if ( 0 < ImportedVarCount )
			{
				SetFileChanged();
			}
		}

		/// <summary>
		/// Same reporting as ShowCompleteCSVMsg, but the message boxes are owned by this form.
		/// </summary>
		void DisplayCompleteCSVMsg(int ImportedVarCount)
		{
			string strMessage;
			if ( 0 < m_ImportFailCount )
			{
				strMessage = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );
				strMessage += "\n";
				strMessage += m_ImportFailCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_FAIL_COUNT" );
				strMessage += "\n";
				strMessage += "\n";
				strMessage += m_rmString.GetString( "VAR_MSG_CSV_ERROR_LOG" );
				if ( MessageBox.Show( this, strMessage, m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_ERROR" ),
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
				{
					LogFailedData( true, ImportedVarCount , m_ImportFailCount);
				}
			}
			else 
			{
				if ( ImportedVarCount == 0 )
				{
					strMessage = m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT_ZERO" );
				}
				else 
				{
					strMessage = ImportedVarCount.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );
				}
				MessageBox.Show( base.FindForm(), strMessage, m_rmString.GetString( "VAR_TITLE_CSV_IMPORT_COUNT" ),
					MessageBoxButtons.OK, MessageBoxIcon.Information ) ;
			}

			if ( 0 < ImportedVarCount )
			{
				SetFileChanged();
			}
		}

		/// <summary>
		/// Returns false to skip the row and true to continue; when an existing name is
		/// overwritten, iModify receives its staging index, otherwise iModify is left unchanged.
		/// </summary>
		private bool ConfirmDefineVarName( ushort usWorkSheet, string strVarName, ImportDlg impDlg, ref int iModify )
		{

			string strVarKey = CreateHashKey( usWorkSheet, strVarName );

			if ( m_ImpVarNameTable.ContainsKey( strVarKey ) )
			{
				switch ( m_OverWriteMode )
				{
					case (int)OVERWRITE_OPTIONS.OVERWRITE_ASK:
						ImportConfirm impConfirm = new ImportConfirm();
						impConfirm.lbVarName.Text = strVarName;
						DialogResult result = impConfirm.ShowDialog( impDlg );
						// Only No skips the row; any other result from the confirmation dialog
						// overwrites.
						if ( result == DialogResult.No )
						{
							if ( impConfirm.chApplyToAll.Checked == true ) 
							{
								this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_NONE;
							}
							return ( false );	// 登録しない
						}
						if ( impConfirm.chApplyToAll.Checked == true )
						{
							this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ALL;
						}
						// The stored index points into m_ImpVAREntryList, so the overwrite
						// replaces the staged or existing entry in place.
						iModify = (int)m_ImpVarNameTable[strVarKey];
						return ( true );	// 上書き

					case (int)OVERWRITE_OPTIONS.OVERWRITE_ALL:
						iModify = (int)m_ImpVarNameTable[strVarKey];
						return ( true );	// 上書き

					case (int)OVERWRITE_OPTIONS.OVERWRITE_NONE:
						return ( false ); // 登録しない
				}
			}
			return ( true );
		}

		/// <summary>
		/// Builds one VAREntry from a CSV row in stages: worksheet, name conflict, data type,
		/// address and comment. It returns false at the first problem, and only type and address
		/// problems are logged as failures.
		/// </summary>
		bool ImportVar(ImportData impData,  bool bImportComments, ImportDlg impDlg )
		{
			// 変数データの取り出し ----------------------------------------
			VAREntry	v;	// インポートする変数の変数名、型等格納用
			v.m_strVarName = "";
			v.m_ulVarNameOffset = 0;
			v.m_usVarNameLength = 0;
			v.m_usDeviceCode = 0;
			v.m_usDataType = 0;
			v.m_usVarNameLength = 0;
			v.m_strComment ="";
			v.m_ulCommentOffset = 0;
			v.m_usCommentLength = 0;
			v.m_ulAddress = 0;
			v.m_ucBitPosition = 0;
			v.m_ucDeviceType = 0;

//----------------------------------------------------------
// POU/Worksheet
//-----------------------------------------------------------
			v.m_usWorkSheet = 0;
			// This may add a new worksheet; an unparseable worksheet field skips the row without
			// logging or counting it as a failure.
			int work = GetWorksheetFromCSV( impData.workSheet ); 
			if ( work == -1 )
			{	// 問題のあったworkSheetはスルー
				return ( false );
			}
			else
			{
				v.m_usWorkSheet = (ushort)work;
			}

//----------------------------------------------------------
// Variable
//----------------------------------------------------------
			int iDupl = -1;
			if ( !ConfirmDefineVarName( v.m_usWorkSheet, impData.variableName, impDlg, ref iDupl ) )
			{	// 下書き処理でOVERWRITEオプションをスルーにした時とか
				return ( false );
			}
			v.m_strVarName = impData.variableName;

//----------------------------------------------------------
//  Datatype
//----------------------------------------------------------
			bool bTypeError = false;
			// The type must match a data type name exactly, case included. The loop does not stop
			// early, so the last match wins, and bTypeError is set to true when a match is found.
			for ( int i = 0; i < m_VARFile.m_DataTypeCount; i++ )
			{
				if ( string.Compare( impData.dataType,  m_VARFile.m_stDataTypeList[i].m_strName ) == 0 )
				{	// 型判定
					bTypeError = true;
					v.m_usDataType = (ushort)i;
				}		
			}

			if ( !bTypeError)
			{
				string appendLine = impData.variableName + ":" + m_rmString.GetString("VAR_ERROR_LOG_ERROR1");	// Datatype not found
				m_FailedVariablesLog.Add( appendLine ); 
				m_ImportFailCount ++;
				return ( false );
			}

			
//----------------------------------------------------------
// I/O-Address
//----------------------------------------------------------
			byte[] bAddress;
			bool bIsFlag = false;
			// Data type index 0 is treated as a bit type, which only accepts bit-style addresses.
			if ( v.m_usDataType == 0 ) 
			{	// Datatype が flagならdevicetypeはX
				bIsFlag = true;
			}

			string m_Address = GetAddressFromCSV( impData.address );
			if ( m_Address == null )
			{
				string appendLine = impData.variableName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR5" );
				m_FailedVariablesLog.Add( appendLine ); 
				m_ImportFailCount ++;
				return ( false );
			}
			
			bool bAddrError = false;
			// device種別の確認
			if ( bIsFlag )
			{	// bool(bit)型の場合、X1等に当たったらスルー
				if ( m_EXTFile.StringToDeviceItem( 0, m_Address, out bAddress, true ) != 0 )
				{	// エラーがあればスルー
					bAddrError = true;
				}
			}
			else
			{	// Bit&bit以外の型の場合、X2→W2とか
				// Other types accept the address in either form, but the bit nibble of byte 0 must
				// be zero and the address must convert back to text in non-bit form.
				if( m_EXTFile.StringToDeviceItem( 0, m_Address, out bAddress, true ) != 0 && 
					m_EXTFile.StringToDeviceItem( 0, m_Address, out bAddress, false ) != 0 )
				{	// エラーがあればスルー
					bAddrError = true;
				}
				else if ( ( bAddress[0] & 0x0F ) != 0 || m_EXTFile.DeviceItemToString( 0, bAddress, out m_Address, false ) != 0 )
				{	// bit対応以外の型の時は、POSはローアドレスがいないと使えない
					bAddrError = true;
				}
			}
			if ( bAddrError )
			{	// エラーあったものはスルー
				string appendLine = impData.variableName + ":" + m_rmString.GetString( "VAR_ERROR_LOG_ERROR4" );
				m_FailedVariablesLog.Add( appendLine ); 
				m_ImportFailCount ++;
				return ( false );
			}

			// デバイスタイプをセット 
			ushort devicetype;
			// Bytes 2 and 3 hold the little-endian device type, which is truncated to a byte for
			// the entry.
			devicetype = (ushort)bAddress[2];	// addr:W2 とかは、devicetype:W // addr:X2に８ビットパラで入っている
			devicetype |= (ushort)( bAddress[3] << 8 );
			v.m_ucDeviceType =(byte)devicetype;
			// デバイスオフセットアドレスをセット 
			v.m_ulAddress = (uint)( bAddress[4] + ( bAddress[5] << 8 ) + ( bAddress[6] << 16 ) + ( bAddress[7] << 24 ) );
			// Bitアドレスをセット 
			v.m_ucBitPosition = (byte)( bAddress[0] & 0x0F );

//----------------------------------------------------------
// Comment
//----------------------------------------------------------
			if ( bImportComments )
			{
				// Comments are cut to their first 255 characters.
				if ( impData.comment.Length > 255 )
				{
					v.m_strComment = impData.comment.Substring( 0, 255 );
				}
				else
				{
					v.m_strComment = impData.comment;
				}
			}

			// A non-negative iDupl means ConfirmDefineVarName approved overwriting that staging
			// slot.
			if ( iDupl >= 0 )
			{
				ModifyImportVAREntry( iDupl, v );
			}
			else
			{
				AddImpVAREntry( v );
			}

			return ( true );
		}

		// CSV記述のアドレスのフォーマットをドライバ用アドレスフォーマットに変換する
		string GetAddressFromCSV( string strInAddress )
		{
			string strOutAddress = strInAddress;

			// device種別の確認
			if ( strInAddress.Length == 0 || 
				strInAddress[0] != '%')
			{
				return ( null );
			}

			//  %I , %Q , %H( for W  and X ) or %D変換
			if (!(( strInAddress[1] == 'M' ) || (strInAddress[1] == 'I') || (strInAddress[1] == 'Q') ) )
			{
				return ( null );
			}

			if ( strInAddress[2] == 'D' ) 
			{	// エラー側のチェックで%MX20が返ってきた場合変換されていないため、ここで%MWに変換しておく
				// The switch below still looks at the original 'D', so it follows the W rules:
				// "%MD4" becomes "%MW4" and then "%MW1.4".
				strOutAddress = strInAddress.Substring(0,2) + 'W' + strInAddress.Substring(3);
			}
			else if ( ( strInAddress[2] != 'X' )  && ( strInAddress[2] != 'W' ) )
			{
				return ( null );
			}

			// %M -- indexにしたがった変換
			if ( strInAddress[1] != 'M' ) 
			{
				return ( strOutAddress );
			}
			
			//  .が二つなければエラー(JITと.が多い時..がでてくる)
			int indexCount = 0;
			// Counts every '.' in the address; more than three makes it invalid.
			for ( int iPell = strInAddress.IndexOf('.');
				iPell != -1;
				iPell = strInAddress.IndexOf('.', iPell + 1 ) )
			{	// '.'インデックスの個数チェック
				indexCount ++;
				if ( indexCount > 3 )
				{	// インデックスが３つもある、配列
					return ( null );
				}
			}

			switch ( strInAddress[2] )
			{
				case 'X':	// %MX --> .W = .X--
					switch ( indexCount )
					{
						case 1:
							// An M-area bit address with one dot gets "1." inserted after the
							// prefix: "%MX0.5" becomes "%MX1.0.5"; two or three dots pass through
							// unchanged.
							strOutAddress = strOutAddress.Substring(0,3) + "1" + "." + strOutAddress.Substring(3);
							break;
						case 2:
						case 3:
							break;
						default:
							return ( null );
					}
					break;
				default:		// %MW --> .W = .X1
					if( indexCount == 0 )
					{
						// An M-area word address without dots gets the same prefix: "%MW10"
						// becomes "%MW1.10"; one or two dots pass through and three are rejected.
						strOutAddress = strOutAddress.Substring(0,3) + "1" + "." + strOutAddress.Substring(3);
					}
					else if( indexCount == 1 || indexCount == 2)
					{
						break;
					}
					else
					{
						return ( null );
					}
					break;
			}
			return ( strOutAddress );
		}

		/// <summary>
		/// Parses the POU/Worksheet column. "C\Cfg\R\Res\Sheet.VB" gives configuration "Cfg",
		/// resource "Res" and worksheet "Sheet"; "POE\Res\Sheet.VB" gives the same without a
		/// configuration. It returns -1 on any other shape, or otherwise the index from
		/// AddWorkSheet.
		/// </summary>
		int GetWorksheetFromCSV( string strWorkSheetIn )
		{
			string strConfigurationName="";
			string strResourceName="";
			string strWorkSheetName="";

			// 3つのdelimiterチェック
			int iPell = strWorkSheetIn.IndexOf('\\');
			if ( iPell == -1 )
			{
				return ( -1 );
			}

			string type = strWorkSheetIn.Substring( 0, iPell );
			if ( type == "C" )
			{	//POUだと省略している　（C：worksheet 、POU：function or   functionblock）
				type = strWorkSheetIn.Substring( iPell + 1 );
				iPell = type.IndexOf('\\');
				if ( iPell == -1 )
				{
					return ( -1 );
				}
				strConfigurationName = type.Substring(0, iPell);
				if ( type[iPell + 1] != 'R' )
				{	// Rが読み込めない時はworksheet用のフォーマットが壊れている
					return ( -1 );
				}
				// Skips the "R" marker and the separator after it, so the rest starts at the
				// resource name.
				type = type.Substring( iPell + 3 );
			}
			else if ( type == "POE" )
			{	// POU/non worksheet  ,  fuctionoperatoreditorは読めない
				strConfigurationName="";
				type = strWorkSheetIn.Substring( iPell+1 );
			}
			else
			{
				return ( -1 );
			}
			iPell = type.IndexOf('\\');
			if ( iPell == -1 )
			{
				return ( -1 );
			}
			strResourceName = type.Substring(0, iPell);
			type = type.Substring( iPell+1 );

			iPell = type.IndexOf('.');
			if ( iPell == -1 )
			{
				return ( -1 );
			}
			strWorkSheetName = type.Substring(0, iPell);
			type = type.Substring( iPell+1 );

			// Everything after the first dot must be exactly "VB", so "Sheet.X.VB" is rejected.
			if (type != "VB") 
			{
				return ( -1 );
			}

			return ( AddWorkSheet( strConfigurationName, strResourceName, strWorkSheetName ) );
		}
		#endregion

		#region IECExport
		/// <summary>
		/// Scans for lines exactly "TYPE" and reads declarations up to "END_TYPE". Each "Name :
		/// STRUCT ... END_STRUCT;" or "Name : ARRAY[a..b] OF T;" becomes an ArrayList passed to
		/// ImportDataType. Other lines are ignored.
		/// </summary>
		RESULT_IMPORT ImportIECFile(ImportDlg impDlg, string strFilePath, ref bool bDataTypeSectionFound, ref bool bDataFormatError)
		{
			try
			{
				// The progress range is the number of non-empty lines, counted in a separate pass
				// before the file is opened again for parsing.
				int lineCount = FileLineCount( strFilePath, System.Text.Encoding.GetEncoding(932) );
				impDlg.SetProgressRange( 0, lineCount );
				StreamReader sr = new StreamReader(strFilePath, System.Text.Encoding.GetEncoding(932));
				string curLine = null;
				int iIndex =0;
				m_ImportFailCount = 0;
				m_FailedVariablesLog.Clear();
				this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ASK;
				m_ImportDataTypeCount = 0;

				while ( ( curLine = ReadLineAndTrim( sr ) ) != null )
				{
					if ( ( curLine = RemoveComments( sr, curLine ) ) == null )
					{
						break;
					}
					// The section keyword must stand alone on its line after trimming and comment
					// removal.
					if ( curLine != "TYPE" )  /// 大文字以外は認めないので、一文字でも違ったら認めない
					{
						continue;
					}
					bDataTypeSectionFound = true;
					// datatype一つ分読み取り
					while ( ( curLine = ReadLineAndTrim( sr ) ) != null )
					{
						if ( ( curLine = RemoveComments( sr, curLine ) ) == null )
						{
							break;
						}
						if ( curLine.Length == 0 ) 
						{	// ラインが空の場合を想定
							continue;
						}

						if ( impDlg.Abort ) 
						{
							sr.Close();
							return ( RESULT_IMPORT.CANCEL );
						}
						IncrementProgressValue( impDlg );

						if ( curLine == "END_TYPE" ) 
						{
							break;  // 一個の読み取り終了
						}

						// Errors inside a single declaration, such as a non-numeric array bound,
						// set bDataFormatError and move on to the next line instead of ending the
						// import.
						try {
							// A declaration spread over several lines is joined until it ends with
							// ';', so "T : STRUCT" followed by "a : INT;" becomes "T : STRUCTa :
							// INT;".
							curLine = InsureLineEndsWith(sr, curLine, ';');
							if ( curLine == null )
							{
								bDataFormatError = true;
								break;
							}
							curLine = curLine.Trim();
							//
							if ( ( iIndex = curLine.IndexOf(":") ) == -1 ) 
							{	// ":"が無いものはデータ種別ではない 
								continue;
							}
							// List layout: element 0 is the type name, then name/type pairs for a
							// structure, or bottom, top and element type for an array.
							ArrayList alDataType = new ArrayList();
							string dataTypeName = curLine.Substring( 0, iIndex );
							dataTypeName = dataTypeName.Trim();
							curLine = curLine.Substring( iIndex+1 );
							curLine = curLine.Trim();
							alDataType.Add( dataTypeName );

							// The keyword must be the first six characters; a remainder shorter
							// than six characters makes IndexOf throw, which the catch below turns
							// into a format error.
							if ( ( iIndex = curLine.IndexOf( "STRUCT", 0, 6 ) ) != -1 ) 
							{
								//  STRUCT  
								bool bStructInfoError = false;
								curLine = curLine.Substring( iIndex + 6 );
								curLine = curLine.Trim();

									// Each pass takes one "member : type;" line, dropping the
									// final ';'; "a : INT;" gives member "a" and type "INT".
									// Reading stops at the first line containing END_STRUCT.
									while(curLine.IndexOf("END_STRUCT") == -1)  // ARRAYの情報読み取り
									{
										// subitemの名前取得
										if ( ( iIndex = curLine.IndexOf( ":" ) ) == -1) 
										{
											bStructInfoError = true;
											break;
										}
										string subName = curLine.Substring( 0, iIndex );
										subName = subName.Trim();
										iIndex ++;
										// subitemの型取得
										string subType = curLine.Substring( iIndex, curLine.Length - 1 - iIndex );
										subType = subType.Trim();
										alDataType.Add( subName );
										alDataType.Add( subType );

										// Member lines are read raw and blank lines skipped; the
										// join call below then removes comments and trims.
										curLine = sr.ReadLine();
										while ( curLine != null && curLine.Length == 0 )
										{	// ラインがnullまたは空の場合を想定
											curLine = sr.ReadLine();
										}
										if ( curLine == null ) 
										{	// STRUCTの書式エラー
											bStructInfoError = true;
											break;
										}

										if ( impDlg.Abort ) 
										{
											sr.Close();
											return ( RESULT_IMPORT.CANCEL );
										}
										IncrementProgressValue( impDlg );

										curLine = InsureLineEndsWith(sr, curLine, ';');
										if ( curLine == null )
										{
											bStructInfoError = true;
											break;
										}
									}

									// STRUCTを登録する
									if ( !bStructInfoError )
									{
										// A rejected structure counts as a failure; ImportDataType
										// has already logged the reason.
										if ( !ImportDataType( impDlg, false, alDataType ) )
										{
											m_ImportFailCount ++;
										}
									}
									else
									{
										string appendLine = dataTypeName + ":" + m_rmString.GetString("VAR_ERROR_LOG_ERROR2");
										m_FailedVariablesLog.Add( appendLine ); 
										m_ImportFailCount ++;
									}
							}
							else if ( (iIndex = curLine.IndexOf( "ARRAY", 0, 5 ) ) != -1 ) 
							{
								// ARRAY
								curLine = curLine.Substring(iIndex + 5);
								curLine = curLine.Trim();

								//配列情報読み取り
								string bottom = "0", top = "", arrayType = "";
								bool bArrayInfoError = false;
								// "[0..9] OF INT;" gives bounds "[0..9]" and element type "INT"
								// with the final ';' removed; the bounds then split at ".." and
								// lose their brackets.
								if ( ( iIndex = curLine.IndexOf( "OF" ) ) != -1 ) 
								{	// "OF"が見つからない場合、配列の定義はエラー
									top = curLine.Substring( 0, iIndex );
									top = top.Trim();

									iIndex += 2;
									arrayType = curLine.Substring(iIndex, curLine.Length - 1 - iIndex);
									arrayType = arrayType.Trim();
									if ( ( iIndex = top.IndexOf( ".." ) ) == -1 ) 
									{	// データ一覧の定義書式が間違っている場合
										bArrayInfoError = true;
									}
									else
									{
										bottom = top.Substring( 0, iIndex );
										top = top.Substring( iIndex + 2 );
										if ( ( iIndex = bottom.IndexOf( "[" ) ) == -1 ) 
										{
											bArrayInfoError = true;
										}
										else
										{
											bottom = bottom.Substring( iIndex + 1 ).Trim();
											// int.Parse normalizes the bound, so " 01" becomes
											// "1", and text that is not a number throws into the
											// declaration catch.
											bottom = int.Parse( bottom ).ToString();
											if ( ( iIndex = top.IndexOf( "]" ) ) == -1 ) 
											{
												bArrayInfoError = true;
											}
											else
											{
												top = int.Parse( top.Substring( 0, iIndex ).Trim() ).ToString();
											}
										}
									}
								}
								else
								{
									bArrayInfoError = true;
								}
								// Array entries are passed on as name, bottom, top and element
								// type.
								if ( !bArrayInfoError )
								{
									alDataType.Add( bottom );
									alDataType.Add( top );
									alDataType.Add( arrayType );
									if ( !ImportDataType( impDlg, true, alDataType ) )
									{
										m_ImportFailCount ++;
									}
								}
								else
								{
									string appendLine = dataTypeName + ":" + m_rmString.GetString("VAR_ERROR_LOG_ERROR2");
									m_FailedVariablesLog.Add( appendLine ); 
									m_ImportFailCount ++;
								}
							}
							else
							{
								continue;
							}
						} catch {
							bDataFormatError = true;
						}
					} // datatype一つ読み取り終了
					
					// A TYPE section that ends without END_TYPE, including one ended by end of
					// file, is a format error and stops the scan of the rest of the file.
					if ( ( curLine == null ) || ( curLine.Trim() != "END_TYPE" ) ) 
					{	// NG
						bDataFormatError = true;
						break; 
					}
				}
				sr.Close();
				// The progress bar is filled completely because blank and skipped lines did not
				// advance it.
				impDlg.NowValue = impDlg.MaxValue;
			}
			catch(Exception e)
			{
				MessageBox.Show( e.Message );
				return ( RESULT_IMPORT.FAILURE );
			}

			return ( RESULT_IMPORT.SUCCESS );
		}

		void ShowCompleteIECMsg( ImportDlg impDlg, bool bDataTypeSectionFound, bool bDataFormatError)
		{	// 結果をメッセージボックスで表示
			// Without any TYPE section only the format error message is shown, with no counts.
			if ( !bDataTypeSectionFound)
			{
				MessageBox.Show( impDlg, 
					m_rmString.GetString( "VAR_MSG_IEC_FORMAT_ERROR" ) +
					m_rmString.GetString( "VAR_ERROR_IEC_FORMAT" ),
					m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ), 
					MessageBoxButtons.OK, MessageBoxIcon.Information ); 
			}
			else
			{
				if ( bDataFormatError)
				{
					MessageBox.Show( impDlg, 
						m_rmString.GetString( "VAR_MSG_IEC_FORMAT_ERROR" ) +
						m_rmString.GetString( "VAR_ERROR_IEC_FORMAT" ),
						m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ), 
						MessageBoxButtons.OK, MessageBoxIcon.Information ); 
				}
				// With failures, offers to save the error log; otherwise shows the count of
				// imported types or a zero message.
				string strMessage;
				if ( 0 < m_ImportFailCount )
				{
					strMessage = m_ImportDataTypeCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );
					strMessage += "\n";
					strMessage += m_ImportFailCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_FAIL_COUNT" );
					strMessage += "\n";
					strMessage += "\n";
					strMessage += m_rmString.GetString( "VAR_MSG_CSV_ERROR_LOG" );
					DialogResult strResult = MessageBox.Show( impDlg, strMessage, 
						m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_ERROR" ),
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) ;
					if (DialogResult.Yes == strResult) 
					{
						LogFailedData( false,  m_ImportDataTypeCount, m_ImportFailCount );
					}
				}
				else
				{
					if ( m_ImportDataTypeCount == 0 )
					{
						strMessage = m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT_ZERO" );
					}
					else 
					{
						strMessage = m_ImportDataTypeCount.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );
					}
					MessageBox.Show( impDlg, strMessage, m_rmString.GetString( "VAR_TITLE_IEC_IMPORT_COUNT" ),
						MessageBoxButtons.OK, MessageBoxIcon.Information ) ;
				}
			}

			// Only data types that were actually added or replaced mark the dialog as changed.
			if ( 0 < m_ImportDataTypeCount )
			{
				SetFileChanged();
			}
		}

		/// <summary>
		/// Returns true when the type was added or replaced, or when the user chose not to
		/// overwrite it; returns false, usually with a log line, when it is refused. An array needs
		/// four list elements and a structure at least three.
		/// </summary>
		bool ImportDataType(ImportDlg impDlg, bool bIsArray, ArrayList alDataType)
		{
			if (( bIsArray )&&(alDataType.Count < 4)) {
				return ( false );
			}
			else if (alDataType.Count < 3) {// dataTypeName + "STRUCT" + dataTypeName + type はありえない
				return ( false );
			}

			// 下書き処理 ---------------------------------------
			string[] sRetVal = new string[alDataType.Count];
			for ( int i = 0; i < alDataType.Count; i ++ )
			{
				sRetVal[i] = (string)alDataType[i];
			}

			// ドラフトエリアを広げ、DataTypeの場合と、配列型の場合とで場合訳を行う --------
			bool bIsOverWrite = false;
			// A name equal to an existing data type, compared case-sensitively, turns the import
			// into an overwrite of that index.
			int iDupli = 0;
			for ( int i = 0; i < m_VARFile.m_DataTypeCount; i++ )
			{
				if ( sRetVal[0] == m_VARFile.m_stDataTypeList[i].m_strName )
				{
					bIsOverWrite = true;
					iDupli = i;
					break;
				}
			}

			if ( bIsOverWrite ) 
			{	// 同じ名前のデータタイプが存在する場合、
				// 使用中か否かで処理が変わる
				for ( int i = 0; i < m_MyVAREntryList.Length; i++ )
				{	// 変数名で使われていれば使用中
					// A type used by any working variable cannot be replaced, whatever the
					// overwrite mode.
					if ( m_MyVAREntryList[i].m_usDataType == iDupli )
					{
						string appendLine = sRetVal[0] + ":" + m_rmString.GetString("VAR_ERROR_LOG_ERROR3");		// Datatype used by variable
						m_FailedVariablesLog.Add( appendLine ); 
						return ( false );
					}
				}
				// アレイで使われていれば使用中
				bool bUsed = false;
				// A type used as another array's element type or as a structure member is also
				// protected, so replacing it cannot break those types.
				for ( int i = 0; (bUsed == false ) && ( i < m_VARFile.m_DataTypeCount ); i++ )
				{
					if ( iDupli != i )
					{
						if ( m_VARFile.m_stDataTypeList[i].m_usArraySize > 0 )
						{
							if ( m_VARFile.m_stDataTypeList[i].m_usArrayType == iDupli )
							{
								bUsed = true;
								break;
							}
						}
						else
						{
							for( int j = 0; j < m_VARFile.m_stDataTypeList[i].m_sSubItemsInfo; j++ )
							{
								if ( m_VARFile.m_stDataTypeList[i].m_stSubItems[j].m_usDataType == iDupli )
								{
									bUsed = true;
									break;
								}
							}
						}
					}
				}
				if ( bUsed )
				{
					string appendLine = sRetVal[0] + ":" + m_rmString.GetString("VAR_ERROR_LOG_USED_DATA");
					m_FailedVariablesLog.Add( appendLine ); 
					return ( false );
				}
				// モード０：変数処理が任意の場合、モードチェック。モード２は無視
				if ( m_OverWriteMode == (int)OVERWRITE_OPTIONS.OVERWRITE_NONE )
				{	// スルー
					// When the user declined all overwrites the type is skipped, but true keeps it
					// out of the failure count.
					return ( true );
				}
				if ( m_OverWriteMode == (int)OVERWRITE_OPTIONS.OVERWRITE_ASK )
				{	// モード変数モード確認
					ImportConfirm impConfirm = new ImportConfirm();
					impConfirm.lbVarName.Text = sRetVal[0];
					impConfirm.lbCSVImportWarning.Text = m_rmString.GetString( "VAR_MSG_IEC_IMPORT_OVERWRITE" );
					// Unlike the CSV path, this confirmation opens without an owner window.
					DialogResult result = impConfirm.ShowDialog();
					if ( result == DialogResult.No )
					{
						if ( impConfirm.chApplyToAll.Checked == true ) 
						{
							this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_NONE;
						}
						return ( true );	// スルー
					}
					if ( result == DialogResult.Yes && impConfirm.chApplyToAll.Checked == true )
					{
						this.m_OverWriteMode = (int)OVERWRITE_OPTIONS.OVERWRITE_ALL;
					}
				}
			}

			//  Dataの追加処理
			bool bRegistered;
			int iDupli1;
			string strErrorLog;
			// VARFile.AddDataType performs the add or replacement; only success raises the
			// imported type count.
			if ( m_VARFile.AddDataType( bIsArray, sRetVal, out bRegistered, out iDupli1, false, out strErrorLog) )
			{
				m_ImportDataTypeCount ++;
				return ( true );
			}
			else
			{
				string appendLine = sRetVal[0] + ":" + strErrorLog;
				m_FailedVariablesLog.Add( appendLine ); 
				return ( false );
			}
		}
		#endregion

		/// <summary>
		/// (IEC)指定文字対で末尾が切れ、次行につながっている場合の処理 (PRIVATE)
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="curLine"></param>
		/// <param name="endMark"></param>
		/// <returns></returns>
		private string InsureLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			// Removes comments, then, while the first endMark in the text is not its final
			// character, appends following trimmed lines until the text ends with endMark. Returns
			// null at end of file; "x : INT" followed by ";" becomes "x : INT;".
			if ((curLine = RemoveComments( sr, curLine ) ) == null) 
			{
				return ( null );
			}
			if (curLine.IndexOf(endMark) != curLine.Length - 1) // ライン末尾が終端ではない
			{	// 前行にくっつける
				string sLine;
				while ((sLine = ReadLineAndTrim(sr))!=null)
				{
					if ((sLine = RemoveComments( sr, sLine ))==null) 
					{
						return ( null );
					}
					curLine += sLine; //以下のライン処理でTrim()するので、スペースを入れる必要が無い。
					if (curLine.LastIndexOf(endMark)== curLine.Length - 1)
					{	// 終端文字がちゃんとあれば、次行に行かないように終了
						return ( curLine );
					}
				}
				return ( null );
			}
			return ( curLine );
		}

		/// <summary>
		/// 読み込んだラインのコメントを除去 (PRIVATE)
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="curLine"></param>
		/// <returns></returns>
		private string RemoveComments(StreamReader sr, string curLine)
		{
			int iIndex;
			// Each "(* ... *)" is cut out, pulling in further lines when it closes later; "a (* c
			// *) : INT;" becomes "a  : INT;". An unclosed comment at end of file returns null.
			while ( ( iIndex = curLine.IndexOf("(*") ) != -1 ) 
			{
				int iIndex2 = curLine.IndexOf("*)", iIndex + 2);
				while ( iIndex2 == -1 )
				{
					string strRead;
					if ( ( strRead = ReadLineAndTrim( sr ) ) == null )
					{
						return ( null );
					}
					curLine += strRead;
					iIndex2 = curLine.IndexOf("*)", iIndex + 2);
				}
				curLine = curLine.Substring(0, iIndex) + curLine.Substring(iIndex2 + 2);
			}
			return ( curLine.Trim() );
		}

		/// <summary>
		/// Trim()を追加した、StreamReader.Readline() (PRIVATE)
		/// </summary>
		/// <param name="sr"></param>
		/// <returns></returns>
		private string ReadLineAndTrim(StreamReader sr)
		{
			// Returns null at end of stream so callers can use it directly as a loop condition.
			string sRead = sr.ReadLine();
			if ( sRead == null )
			{
				return ( null );
			}
			return ( sRead.Trim() );
		}

		/// <summary>
		///指定文字対で末尾が切れ、別ラインにつながっている場合の読み捨て処理 (PRIVATE)
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="curLine"></param>
		/// <param name="endMark"></param>
		private void ReadUntillLineEndsWith(StreamReader sr, string curLine, char endMark)
		{
			// Reads and discards lines until one ends with endMark; the matching line is consumed
			// and not returned.
			if (curLine.IndexOf(endMark)!= curLine.Length - 1) // ライン末尾が終端ではない
			{
				while ( ( curLine = ReadLineAndTrim( sr ) ) != null )
				{
					if (curLine.LastIndexOf(endMark) == curLine.Length - 1) // 終端文字がちゃんとあれば、次行に行かないように終了
					{	
						break;
					}
				}
			}
		}

		// import error log output
		private void LogFailedData(bool bIsCSVFile, int ImportCountOK, int ImportCountNG)
		{
			// The proposed log name is the import file path without its extension; the dialog's
			// default extension supplies ".log".
			SaveFileDialog.FileName = ImportFileDialog.FileName.Substring(
				0,ImportFileDialog.FileName.LastIndexOf('.') );
			if ( SaveFileDialog.ShowDialog() == DialogResult.OK )
			{
				System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932);
				// The log is written with the same code page used to read the import files,
				// overwriting any existing file.
				StreamWriter sw = new StreamWriter( SaveFileDialog.FileName, false, enc );
				// Log layout: source path, blank line, success and failure counts, blank line, a
				// heading, then one "name:reason" line per failure.
				sw.WriteLine( ImportFileDialog.FileName );
				sw.WriteLine( "" );
				string strMessage;
				if ( bIsCSVFile )
				{
					strMessage = ImportCountOK.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_COUNT" );
					sw.WriteLine( strMessage );
					strMessage = ImportCountNG.ToString() + m_rmString.GetString( "VAR_MSG_CSV_IMPORT_FAIL_COUNT" );
					sw.WriteLine( strMessage );
					sw.WriteLine( "" );
					strMessage = m_rmString.GetString("VAR_ERROR_LOG_FAIL_COUNT"); 
				}
				else 
				{
					strMessage = ImportCountOK.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_COUNT" );
					sw.WriteLine( strMessage );
					strMessage = ImportCountNG.ToString() + m_rmString.GetString( "VAR_MSG_IEC_IMPORT_FAIL_COUNT" );
					sw.WriteLine( strMessage );
					sw.WriteLine( "" );
					strMessage = m_rmString.GetString("VAR_ERROR_LOG_FAIL_COUNT_ST"); 
				}
				sw.WriteLine( strMessage );

				if ( m_FailedVariablesLog.Count > 0 )
				{
					for ( int i = 0; i < m_FailedVariablesLog.Count; i ++ )
					{
						sw.WriteLine( m_FailedVariablesLog[i].ToString() );
					}
				}

				sw.Close();
			}
		}

		/// <summary>
		/// Only this dispatcher wraps drawing in BeginUpdate and EndUpdate; callers of the typed
		/// overloads redraw without suppressing repaints.
		/// </summary>
		private void DrawTree( int ListType )
		{
			tvEntryList.BeginUpdate();

			switch ( ListType )
			{
				case WORKSHEET_LIST:	// Worksheet
					DrawTree( m_VARFile.m_stWorkSheetList );
					break;

				case ARRAY_LIST:	// Array
					DrawTree( m_VARFile.m_stDataTypeList, true );
					break;

				case STRUCTURE_LIST:	// Structure
					DrawTree( m_VARFile.m_stDataTypeList, false );
					break;

				case VARIABLE_LIST:	// Variable
					DrawTree( m_MyVAREntryList );
					break;
			}
			tvEntryList.EndUpdate();
		}

		// 変数一覧を描画する
		// m_MyVAREntryListをデータとして、ロードオペレーションリストを作成してTreeViewにコントロールに
		private void DrawTree( VAREntry[] stVAREntryList )
		{
			// Shows only entries of the selected worksheet, ordered by VAREntryComparer; each
			// node's Tag is the entry's index in the array passed in, and arrays or structures get
			// child nodes.
			tvEntryList.Nodes.Clear();

			// The tooltip is cleared because it described a node that no longer exists.
			if( ttVarInformation.GetToolTip( tvEntryList ) != "" )
			{	// ツールチップテキストをクリア
				ttVarInformation.SetToolTip( tvEntryList, "" );
			}

			if ( stVAREntryList.Length == 0 )
			{
				return;
			}

			VAREntryForSort[] sortComparer = new VAREntryForSort[stVAREntryList.Length];

			int iEntrys = 0;
			for(int i = 0;i < stVAREntryList.Length;i++){

				// With no worksheet selected, SelectedIndex is -1 and no ushort worksheet number
				// matches, so the tree stays empty.
				if( stVAREntryList[i].m_usWorkSheet == cbWorksheet.SelectedIndex){
					sortComparer[iEntrys].m_strVarName = stVAREntryList[i].m_strVarName;
					sortComparer[iEntrys].m_iIndex = i;
					sortComparer[iEntrys].m_usDataType = stVAREntryList[i].m_usDataType;
					iEntrys++;
				}
			}

			if(iEntrys == 0){
				return;
			}

			VAREntryForSort[] sortedComparer = new VAREntryForSort[iEntrys];

			System.Array.Copy( sortComparer, sortedComparer, iEntrys );

			VAREntryComparer comp = new VAREntryComparer();

			System.Array.Sort( sortedComparer, comp );

			for(int i = 0; i <  iEntrys; i++)
			{
				TreeNode trNode;

				trNode = tvEntryList.Nodes.Add( sortedComparer[i].m_strVarName );
				// Delete, edit and the tooltip use this Tag to reach the entry in
				// m_MyVAREntryList.
				trNode.Tag = sortedComparer[i].m_iIndex;

				// The variable's data type decides whether array elements, structure members or
				// nothing are added beneath the node.
				if( m_VARFile.m_stDataTypeList[stVAREntryList[sortedComparer [i].m_iIndex].m_usDataType].m_usArraySize > 0 )
				{	// 配列 
					AddArrayItemsToNode( trNode, 
						m_VARFile.m_stDataTypeList[stVAREntryList[sortedComparer [i].m_iIndex].m_usDataType] );
				}
				else if( m_VARFile.m_stDataTypeList[stVAREntryList[sortedComparer [i].m_iIndex].m_usDataType].m_sSubItemsInfo > 0 )
				{	// 構造体
					AddSubItemsToNode( trNode, 
						m_VARFile.m_stDataTypeList[stVAREntryList[sortedComparer [i].m_iIndex].m_usDataType].m_stSubItems );
				}
			}
		}

		// ワークシート一覧を表示する
		private void DrawTree( VarWorksheet[] st_WorksheetList )
		{
			// Node Tag is the worksheet's index in the list, which deletion and editing use
			// directly.
			tvEntryList.Nodes.Clear();

			if( ttVarInformation.GetToolTip( tvEntryList ) != "" )
			{	// ツールチップテキストをクリア
				ttVarInformation.SetToolTip( tvEntryList, "" );
			}

			if ( st_WorksheetList.Length == 0 )
			{
				return;
			}
			// 各ワークシートのオブジェクトごとに処理
			for( int i = 0; i < st_WorksheetList.Length; i++ )
			{
				string strEntryWorkSheets = "";
				if ( "" != st_WorksheetList[i].m_strConfigurationName )
				{
					strEntryWorkSheets = st_WorksheetList[i].m_strConfigurationName + '.';
				}
				strEntryWorkSheets += st_WorksheetList[i].m_strResourceName + '.' + 
					st_WorksheetList[i].m_strWorkSheetName;

				TreeNode trNode = tvEntryList.Nodes.Add( strEntryWorkSheets );
				trNode.Tag = i;
			}
		}

		// 構造体、配列一覧を描画する
		private void DrawTree( VARDataType[] st_DataTypeList, bool bArray )
		{
			tvEntryList.Nodes.Clear();

			if( ttVarInformation.GetToolTip( tvEntryList ) != "" )
			{	// ツールチップテキストをクリア
				ttVarInformation.SetToolTip( tvEntryList, "" );
			}

			// Built-in types are never shown, so a list holding only standard types draws nothing.
			if ( st_DataTypeList.Length <= m_VARFile.m_StandardDataTypesCount )
			{
				return;
			}

			for( int i = m_VARFile.m_StandardDataTypesCount; i < st_DataTypeList.Length; i++ )
			{
				// Non-array user types appear in the structure list and array types in the array
				// list; Tag is the data type index.
				if ( ( 0 == st_DataTypeList[i].m_usArraySize ) && ( ! bArray ) )
				{	// 非配列データタイプ
					TreeNode trNode = tvEntryList.Nodes.Add( st_DataTypeList[i].m_strName );
					trNode.Tag = i;
				}
				else if ( ( 0 != st_DataTypeList[i].m_usArraySize ) && ( bArray ) )
				{	// 配列データタイプ
					TreeNode trNode = tvEntryList.Nodes.Add( st_DataTypeList[i].m_strName );
					trNode.Tag = i;
				}
			}
		}

		// データ種別のSUBITEMをトレースノードに加える
		private void AddSubItemsToNode( TreeNode trParentNode, VARSubItem[] stSubItemList)
		{
			// Adds one node per member and recurses into member types that are arrays or
			// structures; Tag -1 marks these nodes as not editable or deletable.
			TreeNode trNode;

			foreach (VARSubItem subItem in stSubItemList)
			{
				trNode = new TreeNode( subItem.m_strName);
				trParentNode.Nodes.Add(trNode);
				trNode.Tag = -1;

				if ( m_VARFile.m_stDataTypeList[subItem.m_usDataType].m_usArraySize > 0 )
				{	// 配列 
					AddArrayItemsToNode( trNode, m_VARFile.m_stDataTypeList[subItem.m_usDataType] );
				}
				else if( m_VARFile.m_stDataTypeList[subItem.m_usDataType].m_sSubItemsInfo > 0 )
				{	// 構造体
					AddSubItemsToNode( trNode, m_VARFile.m_stDataTypeList[subItem.m_usDataType].m_stSubItems );
				}
			}
		}

		// データ種別のARRAYITEMをトレースノードに加える
		private void AddArrayItemsToNode( TreeNode trParentNode, VARDataType stDataType )
		{
			TreeNode trNode;

			for( int i = 0; i < stDataType.m_usArraySize ; i ++)
			{
				// Element labels start at m_sSubItemsInfo; a value of 1 with m_usArraySize 3 gives
				// [1], [2] and [3].
				string indexName = "[" + ( i + stDataType.m_sSubItemsInfo ).ToString() + "]";

				trNode = new TreeNode( indexName );
				trParentNode.Nodes.Add(trNode);
				trNode.Tag = -1;

				// Element types that are themselves arrays or structures are expanded under every
				// element, so nesting depth follows the type definitions.
				if ( m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_usArraySize > 0 )
				{	// 配列 
					AddArrayItemsToNode( trNode, m_VARFile.m_stDataTypeList[stDataType.m_usArrayType] );
				}
				else if( m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_sSubItemsInfo > 0 )
				{	// 構造体
					AddSubItemsToNode( trNode, m_VARFile.m_stDataTypeList[stDataType.m_usArrayType].m_stSubItems );
				}
			}
		}

		// 変数一覧の項目がダブルクリックされた場合、変数一覧の編集モードに入る
		private void tvEntryList_DoubleClick(object sender, System.EventArgs e)
		{
			// Shared by double-click, the Edit button and the View button, and routed by the list
			// type shown.
			TreeNode trNode = tvEntryList.SelectedNode;
			if ( trNode == null ) return;

			switch( cbListType.SelectedIndex )
			{
				case VARIABLE_LIST:	// Variable
					EditVariable( trNode );
					break;
				case WORKSHEET_LIST:	// Worksheet
					EditWorksheet( trNode );
					break;
				case ARRAY_LIST:	// Array
					EditArray( trNode );
					break;
				case STRUCTURE_LIST:	// Structure
					EditDataType( trNode );
					break;
				default:
					break;
			}
		}


		// VARIABLE 変数の編集（編集対象はVARIABLELIST）
		private void EditVariable( TreeNode trSelectedNode )
		{	// 変数一覧での変数編集

			// Tag -1 child nodes are rejected, so only top-level variables open the editor.
			if ( (int)(trSelectedNode.Tag) < 0 || (int)(trSelectedNode.Tag) > m_MyVAREntryList.Length  )
				return;
			
			int index = (int)(trSelectedNode.Tag);
			string strVarName = m_MyVAREntryList[index].m_strVarName ;

			VarEdit varEdit = new VarEdit( this );
			// The entry is copied into the dialog as a struct, so cancelling leaves the list
			// unchanged.
			varEdit.m_stVAREntry = m_MyVAREntryList[index] ;

			varEdit.m_strDataTypes = new string[m_VARFile.m_DataTypeCount];	// データタイプ一覧表示用のデータタイプ名を取得
			for ( int i = 0; i < m_VARFile.m_DataTypeCount; i++ )
			{
				varEdit.m_strDataTypes[i] = m_VARFile.m_stDataTypeList[i].m_strName;
			}
			varEdit.Initialize( m_EXTFile, m_usModel, m_bEnableEdit );
			DialogResult result = varEdit.ShowDialog( this );
			varEdit.Dispose();
			if ( result == DialogResult.OK )
			{
				// ModifyVAREntry rekeys the name table and decides whether this counts as a
				// rename-only change.
				ModifyVAREntry( index, varEdit.m_stVAREntry );
			}
		}

		// WORKSHEETの編集（編集対象はシートリスト）
		private void EditWorksheet( TreeNode trSelectedNode )
		{
			if ( (int)(trSelectedNode.Tag) < 0 || (int)(trSelectedNode.Tag) > m_VARFile.m_WorkSheetCount  )
				return;
			
			int index = (int)(trSelectedNode.Tag);
			
			WorkSheet workSheet = new WorkSheet( m_bEnableEdit, m_VARFile.m_stWorkSheetList );
			
			workSheet.m_stWorkSheet = m_VARFile.m_stWorkSheetList[index] ;
			
			// The dialog is told which list position is being edited, presumably so its duplicate
			// check can skip the worksheet's own entry.
			workSheet.m_iIndexInList = index;

			DialogResult result = workSheet.ShowDialog( this );
			workSheet.Dispose();
			if ( result == DialogResult.OK )
			{
				m_VARFile.m_stWorkSheetList[index] = workSheet.m_stWorkSheet;
				// A worksheet edit is recorded as rename-only, which stays -2 only when rename
				// support is on.
				SetFileChanged(true);
				DrawTree( WORKSHEET_LIST );
			}
		}
		
		// STRUCTの編集（編集対象はSTRUCT)
		private void EditDataType( TreeNode trSelectedNode )
		{	// 構造体一覧での構造体編集
			if ( (int)(trSelectedNode.Tag) < m_VARFile.m_StandardDataTypesCount || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_DataTypeCount  )
			{
				return;
			}
					
			int iDataType = (int)(trSelectedNode.Tag);

			// Types in use open read-only, and view-only mode forces every type read-only.
			bool bEnable = (DataTypeUsed ( (ushort)iDataType ) == false );
			if (m_bEnableEdit == false)
			{
				bEnable = m_bEnableEdit;
			}
			DataType dType = new DataType( VARFile.DATA_TYPE_EDITOR_MODE.MODIFY );
			dType.Initialize( m_VARFile, m_MyVAREntryList, bEnable );
			dType.m_DataTypeIndex = iDataType;
			DialogResult result = dType.ShowDialog( this );
			dType.Dispose();

			if (result == DialogResult.OK)
			{
				SetFileChanged();
			}

			// After a change, each variable of the edited type is written back through
			// ModifyVAREntry before the structure list is redrawn.
			if( dType.m_DataTypeModified ){
				for( int iVar = 0 ; iVar < m_VAREntryCount; iVar++){
					if( m_MyVAREntryList[iVar].m_usDataType == dType.m_DataTypeIndex ){
						ModifyVAREntry( iVar, m_MyVAREntryList[ iVar ] );
					}
				}
				DrawTree( STRUCTURE_LIST );
			}
		}

		// ARRAYの編集
		private void EditArray( TreeNode trSelectedNode )
		{	// 配列一覧での配列編集
			// Built-in types are excluded here too, so only user-defined arrays open in the
			// editor.
			if ( (int)(trSelectedNode.Tag) < m_VARFile.m_StandardDataTypesCount || 
				(int)(trSelectedNode.Tag) > m_VARFile.m_DataTypeCount  )
			{
				return;
			}
					
			int iDataType = (int)(trSelectedNode.Tag);

			bool bEnable = (DataTypeUsed ( (ushort)iDataType ) == false );
			if (m_bEnableEdit == false)
			{
				bEnable = m_bEnableEdit;
			}

			Array array = new Array( VARFile.DATA_TYPE_EDITOR_MODE.MODIFY );
			array.Initialize( m_VARFile, m_MyVAREntryList, bEnable );
			array.m_DataTypeIndex = iDataType;
			DialogResult result = array.ShowDialog( this );
			array.Dispose();

			if (result == DialogResult.OK)
			{
				SetFileChanged();
			}

			if( array.m_DataTypeModified){
				for( int iVar = 0 ; iVar < m_VAREntryCount; iVar++){
					if( m_MyVAREntryList[iVar].m_usDataType == array.m_DataTypeIndex ){
						ModifyVAREntry( iVar, m_MyVAREntryList[ iVar ] );
					}
				}
				DrawTree( ARRAY_LIST );
			}
		}

		// 変数一覧画面で変数名の上にマウスを置いた際、トレース対象を保存する処理内容  (Event Handler)
		private void tvEntryList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// In the variable list the tooltip shows the node's data type name, followed by the
			// comment on a new line when one exists; other lists show no tooltip.
			string sToolTipText;

			if( cbListType.SelectedIndex == VARIABLE_LIST )
			{	// 変数一覧の場合
				TreeNode trNode = tvEntryList.GetNodeAt( e.X, e.Y );
				if( trNode != null )
				{	// List上にマウスホイールがある場合
					// Child nodes carry Tag -1, so they get no tooltip.
					int index = (int)( trNode.Tag );

					if( index < 0 || index > m_MyVAREntryList.Length )
					{	// サブアイテムや多重配列は表示しない
						sToolTipText = "";
					}
					else
					{
						// ToolTip text = データ種別＋数値属性＋変数コメント のまとめ
						sToolTipText = m_VARFile.m_stDataTypeList[(int)m_MyVAREntryList[index].m_usDataType].m_strName;

						if( ( m_MyVAREntryList[index].m_strComment != null ) && ( m_MyVAREntryList[index].m_strComment.Length > 0 ) )
						{	// 変数コメントが存在する
							sToolTipText = sToolTipText + "\n" + m_MyVAREntryList[index].m_strComment;
						}
					}
				}
				else
				{
					sToolTipText = "";
				}
			}
			else
			{
				sToolTipText = "";
			}

			// The tooltip is set only when its text changes, so mouse moves over the same node do
			// not reset it.
			if( ttVarInformation.GetToolTip( tvEntryList ) != sToolTipText )
			{
				ttVarInformation.SetToolTip( tvEntryList, sToolTipText );
			}
		}

		// 変数一覧画面から離脱したとき
		private void tvEntryList_MouseLeave(object sender, System.EventArgs e)
		{
			if( ttVarInformation.GetToolTip( tvEntryList ) != "" )
			{
				ttVarInformation.SetToolTip( tvEntryList, "" );
			}
		}

		// 登録する変数名が既に存在しているか否か
		public bool DoesVarNameExist( VAREntry stVAREntryIn )
		{
			// The key includes the worksheet, so an entry clashes only with a same-named variable
			// in the same worksheet.
			string hashKey = CreateHashKey( stVAREntryIn );
			return ( m_VarNameTable.ContainsKey( hashKey ) );
		}

		// 変数の作成ダイアログが開いた時に、登録ずみの変数をループ処理で調べ、リストに登録する
		private void VAREntryList_Load(object sender, System.EventArgs e)
		{
			// Fills the worksheets, then selecting the variable list triggers a redraw and a
			// second worksheet load that selects worksheet 0 and redraws again.
			LoadWorkSheetList();
			cbListType.SelectedIndex = VARIABLE_LIST;
			// The table is built here, not in Initialize, so duplicate checks become valid only
			// after the form has loaded.
			SyncVarNameTable();
		}

		// 変数データ配列から、変数名管理テーブルを再設定する
		private void SyncVarNameTable()
		{
			// Rebuilds the table from the working list; if two entries share a key, the first
			// index is kept.
			m_VarNameTable.Clear();
			for ( int i = 0; i < m_MyVAREntryList.Length; i++ )
			{
				string varKey = CreateHashKey( m_MyVAREntryList[i] );
				if ( !m_VarNameTable.ContainsKey( varKey ) )
				{
					m_VarNameTable.Add( varKey, i );
				}
			}
		}

		// VARFileから現在のVARFileが持っているワークシートの一覧を作成する  (PRIVATE)
		private void LoadWorkSheetList()
		{
			// Items are added in list order so combo positions equal worksheet indexes; selecting
			// index 0 triggers a redraw.
			cbWorksheet.Items.Clear();
			if ( 0 < m_VARFile.m_WorkSheetCount  )
			{	// ワークシートリストを格納
				foreach ( VarWorksheet workSheet in m_VARFile.m_stWorkSheetList )
				{
					string strEntryWorkSheets;
					if ( "" != workSheet.m_strConfigurationName )
					{
						strEntryWorkSheets = workSheet.m_strConfigurationName + '.' + 
							workSheet.m_strResourceName + '.' + workSheet.m_strWorkSheetName;
					}
					else
					{
						strEntryWorkSheets = workSheet.m_strResourceName + '.' + workSheet.m_strWorkSheetName;
					}
					cbWorksheet.Items.Add( strEntryWorkSheets );
				}
				cbWorksheet.SelectedIndex = 0;
			}
		}

		// 変数一覧での表示形式が変更された場合　(Event Handler)
		private void cbListType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The worksheet filter applies only to the variable list, so the combo box is disabled
			// for the other lists.
			if ( cbListType.SelectedIndex == VARIABLE_LIST )
			{
				cbWorksheet.Enabled = true;
			}
			else
			{
				cbWorksheet.Enabled = false;
			}
			DrawTree( cbListType.SelectedIndex );
			// Reloading resets the worksheet selection to the first worksheet whenever the list
			// type changes.
			LoadWorkSheetList();
		}

		// ワークシート一覧で選択値が変わっていた場合  (Event Handler)
		private void cbWorksheet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DrawTree( cbListType.SelectedIndex );
		}

		#region Member methods
		private void SetFileChanged()
		{
			SetFileChanged( false );
		}

		/// <summary>
		/// A full change (-1) is never downgraded: a rename first gives -2, a later add gives -1,
		/// and another rename leaves -1. Without rename support, every change gives -1.
		/// </summary>
		private void SetFileChanged( bool bOnlyRename  )
		{
			if ( bOnlyRename && m_bSupportRenameVariable && ( m_iFileChanged != -1 ) )
			{
				m_iFileChanged = -2;
				return;
			}
			m_iFileChanged = -1;
		}

		private void ResetFileChanged()
		{
			m_iFileChanged = 0;
		}

		/// <summary>
		/// Both -1 and -2 count as changed.
		/// </summary>
		public bool IsFileChanged()
		{
			if ( m_iFileChanged != 0 )
			{
				return ( true );
			}
			return ( false );
		}

		/// <summary>
		/// Returns the raw state so a caller can tell a rename-only edit (-2) from a full change
		/// (-1).
		/// </summary>
		public int GetFileChanged()
		{
			return ( m_iFileChanged );
		}

		/// <summary>
		/// Application.DoEvents lets the progress dialog repaint and register an Abort click while
		/// the import loop runs on the UI thread.
		/// </summary>
		private void IncrementProgressValue( ImportDlg impDlg )
		{
			impDlg.NowValue ++;
			Application.DoEvents();
		}
		#endregion
	}
}
