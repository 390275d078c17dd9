/*
 * Dialog that shows one data type of a VARFile and lets the user name it and list its members,
 * each a name plus a type picked from the file's own type list. The caller constructs it in add or
 * edit mode, calls Initialize with the file and entry list, sets m_DataTypeIndex, then shows it.
 * Initialize builds the member table and grid styles, and the Load handler fills that table from
 * the selected type. OK packs the name and members into a string array for AddDataType or
 * EditDataType, closes only on success, and leaves m_DataTypeModified and m_DataTypeIndex for the
 * caller to read.
 */
namespace BradeVel.Drivers.PRIVATO
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Summary description for DataType.
	/// </summary>
	public class DataType : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbDataTypeName;
		private System.Windows.Forms.DataGrid dgDataTypeMembers;
		private System.Windows.Forms.Label lbMembersList;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btOK;
		/// <summary>
		/// Set by Initialize and read by InitGrid, the Load handler and the OK handler.
		/// </summary>
		private VARFile m_VARFile;
		private System.Data.DataTable m_DataTypeMembersTable;
		/// <summary>
		/// Output for the caller, filled by the VARFile call in btOK_Click.
		/// </summary>
		public bool m_DataTypeModified;
		/// <summary>
		/// Both input and output: it selects the type shown on load, and in add mode it receives
		/// the new type's index from AddDataType.
		/// </summary>
		public int m_DataTypeIndex;
		/// <summary>
		/// Holds its own array, so replacing slots in the array the caller passed does not change
		/// this one.
		/// </summary>
		private VAREntry[] m_VAREntryList;
		private System.Resources.ResourceManager m_rmString;
		private System.Windows.Forms.TextBox tbDataType;
		/// <summary>
		/// One ComboData per type in the file, in the file's order; this is the combo column's data
		/// source.
		/// </summary>
		private ArrayList			m_ComboDataList;
		/// <summary>
		/// Read in btOK_Click to choose between adding and editing.
		/// </summary>
		private VARFile.DATA_TYPE_EDITOR_MODE editorMode;

		/// <summary>
		/// Wraps a type name for the combo list. ToString gives the name so it displays as is.
		/// </summary>
		public class ComboData
		{
			private string m_DataType;
			public ComboData (string dataType)
			{
				m_DataType = dataType;
			}
			public string DataType
			{
				get
				{
					return m_DataType;
				}
				set
				{
					m_DataType = value;
				}
			}
			public override string ToString ()
			{
				return DataType;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// False turns the dialog into a view only; it starts as true.
		/// </summary>
		bool m_bEnableEdit = true;

		public DataType(VARFile.DATA_TYPE_EDITOR_MODE edMode)
		{
			InitializeComponent();
			dgDataTypeMembers.SetDataBinding(m_DataTypeMembersTable, "");
			m_DataTypeModified = false;

			//to make these labels not hard-coded in English language
			string strResource = string.Format("{0}.String", GetType().Namespace);
			// Resource base name is "<namespace>.String" in this assembly.
			m_rmString = new System.Resources.ResourceManager(strResource, System.Reflection.Assembly.GetExecutingAssembly());
			editorMode = edMode;
		}

		/// <summary>
		/// Call this before the form is shown. InitGrid reads m_VARFile, and the Load handler needs
		/// the table that InitGrid creates.
		/// </summary>
		public void Initialize(VARFile VARFileInstance, VAREntry[] VAREntryList, bool bEnableEdit)
		{
			m_VARFile = VARFileInstance;
			m_VAREntryList = new VAREntry[VAREntryList.Length];
			VAREntryList.CopyTo(m_VAREntryList, 0);
			m_bEnableEdit = bEnableEdit;
			// View mode disables the name box, hides OK and relabels Cancel as the way to close.
			if(!m_bEnableEdit)
			{
				this.Text += string.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
				tbDataType.Enabled = false;
				btOK.Enabled = false;
				btOK.Visible = false;
				btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
			}

			InitGrid(bEnableEdit);
		}
		private void InitGrid(bool bEnableEdit)
		{
			m_DataTypeMembersTable = new System.Data.DataTable("m_DataTypeMembersTable");
			System.Data.DataColumn nameColumn = 
				new System.Data.DataColumn("Name",
				System.Type.GetType("System.String")); 
			System.Data.DataColumn dataTypeColumn = 
				new System.Data.DataColumn("Data Type",
				System.Type.GetType("System.String")); 
    
            // New grid rows start with these values.
            nameColumn.DefaultValue = "Name";
            dataTypeColumn.DefaultValue = "INT";

			m_DataTypeMembersTable.Columns.Add(nameColumn);
			m_DataTypeMembersTable.Columns.Add(dataTypeColumn);

			m_ComboDataList = new ArrayList ();
			// m_DataTypeCount bounds the loop, so only that many leading entries of
			// m_stDataTypeList are offered, standard and user types alike.
			for (uint DataTypeIndex = 0; DataTypeIndex < m_VARFile.m_DataTypeCount; ++DataTypeIndex)
			{
				m_ComboDataList.Add (new ComboData (m_VARFile.m_stDataTypeList[DataTypeIndex].m_strName));
			}


			// Create a DataGridTableStyle.
			DataGridTableStyle grdDataTypeMembersStyle = new DataGridTableStyle();

			grdDataTypeMembersStyle.RowHeadersVisible = true;
			grdDataTypeMembersStyle.RowHeaderWidth = 20;

			// Create a column style
			DataGridTextBoxColumn textBoxColumn = new DataGridTextBoxColumn();
    
			textBoxColumn.MappingName = "Name";
			textBoxColumn.HeaderText = "Name";
			textBoxColumn.Width = 135;
			textBoxColumn.TextBox.BackColor = System.Drawing.Color.White;
			textBoxColumn.TextBox.Enabled = bEnableEdit;
			// Member names are limited to 30 characters.
			textBoxColumn.TextBox.MaxLength = 30;

			// Add the DataGridColumnStyle to the GridColumnStyles.
			grdDataTypeMembersStyle.GridColumnStyles.Add(textBoxColumn);

			// Parent starts as the form; when the column is attached to a grid, its
			// SetDataGridInColumn moves the list onto the grid.
			DataGridComboBoxColumn comboBoxColumn = new DataGridComboBoxColumn ();
			comboBoxColumn.comboBox.Parent = this;
			comboBoxColumn.comboBox.DataSource = m_ComboDataList;
			comboBoxColumn.comboBox.DisplayMember = "DataType";
			// The cell stores the type name string, which is what the "Data Type" column holds.
			comboBoxColumn.comboBox.ValueMember = "DataType";
			// With the list disabled, the column's Edit returns before showing it, so type cells
			// cannot be changed.
			comboBoxColumn.comboBox.Enabled = bEnableEdit;

			comboBoxColumn.MappingName = "Data Type";
			comboBoxColumn.HeaderText = "Data Type";
			comboBoxColumn.Width = 140;
			grdDataTypeMembersStyle.GridColumnStyles.Add(comboBoxColumn);

			// Clearing first makes this the grid's only table style.
			dgDataTypeMembers.TableStyles.Clear();
			dgDataTypeMembers.TableStyles.Add(grdDataTypeMembersStyle);

			dgDataTypeMembers.DataSource = m_DataTypeMembersTable;
			// This must match the table name given at creation, or the grid ignores this style.
			grdDataTypeMembersStyle.MappingName = "m_DataTypeMembersTable";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataType));
			this.lbDataTypeName = new System.Windows.Forms.Label();
			this.dgDataTypeMembers = new System.Windows.Forms.DataGrid();
			this.lbMembersList = new System.Windows.Forms.Label();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.tbDataType = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dgDataTypeMembers)).BeginInit();
			this.SuspendLayout();
			// 
			// lbDataTypeName
			// 
			this.lbDataTypeName.AccessibleDescription = resources.GetString("lbDataTypeName.AccessibleDescription");
			this.lbDataTypeName.AccessibleName = resources.GetString("lbDataTypeName.AccessibleName");
			this.lbDataTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDataTypeName.Anchor")));
			this.lbDataTypeName.AutoSize = ((bool)(resources.GetObject("lbDataTypeName.AutoSize")));
			this.lbDataTypeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDataTypeName.Dock")));
			this.lbDataTypeName.Enabled = ((bool)(resources.GetObject("lbDataTypeName.Enabled")));
			this.lbDataTypeName.Font = ((System.Drawing.Font)(resources.GetObject("lbDataTypeName.Font")));
			this.lbDataTypeName.Image = ((System.Drawing.Image)(resources.GetObject("lbDataTypeName.Image")));
			this.lbDataTypeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataTypeName.ImageAlign")));
			this.lbDataTypeName.ImageIndex = ((int)(resources.GetObject("lbDataTypeName.ImageIndex")));
			this.lbDataTypeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDataTypeName.ImeMode")));
			this.lbDataTypeName.Location = ((System.Drawing.Point)(resources.GetObject("lbDataTypeName.Location")));
			this.lbDataTypeName.Name = "lbDataTypeName";
			this.lbDataTypeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDataTypeName.RightToLeft")));
			this.lbDataTypeName.Size = ((System.Drawing.Size)(resources.GetObject("lbDataTypeName.Size")));
			this.lbDataTypeName.TabIndex = ((int)(resources.GetObject("lbDataTypeName.TabIndex")));
			this.lbDataTypeName.Text = resources.GetString("lbDataTypeName.Text");
			this.lbDataTypeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataTypeName.TextAlign")));
			this.lbDataTypeName.Visible = ((bool)(resources.GetObject("lbDataTypeName.Visible")));
			// 
			// dgDataTypeMembers
			// 
			this.dgDataTypeMembers.AccessibleDescription = resources.GetString("dgDataTypeMembers.AccessibleDescription");
			this.dgDataTypeMembers.AccessibleName = resources.GetString("dgDataTypeMembers.AccessibleName");
			this.dgDataTypeMembers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgDataTypeMembers.Anchor")));
			this.dgDataTypeMembers.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.dgDataTypeMembers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgDataTypeMembers.BackgroundImage")));
			this.dgDataTypeMembers.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgDataTypeMembers.CaptionFont")));
			this.dgDataTypeMembers.CaptionText = resources.GetString("dgDataTypeMembers.CaptionText");
			this.dgDataTypeMembers.CaptionVisible = false;
			this.dgDataTypeMembers.DataMember = "";
			this.dgDataTypeMembers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgDataTypeMembers.Dock")));
			this.dgDataTypeMembers.Enabled = ((bool)(resources.GetObject("dgDataTypeMembers.Enabled")));
			this.dgDataTypeMembers.Font = ((System.Drawing.Font)(resources.GetObject("dgDataTypeMembers.Font")));
			this.dgDataTypeMembers.GridLineColor = System.Drawing.SystemColors.ControlDark;
			this.dgDataTypeMembers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDataTypeMembers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgDataTypeMembers.ImeMode")));
			this.dgDataTypeMembers.Location = ((System.Drawing.Point)(resources.GetObject("dgDataTypeMembers.Location")));
			this.dgDataTypeMembers.Name = "dgDataTypeMembers";
			this.dgDataTypeMembers.PreferredColumnWidth = 130;
			this.dgDataTypeMembers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgDataTypeMembers.RightToLeft")));
			this.dgDataTypeMembers.Size = ((System.Drawing.Size)(resources.GetObject("dgDataTypeMembers.Size")));
			this.dgDataTypeMembers.TabIndex = ((int)(resources.GetObject("dgDataTypeMembers.TabIndex")));
			this.dgDataTypeMembers.Visible = ((bool)(resources.GetObject("dgDataTypeMembers.Visible")));
			// 
			// lbMembersList
			// 
			this.lbMembersList.AccessibleDescription = resources.GetString("lbMembersList.AccessibleDescription");
			this.lbMembersList.AccessibleName = resources.GetString("lbMembersList.AccessibleName");
			this.lbMembersList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMembersList.Anchor")));
			this.lbMembersList.AutoSize = ((bool)(resources.GetObject("lbMembersList.AutoSize")));
			this.lbMembersList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMembersList.Dock")));
			this.lbMembersList.Enabled = ((bool)(resources.GetObject("lbMembersList.Enabled")));
			this.lbMembersList.Font = ((System.Drawing.Font)(resources.GetObject("lbMembersList.Font")));
			this.lbMembersList.Image = ((System.Drawing.Image)(resources.GetObject("lbMembersList.Image")));
			this.lbMembersList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMembersList.ImageAlign")));
			this.lbMembersList.ImageIndex = ((int)(resources.GetObject("lbMembersList.ImageIndex")));
			this.lbMembersList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMembersList.ImeMode")));
			this.lbMembersList.Location = ((System.Drawing.Point)(resources.GetObject("lbMembersList.Location")));
			this.lbMembersList.Name = "lbMembersList";
			this.lbMembersList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMembersList.RightToLeft")));
			this.lbMembersList.Size = ((System.Drawing.Size)(resources.GetObject("lbMembersList.Size")));
			this.lbMembersList.TabIndex = ((int)(resources.GetObject("lbMembersList.TabIndex")));
			this.lbMembersList.Text = resources.GetString("lbMembersList.Text");
			this.lbMembersList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMembersList.TextAlign")));
			this.lbMembersList.Visible = ((bool)(resources.GetObject("lbMembersList.Visible")));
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
			this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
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
			this.btOK.Visible = ((bool)(resources.GetObject("btOK.Visible")));
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// tbDataType
			// 
			this.tbDataType.AccessibleDescription = resources.GetString("tbDataType.AccessibleDescription");
			this.tbDataType.AccessibleName = resources.GetString("tbDataType.AccessibleName");
			this.tbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbDataType.Anchor")));
			this.tbDataType.AutoSize = ((bool)(resources.GetObject("tbDataType.AutoSize")));
			this.tbDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbDataType.BackgroundImage")));
			this.tbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbDataType.Dock")));
			this.tbDataType.Enabled = ((bool)(resources.GetObject("tbDataType.Enabled")));
			this.tbDataType.Font = ((System.Drawing.Font)(resources.GetObject("tbDataType.Font")));
			this.tbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbDataType.ImeMode")));
			this.tbDataType.Location = ((System.Drawing.Point)(resources.GetObject("tbDataType.Location")));
			this.tbDataType.MaxLength = ((int)(resources.GetObject("tbDataType.MaxLength")));
			this.tbDataType.Multiline = ((bool)(resources.GetObject("tbDataType.Multiline")));
			this.tbDataType.Name = "tbDataType";
			this.tbDataType.PasswordChar = ((char)(resources.GetObject("tbDataType.PasswordChar")));
			this.tbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbDataType.RightToLeft")));
			this.tbDataType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbDataType.ScrollBars")));
			this.tbDataType.Size = ((System.Drawing.Size)(resources.GetObject("tbDataType.Size")));
			this.tbDataType.TabIndex = ((int)(resources.GetObject("tbDataType.TabIndex")));
			this.tbDataType.Text = resources.GetString("tbDataType.Text");
			this.tbDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbDataType.TextAlign")));
			this.tbDataType.Visible = ((bool)(resources.GetObject("tbDataType.Visible")));
			this.tbDataType.WordWrap = ((bool)(resources.GetObject("tbDataType.WordWrap")));
			this.tbDataType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDataTypeName_KeyPress);
			// 
			// DataType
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
			this.Controls.Add(this.tbDataType);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lbMembersList);
			this.Controls.Add(this.dgDataTypeMembers);
			this.Controls.Add(this.lbDataTypeName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DataType";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ControlBox = false;
			this.Load += new System.EventHandler(this.DataType_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgDataTypeMembers)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void tbDataTypeName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks only characters up to 255 that are not control keys, letters, digits or '_'.
			// Control keys pass so Backspace still works, and any character above 255 always
			// passes.
			if( !System.Char.IsControl(e.KeyChar) &&   // shall the control characters pass through
				!System.Char.IsLetterOrDigit(e.KeyChar) &&  // shall the letters and digits pass through
				(e.KeyChar != '_') && // shall the _ pass through
				(e.KeyChar <= 255 ))
				e.Handled = true;
		}

		private void DataType_Load(object sender, System.EventArgs e)
		{
			// Clearing first keeps rows from doubling if the form loads again.
			m_DataTypeMembersTable.Clear();
			// Resets the grid to its editable look before the checks below may disable it again.
			dgDataTypeMembers.Enabled = true;
			dgDataTypeMembers.BackColor = Color.White;
			dgDataTypeMembers.AlternatingBackColor = Color.White;

			if(!m_bEnableEdit)
			{
				dgDataTypeMembers.Enabled = false;
				dgDataTypeMembers.BackColor = System.Drawing.SystemColors.Control;
				dgDataTypeMembers.AlternatingBackColor = System.Drawing.SystemColors.Control;
			}

			
			// Callers must set m_DataTypeIndex before the form loads. -1 opens an empty name for a
			// new type, and an index at or past m_DataTypeCount leaves the form blank.
			if(m_DataTypeIndex < m_VARFile.m_DataTypeCount)
			{
				if(m_DataTypeIndex == -1)
					tbDataType.Text = "";
				else
				{
					tbDataType.Text = m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_strName;

					// Members are listed only for a non-array type that has sub-items.
					if(m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_usArraySize == 0 && 
						m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_sSubItemsInfo > 0)
					{
						// The enable check below runs only inside this loop. A type with no
						// members, or an array type, therefore keeps the editable grid set above
						// when editing is allowed, even if it is a standard type.
						foreach(VARSubItem subItem in m_VARFile.m_stDataTypeList[m_DataTypeIndex].m_stSubItems)
						{
							System.Data.DataRow row = m_DataTypeMembersTable.NewRow();
							row["Name"] = subItem.m_strName;

							// m_usDataType indexes the same type list, so the cell gets the type
							// name that the combo column offers.
							string str_datatype = m_VARFile.m_stDataTypeList[subItem.m_usDataType].m_strName;
							row["Data Type"] = str_datatype;

							m_DataTypeMembersTable.Rows.Add(row);

							// Types below m_StandardDataTypesCount are shown but cannot be edited.
							if(m_DataTypeIndex < m_VARFile.m_StandardDataTypesCount || !m_bEnableEdit)
							{
								dgDataTypeMembers.Enabled = false;
								dgDataTypeMembers.BackColor = System.Drawing.SystemColors.Control;
								dgDataTypeMembers.AlternatingBackColor = System.Drawing.SystemColors.Control;
							}
							else
							{
								dgDataTypeMembers.Enabled = true;
								dgDataTypeMembers.BackColor = Color.White;
								dgDataTypeMembers.AlternatingBackColor = Color.White;
							}
						}
					}
				}
			}
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			int iRows = m_DataTypeMembersTable.Rows.Count;
			// Slot 0 holds the type name, then each member adds a name and a type. For example, 2
			// members give 5 slots: name, m1, t1, m2, t2.
			string[] szDataTypeMemberList = new string[1+iRows*2];
			szDataTypeMemberList[0] = tbDataType.Text;
			for(int i=0;i<iRows;i++)
			{
				// A DBNull cell turns into an empty string through ToString.
				szDataTypeMemberList[i*2+1] = m_DataTypeMembersTable.Rows[i]["Name"].ToString();
				szDataTypeMemberList[i*2+2] = m_DataTypeMembersTable.Rows[i]["Data Type"].ToString();
			}
			bool bResult = false;

			// Add mode writes the new type's index back into m_DataTypeIndex; edit mode passes the
			// current index in. Both calls set m_DataTypeModified.
			if(editorMode == VARFile.DATA_TYPE_EDITOR_MODE.ADD)
				bResult = m_VARFile.AddDataType(false, szDataTypeMemberList, out m_DataTypeModified, out m_DataTypeIndex);
			else
				bResult = m_VARFile.EditDataType(false, szDataTypeMemberList, m_DataTypeIndex, out m_DataTypeModified);

			// On failure the dialog stays open so the user can correct the input.
			if(bResult)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				// DialogResult is set before closing, so a caller using ShowDialog gets OK.
				base.Close();
			}
		}
	}
}
