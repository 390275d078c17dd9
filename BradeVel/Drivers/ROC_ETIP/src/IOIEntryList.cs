/*
 * Windows Forms dialog that lists entries in a list box, with filter, scope, version and edit
 * controls. The shown constructor sets it up for a caller that passes a list of tags already in
 * use. It starts with no extension or XML file loaded, a new driver storage and an empty tag list,
 * and loads localized strings from the assembly. Whether in-use tags are tracked is decided at
 * construction; the Optimize button follows that choice but is then hidden.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for IOIEntryList.
	/// </summary>
	public partial class IOIEntryList : System.Windows.Forms.Form
	{
		#region Private, Protected, Public Variables
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btAddTag;
		private System.Windows.Forms.ToolTip ttTagInformation;
		private System.Windows.Forms.ListBox lbEntryList;
		private DriverStorage m_DriverStorage;
		private EXTFile m_EXTFile;
		private XMLFile m_XMLSettings;
		private System.Windows.Forms.TextBox txtName;
		private System.Resources.ResourceManager m_RM;
		private bool m_bNewEntry;
		private System.Windows.Forms.Button btEdit;
		private System.Windows.Forms.Button btDelete;
		private SeparatorComboBox cboFilter;
		private System.Windows.Forms.Label lblTagDataName;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btView;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.RadioButton radioTag;
		private System.Windows.Forms.RadioButton radioDataType;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblStats;
		private System.Windows.Forms.Label lblScope;
		private System.Windows.Forms.ComboBox cmbScope;
		private System.Windows.Forms.Label lblVer;
		private System.Windows.Forms.ComboBox cmbVer;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Button btImport;
		private System.Windows.Forms.Button btExport;
		private System.Windows.Forms.Button btOptimize;
		private System.ComponentModel.IContainer components;

		// for supporting custom filter.
		bool m_bCustomFilter = false;
		// for supporting change view
		bool m_bDataTypeMode = false;
		// for supporting edit
		bool m_bEnableEdit = true;
		// for supporting rename variable name, we need to disable this for monitor
		bool m_bSupportRenameVariable = true;

		// Monitor Setup dialog need this
		CheckState m_OrigCheckState;
		/// <summary>
		/// Starts at NONE; the Changed property reads and writes it without any checks.
		/// </summary>
		IOI_CHANGED_VALUE m_Changed = IOI_CHANGED_VALUE.NONE;

		public IOI_CHANGED_VALUE Changed
		{
			set{m_Changed = value;}
			get{return m_Changed;}
		}

		ArrayList m_ListTag = null;
		ArrayList m_ScopeExpandList = null;
		ArrayList m_ScopeTagCountList = null;

		string m_StrToolTip = null;
		/// <summary>
		/// Starts at -1, which lies outside every valid list index.
		/// </summary>
		int m_ToolTipIndex = -1;

		ArrayList m_UsedTagList = null;
		bool m_bInUseTagChanged = false;
		
		public bool InUseTagChanged
		{
			get{return m_bInUseTagChanged;}
		}

		/// <summary>
		/// Starts true; the constructor recomputes it, so it ends false only when editing is
		/// enabled and the used-tag list is non-empty.
		/// </summary>
		bool m_bStopTrackInUseTag = true;

		bool m_bChangeEnable = false;

		bool[] m_bTagDisableStates = null;

		bool bInChanging = false;

		int m_LBItemHeight = -1;
		#endregion

		/// <summary>
		/// constructor for supporting monitor setup dialog
		/// </summary>
		/// <param name="usedTagList"></param>
		public IOIEntryList(ArrayList usedTagList)
		{
			// Must run first so that btOptimize and the other controls exist before the lines
			// below use them.
			InitializeComponent();

			m_EXTFile = null;
			m_XMLSettings = null;
			m_DriverStorage = new DriverStorage();

			// The base name is the form's namespace plus ".String", so the string resources must
			// be embedded under that name in the executing assembly.
			m_RM = new ResourceManager( this.GetType().Namespace + ".String",
										Assembly.GetExecutingAssembly() );

			m_ListTag = new ArrayList();
			// Only the reference is stored, so this form and the caller share the same list
			// object.
			m_UsedTagList = usedTagList;
			// With m_bEnableEdit still true from its initializer, an empty list (Count 0) makes
			// this true; a null list throws here.
			m_bStopTrackInUseTag = (!m_bEnableEdit) || (usedTagList.Count == 0);
			// Enabled only while tracking is on, though the next step hides the button anyway.
			btOptimize.Enabled = m_bEnableEdit && (!m_bStopTrackInUseTag);

			// for monitor setup dialog
			btOptimize.Visible = false;
		}
	}
}
