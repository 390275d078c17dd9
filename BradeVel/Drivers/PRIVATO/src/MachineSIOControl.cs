/*
 * Lets a node choose which variable data file it uses. A combo box lists the file names held in
 * numbered model slots 1 to 31 of an EXT file, next to New and Edit buttons and a check box that
 * turns variable data on or off. DoDataExchange moves the selection between the controls and the
 * node's "model" value in m_api; it loads the EXT file on the first read and saves it after a
 * successful write. Each slot keeps a name and a counter. Changing the model on save lowers the
 * old slot's counter, raises the new one's, and offers to delete a file whose counter reaches
 * zero. The event handlers change slots in memory and set m_NewModel, which the save path then
 * commits.
 */
using BradeVel.BaseClasses.EditDriver;
using System;
using System.Drawing;

using System.ComponentModel;
using System.Windows.Forms;


using System.IO;

using System.Reflection;
using System.Resources;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// ＤＥＬ数値変数編集設定メインコントロールクラス
	/// </summary>

	public class MachineSIOControl : DriverControl
	{ 
		
		/// <summary>
		/// ＥＸＴファイル名最大文字数(３２文字)
		/// </summary>
		public const int	EDIT_EXT_FILE_NAME_MAX = 32;	

		System.Windows.Forms.Label		lbVARFile;
		System.Windows.Forms.ComboBox	cbVARFile;
		System.Windows.Forms.Button		btVARFileEdit;
		System.Windows.Forms.Button		btVARFileNew;

		private bool	m_bEnableEdit;		// ＥＸＴファイル編集/閲覧
		/// <summary>
		/// Set once btVARFileEdit_Paint has shown the read-only notice, so later repaints do not
		/// show it again.
		/// </summary>
		private bool	m_bShowedMessage;
		
		/// <summary>
		/// Slot that the committed selection points at, with 0 meaning no variable data; together
		/// with m_CurrentCounter and m_CurrentVARFileName it mirrors that slot's EXT entry.
		/// </summary>
		private int m_CurrentModel	= 0;
		/// <summary>
		/// Slot picked in the UI but not yet committed; on save DDX_VARFileList compares it with
		/// m_CurrentModel to move the counters.
		/// </summary>
		private int m_NewModel		= 0;
		private int m_CurrentCounter	= 0;
		private string m_CurrentVARFileName;
		/// <summary>
		/// Value from the VAREntryList dialog's GetFileChanged; when nonzero and the model did not
		/// change, it is written as the model value on the next save, then cleared.
		/// </summary>
		private int m_iRefreshVARFile = 0;
		/// <summary>
		/// Set by CreateNewVARFile when a new file takes another slot or replaces one whose counter
		/// dropped to zero; on a save with an unchanged model it makes the model value -1.
		/// </summary>
		private bool m_bNewVARFile = false;
		ResourceManager m_MyrmString;
		/// <summary>
		/// Model read on the last load, used on save to tell whether the selection moved.
		/// </summary>
		private int m_InitModel		= 0;

		private EXTFile m_EXTFile;
		private System.Windows.Forms.CheckBox cbVariableData;
		private XMLFile m_XMLSettings;

		// Required designer variable
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, registers the label text as the title for the VARFile key, and
		/// creates the EXT file holder.
		/// </summary>
		public MachineSIOControl()
		{
			m_bEnableEdit = true;
			m_bShowedMessage = false;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The overridden setter skips its loading steps while m_api is null.
			Group = "guimachinesio";
			// Initialize the title table
			m_TitleTbl[String.Format("[node],{0}", "VARFile")] = lbVARFile.Text;

			string	MyResourceString;

			MyResourceString = String.Format("{0}.String",this.GetType().Namespace);
			// Message texts and the file name format come from the String resources of this
			// namespace in the executing assembly.
			m_MyrmString = new ResourceManager(MyResourceString,Assembly.GetExecutingAssembly());
			m_XMLSettings = new XMLFile();

			// ＥＸＴファイルのクラスを作成

			m_EXTFile = new EXTFile();
			// The size limit from the XML settings is handed to the EXTFile before any load.
			m_EXTFile.m_ulMaxEXTFileSize = m_XMLSettings.m_ulMaxEXTFileSize;

			cbVARFile.DropDownWidth = 368;
	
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
			base.Dispose(disposing);
			// PerformClosed runs after base disposal, whether or not disposing is true.
			PerformClosed(this, new EventArgs());
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbVARFile = new System.Windows.Forms.Label();
			this.cbVARFile = new System.Windows.Forms.ComboBox();
			this.btVARFileEdit = new System.Windows.Forms.Button();
			this.btVARFileNew = new System.Windows.Forms.Button();
			this.cbVariableData = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lbVARFile
			// 
			this.lbVARFile.AccessibleDescription = resources.GetString("lbVARFile.AccessibleDescription");
			this.lbVARFile.AccessibleName = resources.GetString("lbVARFile.AccessibleName");
			this.lbVARFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbVARFile.Anchor")));
			this.lbVARFile.AutoSize = ((bool)(resources.GetObject("lbVARFile.AutoSize")));
			this.lbVARFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbVARFile.Dock")));
			this.lbVARFile.Enabled = ((bool)(resources.GetObject("lbVARFile.Enabled")));
			this.lbVARFile.Font = ((System.Drawing.Font)(resources.GetObject("lbVARFile.Font")));
			this.lbVARFile.Image = ((System.Drawing.Image)(resources.GetObject("lbVARFile.Image")));
			this.lbVARFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVARFile.ImageAlign")));
			this.lbVARFile.ImageIndex = ((int)(resources.GetObject("lbVARFile.ImageIndex")));
			this.lbVARFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbVARFile.ImeMode")));
			this.lbVARFile.Location = ((System.Drawing.Point)(resources.GetObject("lbVARFile.Location")));
			this.lbVARFile.Name = "lbVARFile";
			this.lbVARFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbVARFile.RightToLeft")));
			this.lbVARFile.Size = ((System.Drawing.Size)(resources.GetObject("lbVARFile.Size")));
			this.lbVARFile.TabIndex = ((int)(resources.GetObject("lbVARFile.TabIndex")));
			this.lbVARFile.Text = resources.GetString("lbVARFile.Text");
			this.lbVARFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbVARFile.TextAlign")));
			this.lbVARFile.Visible = ((bool)(resources.GetObject("lbVARFile.Visible")));
			// 
			// cbVARFile
			// 
			this.cbVARFile.AccessibleDescription = resources.GetString("cbVARFile.AccessibleDescription");
			this.cbVARFile.AccessibleName = resources.GetString("cbVARFile.AccessibleName");
			this.cbVARFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVARFile.Anchor")));
			this.cbVARFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVARFile.BackgroundImage")));
			this.cbVARFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVARFile.Dock")));
			this.cbVARFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVARFile.Enabled = ((bool)(resources.GetObject("cbVARFile.Enabled")));
			this.cbVARFile.Font = ((System.Drawing.Font)(resources.GetObject("cbVARFile.Font")));
			this.cbVARFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVARFile.ImeMode")));
			this.cbVARFile.IntegralHeight = ((bool)(resources.GetObject("cbVARFile.IntegralHeight")));
			this.cbVARFile.ItemHeight = ((int)(resources.GetObject("cbVARFile.ItemHeight")));
			this.cbVARFile.Location = ((System.Drawing.Point)(resources.GetObject("cbVARFile.Location")));
			this.cbVARFile.MaxDropDownItems = ((int)(resources.GetObject("cbVARFile.MaxDropDownItems")));
			this.cbVARFile.MaxLength = ((int)(resources.GetObject("cbVARFile.MaxLength")));
			this.cbVARFile.Name = "cbVARFile";
			this.cbVARFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVARFile.RightToLeft")));
			this.cbVARFile.Size = ((System.Drawing.Size)(resources.GetObject("cbVARFile.Size")));
			this.cbVARFile.TabIndex = ((int)(resources.GetObject("cbVARFile.TabIndex")));
			this.cbVARFile.Text = resources.GetString("cbVARFile.Text");
			this.cbVARFile.Visible = ((bool)(resources.GetObject("cbVARFile.Visible")));
			this.cbVARFile.Leave += new System.EventHandler(this.cbVARFile_SelectedValueChanged);
			// 
			// btVARFileEdit
			// 
			this.btVARFileEdit.AccessibleDescription = resources.GetString("btVARFileEdit.AccessibleDescription");
			this.btVARFileEdit.AccessibleName = resources.GetString("btVARFileEdit.AccessibleName");
			this.btVARFileEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btVARFileEdit.Anchor")));
			this.btVARFileEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVARFileEdit.BackgroundImage")));
			this.btVARFileEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btVARFileEdit.Dock")));
			this.btVARFileEdit.Enabled = ((bool)(resources.GetObject("btVARFileEdit.Enabled")));
			this.btVARFileEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btVARFileEdit.FlatStyle")));
			this.btVARFileEdit.Font = ((System.Drawing.Font)(resources.GetObject("btVARFileEdit.Font")));
			this.btVARFileEdit.Image = ((System.Drawing.Image)(resources.GetObject("btVARFileEdit.Image")));
			this.btVARFileEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileEdit.ImageAlign")));
			this.btVARFileEdit.ImageIndex = ((int)(resources.GetObject("btVARFileEdit.ImageIndex")));
			this.btVARFileEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btVARFileEdit.ImeMode")));
			this.btVARFileEdit.Location = ((System.Drawing.Point)(resources.GetObject("btVARFileEdit.Location")));
			this.btVARFileEdit.Name = "btVARFileEdit";
			this.btVARFileEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btVARFileEdit.RightToLeft")));
			this.btVARFileEdit.Size = ((System.Drawing.Size)(resources.GetObject("btVARFileEdit.Size")));
			this.btVARFileEdit.TabIndex = ((int)(resources.GetObject("btVARFileEdit.TabIndex")));
			this.btVARFileEdit.Text = resources.GetString("btVARFileEdit.Text");
			this.btVARFileEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileEdit.TextAlign")));
			this.btVARFileEdit.Visible = ((bool)(resources.GetObject("btVARFileEdit.Visible")));
			this.btVARFileEdit.Click += new System.EventHandler(this.btVARFileEdit_Click);
			this.btVARFileEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.btVARFileEdit_Paint);
			// 
			// btVARFileNew
			// 
			this.btVARFileNew.AccessibleDescription = resources.GetString("btVARFileNew.AccessibleDescription");
			this.btVARFileNew.AccessibleName = resources.GetString("btVARFileNew.AccessibleName");
			this.btVARFileNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btVARFileNew.Anchor")));
			this.btVARFileNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btVARFileNew.BackgroundImage")));
			this.btVARFileNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btVARFileNew.Dock")));
			this.btVARFileNew.Enabled = ((bool)(resources.GetObject("btVARFileNew.Enabled")));
			this.btVARFileNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btVARFileNew.FlatStyle")));
			this.btVARFileNew.Font = ((System.Drawing.Font)(resources.GetObject("btVARFileNew.Font")));
			this.btVARFileNew.Image = ((System.Drawing.Image)(resources.GetObject("btVARFileNew.Image")));
			this.btVARFileNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileNew.ImageAlign")));
			this.btVARFileNew.ImageIndex = ((int)(resources.GetObject("btVARFileNew.ImageIndex")));
			this.btVARFileNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btVARFileNew.ImeMode")));
			this.btVARFileNew.Location = ((System.Drawing.Point)(resources.GetObject("btVARFileNew.Location")));
			this.btVARFileNew.Name = "btVARFileNew";
			this.btVARFileNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btVARFileNew.RightToLeft")));
			this.btVARFileNew.Size = ((System.Drawing.Size)(resources.GetObject("btVARFileNew.Size")));
			this.btVARFileNew.TabIndex = ((int)(resources.GetObject("btVARFileNew.TabIndex")));
			this.btVARFileNew.Text = resources.GetString("btVARFileNew.Text");
			this.btVARFileNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btVARFileNew.TextAlign")));
			this.btVARFileNew.Visible = ((bool)(resources.GetObject("btVARFileNew.Visible")));
			this.btVARFileNew.Click += new System.EventHandler(this.btVARFileNew_Click);
			// 
			// cbVariableData
			// 
			this.cbVariableData.AccessibleDescription = resources.GetString("cbVariableData.AccessibleDescription");
			this.cbVariableData.AccessibleName = resources.GetString("cbVariableData.AccessibleName");
			this.cbVariableData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbVariableData.Anchor")));
			this.cbVariableData.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbVariableData.Appearance")));
			this.cbVariableData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbVariableData.BackgroundImage")));
			this.cbVariableData.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.CheckAlign")));
			this.cbVariableData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbVariableData.Dock")));
			this.cbVariableData.Enabled = ((bool)(resources.GetObject("cbVariableData.Enabled")));
			this.cbVariableData.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbVariableData.FlatStyle")));
			this.cbVariableData.Font = ((System.Drawing.Font)(resources.GetObject("cbVariableData.Font")));
			this.cbVariableData.Image = ((System.Drawing.Image)(resources.GetObject("cbVariableData.Image")));
			this.cbVariableData.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.ImageAlign")));
			this.cbVariableData.ImageIndex = ((int)(resources.GetObject("cbVariableData.ImageIndex")));
			this.cbVariableData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbVariableData.ImeMode")));
			this.cbVariableData.Location = ((System.Drawing.Point)(resources.GetObject("cbVariableData.Location")));
			this.cbVariableData.Name = "cbVariableData";
			this.cbVariableData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbVariableData.RightToLeft")));
			this.cbVariableData.Size = ((System.Drawing.Size)(resources.GetObject("cbVariableData.Size")));
			this.cbVariableData.TabIndex = ((int)(resources.GetObject("cbVariableData.TabIndex")));
			this.cbVariableData.Text = resources.GetString("cbVariableData.Text");
			this.cbVariableData.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbVariableData.TextAlign")));
			this.cbVariableData.Visible = ((bool)(resources.GetObject("cbVariableData.Visible")));
			this.cbVariableData.CheckStateChanged += new System.EventHandler(this.cbVariableData_CheckStateChanged);
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbVariableData);
			this.Controls.Add(this.lbVARFile);
			this.Controls.Add(this.cbVARFile);
			this.Controls.Add(this.btVARFileEdit);
			this.Controls.Add(this.btVARFileNew);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

			
		public override String Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// The list is rebuilt before DoDataExchange(false) so the stored model can be
				// matched against it.
				if (m_api != null)
				{
					LoadVARFileList();
					SetExtEdit();
					DoDataExchange(false);	// データ更新
				}

				base.Group = value;
			}
		}
	
		/// <summary>
		/// コンポーネント 用 ダイアログ データを転送します。
		/// </summary>
		/// <param name="bSave">
		/// 変数→コンポーネント の場合 false、
		/// コンポーネント→変数 の場合には true を使用します。
		/// </param>
		/// <returns>
		/// 成功時 0、エラー時 UInt32.MaxValue を返します。
		/// </returns>
		public override UInt32 DoDataExchange(bool bSave)
		{
			if (bSave)
			{
				// In read-only mode nothing is written back and the EXT file is not saved.
				if(m_bEnableEdit)
				{
					// A failed list exchange (a bad name or a declined delete) returns before the
					// EXT file is saved.
					if (DDX_VARFileList(bSave) != 0)
						return UInt32.MaxValue;

					//ＥＴＸファイルセーブ
					DDX_Text(bSave, cbVARFile, String.Format("[node],{0}", "VARFile"));
					m_EXTFile.SaveEXTFile();
				}
			}
			else
			{
				// The EXT file is read from the api only on the first load; later loads reuse the
				// in-memory copy, unsaved slot changes included.
				if ( !m_EXTFile.m_bEXTFileLoaded )
				{
					m_EXTFile.LoadEXTFile(m_api, EDIT_EXT_FILE_NAME_MAX);
					LoadVARFileList();
				}
				//現在のモデルＮｏ取得
				string model = (string)m_api[String.Format("[node],{0}", "model")];
				// int.Parse throws if the stored model is not numeric. All three model fields
				// start equal, so a save without UI changes leaves the counters alone.
				m_CurrentModel = int.Parse(model);
				m_NewModel = m_CurrentModel;
				m_InitModel = m_CurrentModel;

				// A model of 0 or below, such as the -1 this control can write, leaves the check
				// box cleared.
				if (m_CurrentModel < 1)
				{
					cbVariableData.Checked = false;
				}
				else
				{
					cbVariableData.Checked = true;
				}

				VariableDataEnabled(cbVariableData.Checked);

				DDX_VARFileList(bSave);  
			}
			return 0;
		}

		private uint DDX_VARFileList(bool bSave)
		{
			string name;
			int counter;
			string[]			default_ComboStrings;

			int	i=0;

			i = cbVARFile.Items.Count;
			
			// With no files listed there is nothing to select; a save stores model 0.
			if (i == 0)
			{       
				// Set the value to global data
				if(bSave)
					m_api[String.Format("[node],{0}", "model")] = 0;
				return 0;
			}	
			// default_ComboStrings[k] is the slot number of the k-th combo item, because both this
			// loop and LoadVARFileList walk the slots in order; with slots 2 and 5 in use the
			// array is {"2","5"}.
			default_ComboStrings = new string[i];

			int recvcnt = 0;

			// EDIT_EXT_FILE_NAME_MAX also bounds the slot numbers, so slots 1 to 31 are scanned;
			// the loop stops once every combo item has its number.
			for (int ii=1; ii < EDIT_EXT_FILE_NAME_MAX; ii++)
			{
				if (m_EXTFile.GetEXTModelInfo(ii,out name, out counter))
				{
					default_ComboStrings[recvcnt++] = ii.ToString();
				}
				if(recvcnt == i)
				{
					break;
				}
			}

			// If Summary mode
			if (m_IsSummary && m_CurrentModel>=1)
			{
				AddSummary(lbVARFile.Text, cbVARFile.Text);
			}
			else
			{
				// With variable data off, a save stores model 0 instead of the combo's slot.
				if (bSave && cbVariableData.Checked == false)
					m_api[String.Format("[node],{0}", "model")] = 0;
				else
					DDX_Combo(bSave, cbVARFile, String.Format("[node],{0}", "model"), default_ComboStrings);
			}
			
			if(bSave)
			{
				if (m_NewModel >= 1)
				{
					// Rejects names with leading or trailing spaces, empty names and names longer
					// than 32 characters; the failure makes the caller skip saving.
					if(String.Compare(cbVARFile.Text, cbVARFile.Text.Trim()) != 0 || cbVARFile.Text.Length == 0 || cbVARFile.Text.Length > EDIT_EXT_FILE_NAME_MAX)
					{
						System.Windows.Forms.MessageBox.Show(FindForm(),m_MyrmString.GetString("VAR_MSG_FILE_NAME_TOO_LONG"),
							m_MyrmString.GetString("VAR_TITLE_FILE_NAME_ERROR"),System.Windows.Forms.MessageBoxButtons.OK,
							System.Windows.Forms.MessageBoxIcon.Warning);
						cbVARFile.Focus();
						return UInt32.MaxValue;
					}
				}
				
				if (m_NewModel != m_CurrentModel)
				{
					int		new_counter;
					string  new_Filename;
					// The old slot gives up one count; reaching zero while editable asks whether
					// to delete its file.
					if (m_CurrentCounter > 0)
					{
						m_CurrentCounter--;
						if (m_CurrentCounter == 0 && m_bEnableEdit )
						{
							System.Windows.Forms.DialogResult	result;
							string msg = m_MyrmString.GetString("VAR_MSG_DELETE_FILE") +
								     m_CurrentVARFileName;
							result = MessageBox.Show(FindForm(),msg,m_MyrmString.GetString("VAR_TITLE_DELETE_FILE"),
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Warning);

							// Declining restores the old selection and counter and fails the save,
							// so the user can choose again.
							if(result == System.Windows.Forms.DialogResult.No)
							{
								// Keep old File
								cbVARFile.SelectedItem = m_CurrentVARFileName;

								DDX_Combo(bSave, cbVARFile, String.Format("[node],{0}", "model"), default_ComboStrings);
								m_CurrentCounter++;
								cbVARFile.Focus();

								return UInt32.MaxValue;

							}
							else
							{
								// Remove this VAR file
								m_EXTFile.DeleteExtFileData(m_CurrentModel);
							}

						}
						// The old slot's lowered counter is stored back and the combo is rebuilt
						// from the slots.
						m_EXTFile.SetEXTModelInfo(m_CurrentModel, m_CurrentVARFileName, m_CurrentCounter);
						LoadVARFileList();
					}
					// Read new variable file
					m_EXTFile.GetEXTModelInfo(m_NewModel,out new_Filename, out new_counter);
					// The counter rises only when the model differs from the loaded one or the
					// counter is 0, so returning to the loaded model does not count it twice; slot
					// 0 never gains a count.
					if (m_InitModel != m_NewModel || new_counter == 0)
					{
						if (m_NewModel >= 1)
							new_counter++;
					}
				
					cbVARFile.SelectedItem = new_Filename;
					m_EXTFile.SetEXTModelInfo(m_NewModel,new_Filename, new_counter);
					m_CurrentModel = m_NewModel;
					m_CurrentCounter = new_counter;
					m_CurrentVARFileName = new_Filename;

				}

				// With an unchanged model the value is still rewritten: -1 after a file was
				// created, or the dialog's change value after an edit.
				if (m_InitModel == m_NewModel)
				{
					if(m_bNewVARFile)
					{
						m_api[String.Format("[node],{0}", "model")] = -1;
					}
					else
					{
						if(m_iRefreshVARFile != 0)
						{
							m_api[String.Format("[node],{0}", "model")] = m_iRefreshVARFile;
						}
					}
				}

				// The edit result applies to one save only.
				m_iRefreshVARFile = 0;
			}
			else
			{
				// On load, the current slot's name and counter are cached for later comparison.
				m_EXTFile.GetEXTModelInfo(m_CurrentModel,out m_CurrentVARFileName, out m_CurrentCounter);
			}
			return 0;
		}

		private void LoadVARFileList()
		{	
			string		VarFileName;
			int			Counter;
			cbVARFile.Items.Clear();
			// Only slots that hold a file add an item, so a combo index is not a slot number.
			for (int i=1; i < EDIT_EXT_FILE_NAME_MAX; i++)
			{
				if ( m_EXTFile.GetEXTModelInfo(i, out VarFileName, out Counter))
				{
					cbVARFile.Items.Add(VarFileName);
				}
			}

			if (cbVARFile.Items.Count > 0)
				cbVARFile.Enabled = true;
			else
				cbVARFile.Enabled = false;
		}

		private void btVARFileNew_Click(object sender, System.EventArgs e)
		{
			int Model;
			string strVARFileName;
			// The previous selection is kept so that a cancelled dialog can restore it.
			int PrevModel = m_CurrentModel;
			int PrevCounter = m_CurrentCounter;
			string PrevVARFileName = m_CurrentVARFileName;
			if (CreateNewVARFile(out Model, out strVARFileName))
			{
				m_NewModel = Model;
				VARFile NewVARFile = new VARFile();
				byte[] FileData;
				// The new file's data is stored in its slot before the dialog opens, so
				// VAREntryList edits it through m_EXTFile.
				NewVARFile.CreateVARFile((ushort)Model, strVARFileName, 1, out FileData);
				m_EXTFile.SetExtFileData(Model, FileData);

				VAREntryList Frm = new VAREntryList();
				if (Frm.Initialize(m_EXTFile, m_XMLSettings, (ushort)Model, strVARFileName, true, DriverProperty.IsSupportRenameVariable(m_api)))
				{
					System.Windows.Forms.DialogResult Result = Frm.ShowDialog(this);
					Frm.Dispose();
					// Cancel undoes the creation: the slot's counter goes to 0, its data and item
					// are removed, and a different previous slot gets its name and counter back.
					if (Result == System.Windows.Forms.DialogResult.Cancel)
					{
						// キャンセル時は作成したファイルを破棄
						m_EXTFile.SetEXTModelInfo(Model, cbVARFile.Text, 0);
						if (PrevModel != Model)
						{
							m_EXTFile.SetEXTModelInfo(PrevModel, PrevVARFileName, PrevCounter);
							m_CurrentModel = PrevModel;
							m_CurrentCounter = PrevCounter;
							m_CurrentVARFileName = PrevVARFileName;
						}
						else
						{
							// When the new file reused the current slot, the old file is gone, so
							// the selection becomes none.
							m_CurrentModel = 0;
							m_CurrentCounter = 0;
						}
						m_bNewVARFile = false;
						cbVARFile.Items.RemoveAt(cbVARFile.SelectedIndex);
						m_EXTFile.DeleteExtFileData(Model);
						cbVARFile.Text = "";
						if (cbVARFile.Items.Count < 1)
							cbVARFile.Enabled = false;
						if (m_CurrentModel >= 1)
							cbVARFile.SelectedItem = m_CurrentVARFileName;
						m_NewModel = m_CurrentModel;
						return;
					}

					// A rename made in the dialog is copied into the slot with its counter kept,
					// and the list is rebuilt.
					if (Frm.m_strVARFileName != strVARFileName)
					{
						int Counter;
						m_EXTFile.GetEXTModelInfo(Model, out strVARFileName, out Counter);
						m_EXTFile.SetEXTModelInfo(Model, Frm.m_strVARFileName, Counter);

						LoadVARFileList();
						cbVARFile.Text = Frm.m_strVARFileName;
						m_CurrentVARFileName = Frm.m_strVARFileName;
					}
					m_iRefreshVARFile = Frm.GetFileChanged();
				}
				else
				{
					// If the dialog cannot be initialized, the new slot is cleared and removed
					// again.
					m_EXTFile.SetEXTModelInfo(Model, cbVARFile.Text, 0);
					cbVARFile.Items.RemoveAt(cbVARFile.SelectedIndex);
					m_EXTFile.DeleteExtFileData(Model);
				}
			}
		}

		/// <summary>
		/// Finds a slot for a new file and, once the user confirms, claims it. Returns false when
		/// the user declines, refuses to delete the current file, or all slots 1 to 31 are taken.
		/// </summary>
		bool CreateNewVARFile(out int Model, out string strVARFileName)
		{
			Model = 0;
			strVARFileName = "VarData";
			bool ExecOK = false;
			int Counter;
			for(int i=1; i < EDIT_EXT_FILE_NAME_MAX; i++)
			{
				// When the current file's counter is 1, its slot is reused instead of searching
				// for a free one; every path below returns, so the loop then runs once.
				if (m_CurrentCounter == 1)
				{
					i = m_CurrentModel;
					Counter = 0;
				}
				else
				{
					if (m_EXTFile.GetEXTModelInfo(i,out strVARFileName, out Counter))
					    continue;
				}
				ExecOK = true;
				System.Windows.Forms.DialogResult Result = System.Windows.Forms.MessageBox.Show(FindForm(),
					m_MyrmString.GetString("VAR_MSG_CREATE_FILE"),
					m_MyrmString.GetString("VAR_TITLE_CREATE_FILE"),
					System.Windows.Forms.MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Warning);
				if(Result == System.Windows.Forms.DialogResult.Yes)
				{
					if (m_CurrentCounter == 1)
					{
						// Reusing the slot requires deleting the old file; a refusal restores the
						// old selection through the combo handler.
						if(!DeleteVARFile(m_CurrentModel,m_CurrentVARFileName))
						{
							cbVARFile.SelectedItem = m_CurrentVARFileName;
							cbVARFile_SelectedValueChanged(this,null);
							return false;
						}
					}

					// The current slot gives up one count; for a reused slot this brings it to 0
					// before the new file claims it with Counter+1.
					if (m_CurrentCounter > 0)
						m_CurrentCounter--;
					m_EXTFile.SetEXTModelInfo(m_CurrentModel,m_CurrentVARFileName,m_CurrentCounter);
					string VarFileFormat = m_MyrmString.GetString("VAR_FILENAME");
					// The name comes from the VAR_FILENAME format with the slot number as its
					// argument, e.g. 4 for slot 4.
					strVARFileName = System.String.Format(VarFileFormat, i);
					m_EXTFile.SetEXTModelInfo(i,strVARFileName,Counter+1);
					
					LoadVARFileList();
					cbVARFile.Text = strVARFileName;
					Model = i;
					// Only an unchanged slot that is still in use clears the new-file flag.
					if (i != m_CurrentModel || m_CurrentCounter == 0)
					{
						m_bNewVARFile = true;
					}
					else
					{
						m_bNewVARFile = false;
					}
					m_CurrentModel = Model;
					m_CurrentCounter = Counter+1;
					m_CurrentVARFileName = strVARFileName;
					return true;
				}
				else
				{
					return false;
				}
			}
			// ExecOK stays false only when no free slot was found, because every path after the
			// prompt returns.
			if(!ExecOK)
			{
				System.Windows.Forms.MessageBox.Show(FindForm(),
					m_MyrmString.GetString("VAR_MSG_TOO_MANY_FILES"),
					m_MyrmString.GetString("VAR_TITLE_TOO_MANY_FILES"),
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Warning);
				cbVARFile.SelectedIndex = 0;
			}
			return false;
		}

		/// <summary>
		/// 変数データファイルを削除する
		/// </summary>
		bool DeleteVARFile(int Model, string VARFileName)
		{
			// In read-only mode this reports success without asking or deleting anything.
			if(!m_bEnableEdit)return true;
			DialogResult dr;
			string msg = m_MyrmString.GetString("VAR_MSG_DELETE_FILE") + VARFileName;
			dr = MessageBox.Show(FindForm(),msg,m_MyrmString.GetString("VAR_TITLE_DELETE_FILE"),
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if(dr == DialogResult.No)
			{
				return false;
			}
			// On confirmation the file data, any matching combo text and its list item are
			// removed.
			m_EXTFile.DeleteExtFileData(Model);
			if(cbVARFile.Text == VARFileName)
			{
				cbVARFile.Text = "";
			}
			cbVARFile.Items.Remove(VARFileName);
			return true;
		}   	
        private void btVARFileEdit_Click(object sender, System.EventArgs e)
		{
			VAREntryList Frm = new VAREntryList();
			// The dialog opens on the staged slot m_NewModel, and is read-only when editing is
			// disabled.
			if(Frm.Initialize(m_EXTFile, m_XMLSettings, (ushort)m_NewModel, cbVARFile.Text, m_bEnableEdit, DriverProperty.IsSupportRenameVariable(m_api)))
			{
				System.Windows.Forms.DialogResult Result = Frm.ShowDialog(this);
				Frm.Dispose();
				// Only a confirmed edit that changed something updates the stored change value
				// and, after a rename, the slot name.
				if(Result == System.Windows.Forms.DialogResult.OK && Frm.IsFileChanged())
				{
					m_iRefreshVARFile = Frm.GetFileChanged();
					if (Frm.m_strVARFileName != cbVARFile.Text)
					{
						int Counter;
						string strVARFileName;
						m_EXTFile.GetEXTModelInfo(m_NewModel, out strVARFileName, out Counter);
						m_EXTFile.SetEXTModelInfo(m_NewModel,Frm.m_strVARFileName, Counter);

						LoadVARFileList();
						cbVARFile.Text = Frm.m_strVARFileName;
						m_CurrentVARFileName = Frm.m_strVARFileName;
					}
				}
			}
		}


		
		private void cbVARFile_SelectedValueChanged(object sender, System.EventArgs e)
		{						
			// Wired to the combo's Leave event; CreateNewVARFile and the check box handler also
			// call it.
			if (cbVARFile.Text == "")
				return;
			else
			{
				bool b_exist = false;

				// Existing File Name?
				for (int i = 0; i < cbVARFile.Items.Count; i++)
				{
					// Names must match exactly; text not in the list is treated as a request for a
					// new file.
					if (cbVARFile.Text == cbVARFile.Items[i].ToString())
					{
						b_exist = true;
						break;
					}
				}
				// If not exist, add line
				if (b_exist == false)
				{
					btVARFileNew_Click(this, e);
				}
				else
				{
					// The first slot holding this name becomes the staged model, so with duplicate
					// names the lowest slot wins.
					for(int i=1; i < EDIT_EXT_FILE_NAME_MAX; i++)
					{
						string strVARFileName;
						int Counter;
						m_EXTFile.GetEXTModelInfo(i,out strVARFileName, out Counter);
						if (strVARFileName == cbVARFile.Text)
						{
							m_NewModel = i;
							break;
						}
					}
				}
			}
		}

		private void cbVariableData_CheckStateChanged(object sender, System.EventArgs e)
		{
			VariableDataEnabled(cbVariableData.Checked);

			// Unchecking stages model 0; checking maps the combo's current name back to a slot.
			if( !cbVariableData.Checked )
				m_NewModel = 0;
			else
				cbVARFile_SelectedValueChanged(sender, e);
		}

		private void VariableDataEnabled(bool bVariableDataEnabled)
		{
			// The combo stays disabled while it is empty, whatever the check box says.
			if(cbVARFile.Items.Count == 0)
				cbVARFile.Enabled = false;
			else
				cbVARFile.Enabled = bVariableDataEnabled;
			btVARFileEdit.Enabled = bVariableDataEnabled;
			btVARFileNew.Enabled = bVariableDataEnabled;
		}

		private void SetExtEdit()
		{
			// A read-only EXT file hides the New button and relabels Edit with the view text.
			m_bEnableEdit = DriverProperty.IsEditableExtFile(m_api);

			if(!m_bEnableEdit)
			{
				// 閲覧EXTファイル

				btVARFileNew.Visible = false;
				btVARFileNew.Enabled = false;
				btVARFileEdit.Text = m_MyrmString.GetString("VAR_EDIT_VIEW");
				// 変数定義ファイル選択コンボボックスは常にDropDownListの形式で
				cbVARFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			}
		}

		private void btVARFileEdit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			// Outside summary mode the first paint of the Edit button in read-only mode shows the
			// notice once and disables the combo.
			if (!m_bShowedMessage && !m_bEnableEdit && !m_IsSummary)
			{
				m_bShowedMessage = true; 
				// 閲覧EXTファイル *共通

				cbVARFile.Enabled = m_bEnableEdit;
				btVARFileNew.Visible = m_bEnableEdit;
				btVARFileNew.Enabled = m_bEnableEdit;

				MessageBox.Show(FindForm(),
					String.Format(m_MyrmString.GetString("VAR_MSG_NATIVE_PS"),
					lbVARFile.Text),
					m_MyrmString.GetString("Name") + " : " + m_api["@string@appname"].ToString(), 
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

	}	
}
