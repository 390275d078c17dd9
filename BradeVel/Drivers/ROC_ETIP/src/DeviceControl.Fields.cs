using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Device page of the driver. Models 0 to 3 (the built-in PLC series) take a file/element
	/// address typed on the keypad; models 4 and above pick a tag of the node's tag database from
	/// the tree, with array index and bit.
	/// </summary>
	public partial class DeviceControl : DriverControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox ComboDeviceType;
		private System.Windows.Forms.ComboBox ComboSubElementNum;
		private System.Windows.Forms.ComboBox ComboFileNum;
		private System.Windows.Forms.ComboBox ComboSlotNum;
		private System.Windows.Forms.ComboBox cbNativeBit;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label lbElementDelimiter;
		private System.Windows.Forms.Label lbSubElementDelimiter;
		private System.Windows.Forms.Label lbSlotDelimiter;
		private System.Windows.Forms.Label lbDim0;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button BtnA;
		private System.Windows.Forms.Button BtnB;
		private System.Windows.Forms.Button BtnC;
		private System.Windows.Forms.Button BtnD;
		private System.Windows.Forms.Button BtnE;
		private System.Windows.Forms.Button BtnF;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button BtnSep;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.TextBox tbTagName;
		private System.Windows.Forms.NumericUpDown udDim0;
		private System.Windows.Forms.NumericUpDown udDim1;
		private System.Windows.Forms.NumericUpDown udDim2;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.GroupBox grpArray;
		private System.Windows.Forms.TreeView tvEntryList;
		private System.Windows.Forms.ToolTip ttTagInformation;

		/// <summary>
		/// Device-type code to the type shown (m_Tbl) and to its sub-element (m_Tbl2).
		/// </summary>
		protected Hashtable m_Tbl;
		protected Hashtable m_Tbl2;
		/// <summary>
		/// The tag database of the node's model (models 4 and above); null until it is read.
		/// </summary>
		private DriverStorage m_DriverStorage = null;
		private ResourceManager m_RM;
		/// <summary>
		/// Off while typing in the tag box selects tree nodes, so the selection does not rewrite
		/// the text.
		/// </summary>
		private bool m_bUpdateText = true;
		/// <summary>
		/// Off while a tree selection writes the tag box, so the text is not searched again.
		/// </summary>
		private bool m_bUpdateSelection = true;

		[DllImport("user32.dll")]
		private static extern bool MessageBeep(uint uType);

		public DeviceControl()
		{
			InitializeComponent();

			m_Tbl = new Hashtable();
			m_Tbl2 = new Hashtable();
			m_RM = new ResourceManager(String.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
		}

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

		/// <summary>
		/// Reads the tag database of the node's model from the driver's extension file, lists its
		/// enabled tags by scope, and looks the current address up in the tree.
		/// </summary>
		private void ControlInitializeNative()
		{
			EXTFile extFile = new EXTFile();
			if (!extFile.LoadEXTFile(m_api, DriverProperty.ROC_ETIP_MAX_PLC_MODEL) || !extFile.IsValidModel(Model))
				return;
			DriverStorage storage = new DriverStorage();
			if (!storage.Load(extFile, Model))
				return;
			m_DriverStorage = storage;

			ushort[] tagCounts = new ushort[m_DriverStorage.GetScopeNumber()];
			for (int i = 0; i < m_DriverStorage.TagCount; i++)
			{
				TagEntry tag = m_DriverStorage.GetTag(i);
				if (!tag.IsDisabled)
					tagCounts[tag.ScopeIndex]++;
			}
			DrawTree(tagCounts);
			tbTagName.Text = (string)m_api["dev,address"];
		}
	}
}
