using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Check box that will pop up a dialog box for alias replacement.
	/// </summary>
	public class AliasCheckBox  :  CheckBox
	{
		private System.ComponentModel.Container			components;
		private Selectxlscell							m_selectxlscell;

		public OnSelectxlscellCloseEvent				OnSelectxlscellClose;
		
		public AliasCheckBox()
		{
			InitializeComponent();
			// One dialog instance is reused for every tick, so the chosen file and cell persist
			// between openings.
			m_selectxlscell				= new Selectxlscell();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (m_selectxlscell != null)
				{
					m_selectxlscell.Dispose();
					m_selectxlscell = null;
				}
				if(components != null)	components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.Click					+=new EventHandler(AliasCheckBox_Click);
		}
		#endregion

		//When check is checked, pop up the dialog
		private void AliasCheckBox_Click(object sender, EventArgs e)
		{
			// Clicking toggles Checked before Click is raised, so true here means the box was just
			// ticked. Setting Checked in code raises no Click, so unticking at line 59 does not
			// re-enter this handler.
			if (Checked) 
			{
				//Hide the form temporarily to get dialog focus
				this.TopLevelControl.Visible	= false;
				
				//Show the dialog
				m_selectxlscell.ShowDialog(this.TopLevelControl);
				// ShowDialog blocks until the dialog closes; its DialogResult then tells OK from
				// any other close, which unticks the box.
				if (m_selectxlscell.DialogResult != System.Windows.Forms.DialogResult.OK)
				{						
					Checked							= false;
				}
				else
				{
					ReplaceRefBook					= m_selectxlscell.FileName;
					ReplaceRefCell					= m_selectxlscell.SheetAndCell;
				}
				if (OnSelectxlscellClose != null)
				{
					OnSelectxlscellClose(m_selectxlscell.DialogResult);
				}
				
				//Get the focus back
				this.TopLevelControl.Visible	= true;
			} 
			else 
			{
				if (OnSelectxlscellClose != null)
				{
					// Abort is the value that tells listeners the box was cleared rather than a
					// dialog closing.
					OnSelectxlscellClose(System.Windows.Forms.DialogResult.Abort);
				}
			}
		}

		//Property to move data from and to the dialog
		public string ReplaceRefBook
		{
			get
			{
				return m_selectxlscell.FileName;
			}
			set
			{
				m_selectxlscell.FileName = value;
			}
		}

		//Property to move data from and to the dialog
		public string ReplaceRefCell
		{
			get
			{
				return m_selectxlscell.SheetAndCell;
			}
			set
			{
				m_selectxlscell.SheetAndCell = value;
			}
		}
	}
}
