/*
 * A modal form for editing one variable entry: its name, data type index, comment and device
 * address. The caller fills m_strDataTypes and m_stVAREntry, calls Initialize, then shows the
 * form. Load copies the entry into the controls and turns its device type, address and bit
 * position into an 8-byte block that m_EXTFile formats as address text. OK goes the other way: it
 * checks the name, its uniqueness in m_VarEntryList and the address text, then unpacks the parsed
 * block back into the entry. The address button opens a DirectAddress picker, and view-only mode
 * disables every input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Reflection;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// The form closes with DialogResult.OK only after the entry has been rewritten. Cancel, Escape
	/// (through CancelButton) and OK in view-only mode all close it with Cancel.
	/// </summary>
	public class VarEdit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbDataType;
		private System.Windows.Forms.ComboBox cbDataType;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;

		/// <summary>
		/// Converts between address text and the 8-byte device block for model m_usModel. It is
		/// null from the constructor until Initialize, and both Load and OK dereference it.
		/// </summary>
		private EXTFile m_EXTFile;
		private ushort m_usModel;

		/// <summary>
		/// OK edits this entry in place, so the caller reads it back from this field after an OK
		/// result.
		/// </summary>
		public VAREntry m_stVAREntry;
		/// <summary>
		/// Display names for cbDataType, in order. The selected position is stored directly as
		/// m_usDataType, and position 0 is treated as the bit type.
		/// </summary>
		public string[] m_strDataTypes;

		private System.Windows.Forms.TextBox tbVarName;
		private System.Windows.Forms.Label lbVarName;

		private System.Windows.Forms.Label lbComment;
		private System.Windows.Forms.TextBox tbComment;

		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.TextBox tbAddress;
		private System.Windows.Forms.Button btAddress;

		private ResourceManager	m_rmString;

		/// <summary>
		/// The name captured in Initialize. OK compares the typed name against it to decide whether
		/// the duplicate check is needed.
		/// </summary>
		private string m_strInitVarName = "";

		/// <summary>
		/// Supplied by the constructor and used only for the duplicate-name check on OK.
		/// </summary>
		private VAREntryList m_VarEntryList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VarEdit(VAREntryList VarEntryList)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_VarEntryList = VarEntryList;

			//
			// Load String Table
			//
			m_EXTFile = null;
			// The base name is the namespace plus ".String", here
			// "BradeVel.Drivers.PRIVATO.String". The message and title texts below are loaded from
			// it.
			string sPath = string.Format("{0}.String" , this.GetType().Namespace );
			m_rmString = new	ResourceManager( sPath,Assembly.GetExecutingAssembly());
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( VarEdit ) );
			this.tbVarName = new System.Windows.Forms.TextBox();
			this.lbVarName = new System.Windows.Forms.Label();
			this.lbDataType = new System.Windows.Forms.Label();
			this.cbDataType = new System.Windows.Forms.ComboBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.lbComment = new System.Windows.Forms.Label();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.lbAddress = new System.Windows.Forms.Label();
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.btAddress = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbVarName
			// 
			this.tbVarName.AccessibleDescription = resources.GetString( "tbVarName.AccessibleDescription" );
			this.tbVarName.AccessibleName = resources.GetString( "tbVarName.AccessibleName" );
			this.tbVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "tbVarName.Anchor" )));
			this.tbVarName.AutoSize = ((bool)(resources.GetObject( "tbVarName.AutoSize" )));
			this.tbVarName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "tbVarName.BackgroundImage" )));
			this.tbVarName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "tbVarName.Dock" )));
			this.tbVarName.Enabled = ((bool)(resources.GetObject( "tbVarName.Enabled" )));
			this.tbVarName.Font = ((System.Drawing.Font)(resources.GetObject( "tbVarName.Font" )));
			this.tbVarName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "tbVarName.ImeMode" )));
			this.tbVarName.Location = ((System.Drawing.Point)(resources.GetObject( "tbVarName.Location" )));
			this.tbVarName.MaxLength = ((int)(resources.GetObject( "tbVarName.MaxLength" )));
			this.tbVarName.Multiline = ((bool)(resources.GetObject( "tbVarName.Multiline" )));
			this.tbVarName.Name = "tbVarName";
			this.tbVarName.PasswordChar = ((char)(resources.GetObject( "tbVarName.PasswordChar" )));
			this.tbVarName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "tbVarName.RightToLeft" )));
			this.tbVarName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject( "tbVarName.ScrollBars" )));
			this.tbVarName.Size = ((System.Drawing.Size)(resources.GetObject( "tbVarName.Size" )));
			this.tbVarName.TabIndex = ((int)(resources.GetObject( "tbVarName.TabIndex" )));
			this.tbVarName.Text = resources.GetString( "tbVarName.Text" );
			this.tbVarName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject( "tbVarName.TextAlign" )));
			this.tbVarName.Visible = ((bool)(resources.GetObject( "tbVarName.Visible" )));
			this.tbVarName.WordWrap = ((bool)(resources.GetObject( "tbVarName.WordWrap" )));
			this.tbVarName.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.tbVarName_KeyPress );
			// 
			// lbVarName
			// 
			this.lbVarName.AccessibleDescription = resources.GetString( "lbVarName.AccessibleDescription" );
			this.lbVarName.AccessibleName = resources.GetString( "lbVarName.AccessibleName" );
			this.lbVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "lbVarName.Anchor" )));
			this.lbVarName.AutoSize = ((bool)(resources.GetObject( "lbVarName.AutoSize" )));
			this.lbVarName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "lbVarName.Dock" )));
			this.lbVarName.Enabled = ((bool)(resources.GetObject( "lbVarName.Enabled" )));
			this.lbVarName.Font = ((System.Drawing.Font)(resources.GetObject( "lbVarName.Font" )));
			this.lbVarName.Image = ((System.Drawing.Image)(resources.GetObject( "lbVarName.Image" )));
			this.lbVarName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbVarName.ImageAlign" )));
			this.lbVarName.ImageIndex = ((int)(resources.GetObject( "lbVarName.ImageIndex" )));
			this.lbVarName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "lbVarName.ImeMode" )));
			this.lbVarName.Location = ((System.Drawing.Point)(resources.GetObject( "lbVarName.Location" )));
			this.lbVarName.Name = "lbVarName";
			this.lbVarName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "lbVarName.RightToLeft" )));
			this.lbVarName.Size = ((System.Drawing.Size)(resources.GetObject( "lbVarName.Size" )));
			this.lbVarName.TabIndex = ((int)(resources.GetObject( "lbVarName.TabIndex" )));
			this.lbVarName.Text = resources.GetString( "lbVarName.Text" );
			this.lbVarName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbVarName.TextAlign" )));
			this.lbVarName.Visible = ((bool)(resources.GetObject( "lbVarName.Visible" )));
			// 
			// lbDataType
			// 
			this.lbDataType.AccessibleDescription = resources.GetString( "lbDataType.AccessibleDescription" );
			this.lbDataType.AccessibleName = resources.GetString( "lbDataType.AccessibleName" );
			this.lbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "lbDataType.Anchor" )));
			this.lbDataType.AutoSize = ((bool)(resources.GetObject( "lbDataType.AutoSize" )));
			this.lbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "lbDataType.Dock" )));
			this.lbDataType.Enabled = ((bool)(resources.GetObject( "lbDataType.Enabled" )));
			this.lbDataType.Font = ((System.Drawing.Font)(resources.GetObject( "lbDataType.Font" )));
			this.lbDataType.Image = ((System.Drawing.Image)(resources.GetObject( "lbDataType.Image" )));
			this.lbDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbDataType.ImageAlign" )));
			this.lbDataType.ImageIndex = ((int)(resources.GetObject( "lbDataType.ImageIndex" )));
			this.lbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "lbDataType.ImeMode" )));
			this.lbDataType.Location = ((System.Drawing.Point)(resources.GetObject( "lbDataType.Location" )));
			this.lbDataType.Name = "lbDataType";
			this.lbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "lbDataType.RightToLeft" )));
			this.lbDataType.Size = ((System.Drawing.Size)(resources.GetObject( "lbDataType.Size" )));
			this.lbDataType.TabIndex = ((int)(resources.GetObject( "lbDataType.TabIndex" )));
			this.lbDataType.Text = resources.GetString( "lbDataType.Text" );
			this.lbDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbDataType.TextAlign" )));
			this.lbDataType.Visible = ((bool)(resources.GetObject( "lbDataType.Visible" )));
			// 
			// cbDataType
			// 
			this.cbDataType.AccessibleDescription = resources.GetString( "cbDataType.AccessibleDescription" );
			this.cbDataType.AccessibleName = resources.GetString( "cbDataType.AccessibleName" );
			this.cbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "cbDataType.Anchor" )));
			this.cbDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "cbDataType.BackgroundImage" )));
			this.cbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "cbDataType.Dock" )));
			this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataType.Enabled = ((bool)(resources.GetObject( "cbDataType.Enabled" )));
			this.cbDataType.Font = ((System.Drawing.Font)(resources.GetObject( "cbDataType.Font" )));
			this.cbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "cbDataType.ImeMode" )));
			this.cbDataType.IntegralHeight = ((bool)(resources.GetObject( "cbDataType.IntegralHeight" )));
			this.cbDataType.ItemHeight = ((int)(resources.GetObject( "cbDataType.ItemHeight" )));
			this.cbDataType.Location = ((System.Drawing.Point)(resources.GetObject( "cbDataType.Location" )));
			this.cbDataType.MaxDropDownItems = ((int)(resources.GetObject( "cbDataType.MaxDropDownItems" )));
			this.cbDataType.MaxLength = ((int)(resources.GetObject( "cbDataType.MaxLength" )));
			this.cbDataType.Name = "cbDataType";
			this.cbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "cbDataType.RightToLeft" )));
			this.cbDataType.Size = ((System.Drawing.Size)(resources.GetObject( "cbDataType.Size" )));
			this.cbDataType.TabIndex = ((int)(resources.GetObject( "cbDataType.TabIndex" )));
			this.cbDataType.Text = resources.GetString( "cbDataType.Text" );
			this.cbDataType.Visible = ((bool)(resources.GetObject( "cbDataType.Visible" )));
			// 
			// btOK
			// 
			this.btOK.AccessibleDescription = resources.GetString( "btOK.AccessibleDescription" );
			this.btOK.AccessibleName = resources.GetString( "btOK.AccessibleName" );
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "btOK.Anchor" )));
			this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "btOK.BackgroundImage" )));
			this.btOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "btOK.Dock" )));
			this.btOK.Enabled = ((bool)(resources.GetObject( "btOK.Enabled" )));
			this.btOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject( "btOK.FlatStyle" )));
			this.btOK.Font = ((System.Drawing.Font)(resources.GetObject( "btOK.Font" )));
			this.btOK.Image = ((System.Drawing.Image)(resources.GetObject( "btOK.Image" )));
			this.btOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btOK.ImageAlign" )));
			this.btOK.ImageIndex = ((int)(resources.GetObject( "btOK.ImageIndex" )));
			this.btOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "btOK.ImeMode" )));
			this.btOK.Location = ((System.Drawing.Point)(resources.GetObject( "btOK.Location" )));
			this.btOK.Name = "btOK";
			this.btOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "btOK.RightToLeft" )));
			this.btOK.Size = ((System.Drawing.Size)(resources.GetObject( "btOK.Size" )));
			this.btOK.TabIndex = ((int)(resources.GetObject( "btOK.TabIndex" )));
			this.btOK.Text = resources.GetString( "btOK.Text" );
			this.btOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btOK.TextAlign" )));
			this.btOK.Visible = ((bool)(resources.GetObject( "btOK.Visible" )));
			this.btOK.Click += new System.EventHandler( this.btOK_Click );
			// 
			// btCancel
			// 
			this.btCancel.AccessibleDescription = resources.GetString( "btCancel.AccessibleDescription" );
			this.btCancel.AccessibleName = resources.GetString( "btCancel.AccessibleName" );
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "btCancel.Anchor" )));
			this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "btCancel.BackgroundImage" )));
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "btCancel.Dock" )));
			this.btCancel.Enabled = ((bool)(resources.GetObject( "btCancel.Enabled" )));
			this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject( "btCancel.FlatStyle" )));
			this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject( "btCancel.Font" )));
			this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject( "btCancel.Image" )));
			this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btCancel.ImageAlign" )));
			this.btCancel.ImageIndex = ((int)(resources.GetObject( "btCancel.ImageIndex" )));
			this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "btCancel.ImeMode" )));
			this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject( "btCancel.Location" )));
			this.btCancel.Name = "btCancel";
			this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "btCancel.RightToLeft" )));
			this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject( "btCancel.Size" )));
			this.btCancel.TabIndex = ((int)(resources.GetObject( "btCancel.TabIndex" )));
			this.btCancel.Text = resources.GetString( "btCancel.Text" );
			this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btCancel.TextAlign" )));
			this.btCancel.Visible = ((bool)(resources.GetObject( "btCancel.Visible" )));
			// 
			// lbComment
			// 
			this.lbComment.AccessibleDescription = resources.GetString( "lbComment.AccessibleDescription" );
			this.lbComment.AccessibleName = resources.GetString( "lbComment.AccessibleName" );
			this.lbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "lbComment.Anchor" )));
			this.lbComment.AutoSize = ((bool)(resources.GetObject( "lbComment.AutoSize" )));
			this.lbComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "lbComment.Dock" )));
			this.lbComment.Enabled = ((bool)(resources.GetObject( "lbComment.Enabled" )));
			this.lbComment.Font = ((System.Drawing.Font)(resources.GetObject( "lbComment.Font" )));
			this.lbComment.Image = ((System.Drawing.Image)(resources.GetObject( "lbComment.Image" )));
			this.lbComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbComment.ImageAlign" )));
			this.lbComment.ImageIndex = ((int)(resources.GetObject( "lbComment.ImageIndex" )));
			this.lbComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "lbComment.ImeMode" )));
			this.lbComment.Location = ((System.Drawing.Point)(resources.GetObject( "lbComment.Location" )));
			this.lbComment.Name = "lbComment";
			this.lbComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "lbComment.RightToLeft" )));
			this.lbComment.Size = ((System.Drawing.Size)(resources.GetObject( "lbComment.Size" )));
			this.lbComment.TabIndex = ((int)(resources.GetObject( "lbComment.TabIndex" )));
			this.lbComment.Text = resources.GetString( "lbComment.Text" );
			this.lbComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbComment.TextAlign" )));
			this.lbComment.Visible = ((bool)(resources.GetObject( "lbComment.Visible" )));
			// 
			// tbComment
			// 
			this.tbComment.AccessibleDescription = resources.GetString( "tbComment.AccessibleDescription" );
			this.tbComment.AccessibleName = resources.GetString( "tbComment.AccessibleName" );
			this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "tbComment.Anchor" )));
			this.tbComment.AutoSize = ((bool)(resources.GetObject( "tbComment.AutoSize" )));
			this.tbComment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "tbComment.BackgroundImage" )));
			this.tbComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "tbComment.Dock" )));
			this.tbComment.Enabled = ((bool)(resources.GetObject( "tbComment.Enabled" )));
			this.tbComment.Font = ((System.Drawing.Font)(resources.GetObject( "tbComment.Font" )));
			this.tbComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "tbComment.ImeMode" )));
			this.tbComment.Location = ((System.Drawing.Point)(resources.GetObject( "tbComment.Location" )));
			this.tbComment.MaxLength = ((int)(resources.GetObject( "tbComment.MaxLength" )));
			this.tbComment.Multiline = ((bool)(resources.GetObject( "tbComment.Multiline" )));
			this.tbComment.Name = "tbComment";
			this.tbComment.PasswordChar = ((char)(resources.GetObject( "tbComment.PasswordChar" )));
			this.tbComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "tbComment.RightToLeft" )));
			this.tbComment.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject( "tbComment.ScrollBars" )));
			this.tbComment.Size = ((System.Drawing.Size)(resources.GetObject( "tbComment.Size" )));
			this.tbComment.TabIndex = ((int)(resources.GetObject( "tbComment.TabIndex" )));
			this.tbComment.Text = resources.GetString( "tbComment.Text" );
			this.tbComment.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject( "tbComment.TextAlign" )));
			this.tbComment.Visible = ((bool)(resources.GetObject( "tbComment.Visible" )));
			this.tbComment.WordWrap = ((bool)(resources.GetObject( "tbComment.WordWrap" )));
			// 
			// lbAddress
			// 
			this.lbAddress.AccessibleDescription = resources.GetString( "lbAddress.AccessibleDescription" );
			this.lbAddress.AccessibleName = resources.GetString( "lbAddress.AccessibleName" );
			this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "lbAddress.Anchor" )));
			this.lbAddress.AutoSize = ((bool)(resources.GetObject( "lbAddress.AutoSize" )));
			this.lbAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "lbAddress.Dock" )));
			this.lbAddress.Enabled = ((bool)(resources.GetObject( "lbAddress.Enabled" )));
			this.lbAddress.Font = ((System.Drawing.Font)(resources.GetObject( "lbAddress.Font" )));
			this.lbAddress.Image = ((System.Drawing.Image)(resources.GetObject( "lbAddress.Image" )));
			this.lbAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbAddress.ImageAlign" )));
			this.lbAddress.ImageIndex = ((int)(resources.GetObject( "lbAddress.ImageIndex" )));
			this.lbAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "lbAddress.ImeMode" )));
			this.lbAddress.Location = ((System.Drawing.Point)(resources.GetObject( "lbAddress.Location" )));
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "lbAddress.RightToLeft" )));
			this.lbAddress.Size = ((System.Drawing.Size)(resources.GetObject( "lbAddress.Size" )));
			this.lbAddress.TabIndex = ((int)(resources.GetObject( "lbAddress.TabIndex" )));
			this.lbAddress.Text = resources.GetString( "lbAddress.Text" );
			this.lbAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "lbAddress.TextAlign" )));
			this.lbAddress.Visible = ((bool)(resources.GetObject( "lbAddress.Visible" )));
			// 
			// tbAddress
			// 
			this.tbAddress.AccessibleDescription = resources.GetString( "tbAddress.AccessibleDescription" );
			this.tbAddress.AccessibleName = resources.GetString( "tbAddress.AccessibleName" );
			this.tbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "tbAddress.Anchor" )));
			this.tbAddress.AutoSize = ((bool)(resources.GetObject( "tbAddress.AutoSize" )));
			this.tbAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "tbAddress.BackgroundImage" )));
			this.tbAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "tbAddress.Dock" )));
			this.tbAddress.Enabled = ((bool)(resources.GetObject( "tbAddress.Enabled" )));
			this.tbAddress.Font = ((System.Drawing.Font)(resources.GetObject( "tbAddress.Font" )));
			this.tbAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "tbAddress.ImeMode" )));
			this.tbAddress.Location = ((System.Drawing.Point)(resources.GetObject( "tbAddress.Location" )));
			this.tbAddress.MaxLength = ((int)(resources.GetObject( "tbAddress.MaxLength" )));
			this.tbAddress.Multiline = ((bool)(resources.GetObject( "tbAddress.Multiline" )));
			this.tbAddress.Name = "tbAddress";
			this.tbAddress.PasswordChar = ((char)(resources.GetObject( "tbAddress.PasswordChar" )));
			this.tbAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "tbAddress.RightToLeft" )));
			this.tbAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject( "tbAddress.ScrollBars" )));
			this.tbAddress.Size = ((System.Drawing.Size)(resources.GetObject( "tbAddress.Size" )));
			this.tbAddress.TabIndex = ((int)(resources.GetObject( "tbAddress.TabIndex" )));
			this.tbAddress.Text = resources.GetString( "tbAddress.Text" );
			this.tbAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject( "tbAddress.TextAlign" )));
			this.tbAddress.Visible = ((bool)(resources.GetObject( "tbAddress.Visible" )));
			this.tbAddress.WordWrap = ((bool)(resources.GetObject( "tbAddress.WordWrap" )));
			// 
			// btAddress
			// 
			this.btAddress.AccessibleDescription = resources.GetString( "btAddress.AccessibleDescription" );
			this.btAddress.AccessibleName = resources.GetString( "btAddress.AccessibleName" );
			this.btAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "btAddress.Anchor" )));
			this.btAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "btAddress.BackgroundImage" )));
			this.btAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject( "btAddress.Dock" )));
			this.btAddress.Enabled = ((bool)(resources.GetObject( "btAddress.Enabled" )));
			this.btAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject( "btAddress.FlatStyle" )));
			this.btAddress.Font = ((System.Drawing.Font)(resources.GetObject( "btAddress.Font" )));
			this.btAddress.Image = ((System.Drawing.Image)(resources.GetObject( "btAddress.Image" )));
			this.btAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btAddress.ImageAlign" )));
			this.btAddress.ImageIndex = ((int)(resources.GetObject( "btAddress.ImageIndex" )));
			this.btAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "btAddress.ImeMode" )));
			this.btAddress.Location = ((System.Drawing.Point)(resources.GetObject( "btAddress.Location" )));
			this.btAddress.Name = "btAddress";
			this.btAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject( "btAddress.RightToLeft" )));
			this.btAddress.Size = ((System.Drawing.Size)(resources.GetObject( "btAddress.Size" )));
			this.btAddress.TabIndex = ((int)(resources.GetObject( "btAddress.TabIndex" )));
			this.btAddress.Text = resources.GetString( "btAddress.Text" );
			this.btAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject( "btAddress.TextAlign" )));
			this.btAddress.Visible = ((bool)(resources.GetObject( "btAddress.Visible" )));
			this.btAddress.Click += new System.EventHandler( this.btAddress_Click );
			// 
			// VarEdit
			// 
			this.AcceptButton = this.btOK;
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject( "$this.AutoScaleBaseSize" )));
			this.AutoScroll = ((bool)(resources.GetObject( "$this.AutoScroll" )));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject( "$this.AutoScrollMargin" )));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject( "$this.AutoScrollMinSize" )));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject( "$this.BackgroundImage" )));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject( "$this.ClientSize" )));
			this.Controls.Add( this.btAddress );
			this.Controls.Add( this.lbAddress );
			this.Controls.Add( this.tbAddress );
			this.Controls.Add( this.tbComment );
			this.Controls.Add( this.tbVarName );
			this.Controls.Add( this.lbComment );
			this.Controls.Add( this.btCancel );
			this.Controls.Add( this.btOK );
			this.Controls.Add( this.cbDataType );
			this.Controls.Add( this.lbDataType );
			this.Controls.Add( this.lbVarName );
			this.Enabled = (bool)resources.GetObject( "$this.Enabled" );
			this.Font = (System.Drawing.Font)resources.GetObject( "$this.Font" );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject( "$this.Icon" );
			this.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject( "$this.ImeMode" );
			this.Location = (System.Drawing.Point)resources.GetObject( "$this.Location" );
			this.MaximizeBox = false;
			this.MaximumSize = (System.Drawing.Size)resources.GetObject( "$this.MaximumSize" );
			this.MinimizeBox = false;
			this.MinimumSize = (System.Drawing.Size)resources.GetObject( "$this.MinimumSize" );
			this.Name = "VarEdit";
			this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject( "$this.RightToLeft" );
			this.ShowInTaskbar = false;
			this.StartPosition = (System.Windows.Forms.FormStartPosition)resources.GetObject( "$this.StartPosition" );
			this.Text = resources.GetString( "$this.Text" );
			this.ControlBox = false;
			this.Load += new System.EventHandler( this.VarEdit_Load );
			this.ResumeLayout( false );
		}
		#endregion

        /// <summary>
        /// Passing false for bEnableEdit makes the form view-only: all inputs are disabled, OK is
        /// hidden and Cancel is relabelled as a close button.
        /// </summary>
        public void Initialize( EXTFile ExtFile, ushort usModel, bool bEnableEdit)
        {
            m_EXTFile = ExtFile;
            m_usModel = usModel;

            tbVarName.Enabled = bEnableEdit;
            cbDataType.Enabled = bEnableEdit;
            tbComment.Enabled = bEnableEdit;
            tbAddress.Enabled = bEnableEdit;
            btAddress.Enabled = bEnableEdit;

            // m_stVAREntry must be assigned before this call, and Initialize must run before the
            // dialog is shown, because Load uses m_EXTFile.
            m_strInitVarName = m_stVAREntry.m_strVarName;

            if(false == bEnableEdit)
            {
                // Appends a localized view-mode suffix to the caption that the designer resources
                // set.
                this.Text += string.Format(" - {0}" , m_rmString.GetString("VAR_EDIT_VIEW")) ;
                btOK.Enabled = false;
                btOK.Visible = false;
                btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // The enabled state of the name box marks view-only mode, which closes as Cancel
            // without validating.
            if (false == tbVarName.Enabled)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            // The real name rules are in VARFile.IsValidVarName. The key filter only narrows what
            // can be typed.
            if (false == VARFile.IsValidVarName(tbVarName.Text))
            {
                MessageBox.Show( this,
                                 m_rmString.GetString("VAR_MSG_ILLEGAL_VAR_NAME"),
                                 m_rmString.GetString("VAR_TITLE_ILLEGAL_VAR_NAME"),
                                 MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                tbVarName.Focus();
                return;
            }

            // DoesVarNameExist is given the entry with the new name, so these fields are set
            // first. They stay set even when a later check returns early.
            m_stVAREntry.m_strVarName = tbVarName.Text;
            // The combo is a drop-down list whose index Load sets from the entry, so the index
            // here is a position in m_strDataTypes.
            m_stVAREntry.m_usDataType = (ushort)cbDataType.SelectedIndex;
            m_stVAREntry.m_strComment = tbComment.Text;

            // The comparison ignores case, so keeping the original name, even with its case
            // changed, skips the duplicate check.
            if ( string.Compare(m_strInitVarName , tbVarName.Text , true) != 0 && true == m_VarEntryList.DoesVarNameExist(m_stVAREntry))
            {
                MessageBox.Show( this,
                    m_rmString.GetString("VAR_MSG_SAME_VAR_NAME"),
                    m_rmString.GetString("VAR_TITLE_ADD_VAR_ERROR"),
                    MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }

            bool bSupportInBitDevice = false;
            // Data type index 0 counts as the bit type here, in Load and in the address picker.
            if ( m_stVAREntry.m_usDataType == 0 )
            {
                bSupportInBitDevice = true;
            }

            // StringToDeviceItem fills ucBlock from the text. The bit flag lets the text name a
            // bit device when the data type is 0.
            byte[] ucBlock;
            // A nonzero result means the text did not parse. No message is shown here; the text is
            // selected for correction.
            if (m_EXTFile.StringToDeviceItem( m_usModel , tbAddress.Text , out ucBlock , bSupportInBitDevice) != 0u )
            {
                tbAddress.SelectAll();
                tbAddress.Focus();
                return;
            }

            ushort usType;

            // Bytes 2-3 hold the device type, low byte first, but only the low byte is stored in
            // the entry. Bytes 4-7 hold the address, low byte first: 0x10,0x27,0x00,0x00 gives
            // 10000. The low nibble of byte 0 is the bit position.
            usType = ucBlock[2];
            usType |= (ushort)(((ushort)ucBlock[3]) << 8);
            m_stVAREntry.m_ucDeviceType = (byte)usType;
            m_stVAREntry.m_ulAddress  = (uint)ucBlock[4];
            m_stVAREntry.m_ulAddress += (uint)(((uint)ucBlock[5]) << 8);
            m_stVAREntry.m_ulAddress += (uint)((uint)ucBlock[6] << 16);
            m_stVAREntry.m_ulAddress += (uint)((uint)ucBlock[7] << 24);
            m_stVAREntry.m_ucBitPosition = (byte)(ucBlock[0] & 0x0f);

            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void VarEdit_Load(object sender, System.EventArgs e)
        {
            // The items are rebuilt from m_strDataTypes so that each combo index matches the array
            // index stored in the entry.
            cbDataType.Items.Clear();
            foreach (string s in m_strDataTypes)
            {
                cbDataType.Items.Add(s);
            }

            tbVarName.Text	  = m_stVAREntry.m_strVarName;
            // m_strDataTypes must be set before Load, and m_usDataType must index into it, or this
            // throws.
            cbDataType.SelectedIndex = m_stVAREntry.m_usDataType;
            tbComment.Text   = m_stVAREntry.m_strComment;

            byte[]  ucBlock = new byte[8];

            // The type passed to GetDefaultAddress chooses which default block is returned.
            byte                 ucType = 2;
            bool bSupportInBitDevice = false;
            if (m_stVAREntry.m_usDataType == 0)
            {
                bSupportInBitDevice = true;
                ucType   = 1;
            }

            // The default block fills every byte that the entry does not overwrite below. Type 1
            // is requested for bit data and 2 otherwise.
            m_EXTFile.GetDefaultAddress(m_usModel, (byte)ucType , out ucBlock);

            ushort usType = m_stVAREntry.m_ucDeviceType;
            // Keeps the upper nibble from the default block and puts the bit position in the lower
            // nibble. A bit position above 15 would carry into the upper nibble.
            ucBlock[0] = (byte)((ucBlock[0] & 0xf0) + m_stVAREntry.m_ucBitPosition);
            // usType comes from a byte, so byte 3 is always written as 0. For example, device type
            // 5 with address 0x12345 gives bytes 2-7 of 05 00 45 23 01 00.
            ucBlock[2] = (byte)usType;
            ucBlock[3] = (byte)(usType >> 8);
            ucBlock[4] = (byte)m_stVAREntry.m_ulAddress;
            ucBlock[5] = (byte)(m_stVAREntry.m_ulAddress >> 8);
            ucBlock[6] = (byte)(m_stVAREntry.m_ulAddress >> 16);
            ucBlock[7] = (byte)(m_stVAREntry.m_ulAddress >> 24);

            string strDeviceItem;
            // If the stored address cannot be formatted, the box is left empty.
            if ( m_EXTFile.DeviceItemToString(m_usModel , ucBlock , out strDeviceItem , bSupportInBitDevice) == 0u )
                tbAddress.Text = strDeviceItem;
            else
                tbAddress.Text = "";
        }

        /// <summary>
        /// Filters typed characters in the name box down to letters, digits, underscore and control
        /// keys.
        /// </summary>
        private void tbVarName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Control keys pass so Backspace works. Characters above 255 are never blocked. Pasted
            // text skips this filter and is checked again on OK.
            if (!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_' && e.KeyChar <=255)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The picker kind follows the data type currently selected in the combo, not the saved
        /// one. Changing the type before opening the picker therefore changes which devices it
        /// offers.
        /// </summary>
        private void btAddress_Click(object sender, System.EventArgs e)
        {
            string strGUIDeviceData;

            if ( cbDataType.SelectedIndex == 0 )
            {
                strGUIDeviceData = "guibitdevice";
            }
            else
            {
                strGUIDeviceData = "guiworddevice";
            }

            // The picker starts from whatever address text is in the box, even if that text has
            // not been validated.
            DirectAddress dlgPort	=	new	DirectAddress();
            dlgPort.Initialize( m_EXTFile , m_usModel , strGUIDeviceData, tbAddress.Text);
            DialogResult result = dlgPort.ShowDialog(this);
            dlgPort.Dispose();
            // The box is replaced only when the picker returns OK. The text is parsed again by
            // StringToDeviceItem when this form's OK is pressed.
            if(result == DialogResult.OK)
            {
                tbAddress.Text = dlgPort.m_strAddress;
            }

        }
	}
}
