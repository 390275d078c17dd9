/*
 * A user control that hosts a function-code list inside panel1, with three links to add, edit and
 * delete its entries. Each link handler takes the selected row from listFunCode.listView and
 * builds a MOD_TELVABEX_FuncCodeForm around it with the stored uimodel. The form's m_stItem then
 * goes to the list's AddList, ConfigList or DeleteList, followed by UpdateListView. Afterwards a
 * row is reselected, and an index equal to the row count is moved back by one. uimodel is shared
 * by every dialog and kept in step with the list through SetPlcModelForListView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// Function-code list with links to add, edit and delete entries.
	/// </summary>
	public class MOD_TELVABEX_CustomControl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.LinkLabel linkAdd;
		private System.Windows.Forms.LinkLabel linkConfig;
		public System.Windows.Forms.LinkLabel linkDelete;
		public MOD_TELVABEX_FuncCodeControl listFunCode;
		private System.Windows.Forms.Panel panel1;

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Model flags passed to every dialog; the handlers test them with the masks 2 and 0x10.
		/// </summary>
		uint uimodel;

		public MOD_TELVABEX_CustomControl()
		{
			// 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
			InitializeComponent();
		}
		/// <summary>
		/// Only this constructor creates listFunCode, so the link handlers and
		/// SetPlcModelForListView need it.
		/// </summary>
		public MOD_TELVABEX_CustomControl(uint uimodel):this()
		{
			this.uimodel = uimodel;
			listFunCode = new MOD_TELVABEX_FuncCodeControl(this.uimodel, true);
			// Added after InitializeComponent has run, so the list sits inside panel1 and takes
			// the panel's layout from the resources.
			panel1.Controls.Add(listFunCode);
		}
		
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components are disposed here; child controls such as listFunCode are
			// disposed by base.Dispose through the Controls collection.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_TELVABEX_CustomControl));
			this.linkAdd = new System.Windows.Forms.LinkLabel();
			this.linkConfig = new System.Windows.Forms.LinkLabel();
			this.linkDelete = new System.Windows.Forms.LinkLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// linkAdd
			// 
			this.linkAdd.AccessibleDescription = ((string)(resources.GetObject("linkAdd.AccessibleDescription")));
			this.linkAdd.AccessibleName = ((string)(resources.GetObject("linkAdd.AccessibleName")));
			this.linkAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkAdd.Anchor")));
			this.linkAdd.AutoSize = ((bool)(resources.GetObject("linkAdd.AutoSize")));
			this.linkAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkAdd.Dock")));
			this.linkAdd.Enabled = ((bool)(resources.GetObject("linkAdd.Enabled")));
			this.linkAdd.Font = ((System.Drawing.Font)(resources.GetObject("linkAdd.Font")));
			this.linkAdd.Image = ((System.Drawing.Image)(resources.GetObject("linkAdd.Image")));
			this.linkAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkAdd.ImageAlign")));
			this.linkAdd.ImageIndex = ((int)(resources.GetObject("linkAdd.ImageIndex")));
			this.linkAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkAdd.ImeMode")));
			this.linkAdd.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkAdd.LinkArea")));
			this.linkAdd.Location = ((System.Drawing.Point)(resources.GetObject("linkAdd.Location")));
			this.linkAdd.Name = "linkAdd";
			this.linkAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkAdd.RightToLeft")));
			this.linkAdd.Size = ((System.Drawing.Size)(resources.GetObject("linkAdd.Size")));
			this.linkAdd.TabIndex = ((int)(resources.GetObject("linkAdd.TabIndex")));
			this.linkAdd.TabStop = true;
			this.linkAdd.Text = resources.GetString("linkAdd.Text");
			this.linkAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkAdd.TextAlign")));
			this.linkAdd.Visible = ((bool)(resources.GetObject("linkAdd.Visible")));
			this.linkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdd_LinkClicked);
			// 
			// linkConfig
			// 
			this.linkConfig.AccessibleDescription = ((string)(resources.GetObject("linkConfig.AccessibleDescription")));
			this.linkConfig.AccessibleName = ((string)(resources.GetObject("linkConfig.AccessibleName")));
			this.linkConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkConfig.Anchor")));
			this.linkConfig.AutoSize = ((bool)(resources.GetObject("linkConfig.AutoSize")));
			this.linkConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkConfig.Dock")));
			this.linkConfig.Enabled = ((bool)(resources.GetObject("linkConfig.Enabled")));
			this.linkConfig.Font = ((System.Drawing.Font)(resources.GetObject("linkConfig.Font")));
			this.linkConfig.Image = ((System.Drawing.Image)(resources.GetObject("linkConfig.Image")));
			this.linkConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkConfig.ImageAlign")));
			this.linkConfig.ImageIndex = ((int)(resources.GetObject("linkConfig.ImageIndex")));
			this.linkConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkConfig.ImeMode")));
			this.linkConfig.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkConfig.LinkArea")));
			this.linkConfig.Location = ((System.Drawing.Point)(resources.GetObject("linkConfig.Location")));
			this.linkConfig.Name = "linkConfig";
			this.linkConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkConfig.RightToLeft")));
			this.linkConfig.Size = ((System.Drawing.Size)(resources.GetObject("linkConfig.Size")));
			this.linkConfig.TabIndex = ((int)(resources.GetObject("linkConfig.TabIndex")));
			this.linkConfig.TabStop = true;
			this.linkConfig.Text = resources.GetString("linkConfig.Text");
			this.linkConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkConfig.TextAlign")));
			this.linkConfig.Visible = ((bool)(resources.GetObject("linkConfig.Visible")));
			this.linkConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkConfig_LinkClicked);
			// 
			// linkDelete
			// 
			this.linkDelete.AccessibleDescription = ((string)(resources.GetObject("linkDelete.AccessibleDescription")));
			this.linkDelete.AccessibleName = ((string)(resources.GetObject("linkDelete.AccessibleName")));
			this.linkDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkDelete.Anchor")));
			this.linkDelete.AutoSize = ((bool)(resources.GetObject("linkDelete.AutoSize")));
			this.linkDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkDelete.Dock")));
			this.linkDelete.Enabled = ((bool)(resources.GetObject("linkDelete.Enabled")));
			this.linkDelete.Font = ((System.Drawing.Font)(resources.GetObject("linkDelete.Font")));
			this.linkDelete.Image = ((System.Drawing.Image)(resources.GetObject("linkDelete.Image")));
			this.linkDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkDelete.ImageAlign")));
			this.linkDelete.ImageIndex = ((int)(resources.GetObject("linkDelete.ImageIndex")));
			this.linkDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkDelete.ImeMode")));
			this.linkDelete.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkDelete.LinkArea")));
			this.linkDelete.Location = ((System.Drawing.Point)(resources.GetObject("linkDelete.Location")));
			this.linkDelete.Name = "linkDelete";
			this.linkDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkDelete.RightToLeft")));
			this.linkDelete.Size = ((System.Drawing.Size)(resources.GetObject("linkDelete.Size")));
			this.linkDelete.TabIndex = ((int)(resources.GetObject("linkDelete.TabIndex")));
			this.linkDelete.TabStop = true;
			this.linkDelete.Text = resources.GetString("linkDelete.Text");
			this.linkDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkDelete.TextAlign")));
			this.linkDelete.Visible = ((bool)(resources.GetObject("linkDelete.Visible")));
			this.linkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDelete_LinkClicked);
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = ((string)(resources.GetObject("panel1.AccessibleDescription")));
			this.panel1.AccessibleName = ((string)(resources.GetObject("panel1.AccessibleName")));
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// MOD_TELVABEX_CustomControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.linkDelete);
			this.Controls.Add(this.linkConfig);
			this.Controls.Add(this.linkAdd);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_TELVABEX_CustomControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// Keeps the model in step with the list so later dialogs get the same value.
		/// </summary>
		public void SetPlcModelForListView(uint uimodel)
		{
			this.uimodel = uimodel;
			listFunCode.SetPlcModelForListView(uimodel);
		}

		private void linkAdd_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ListViewItem item;
			MOD_TELVABEX_FuncCodeForm m_FuncDlg;
			bool bListInit = false;

			if(listFunCode.listView.SelectedItems.Count == 0)
			{
				// With no selection the top row serves as the dialog's template; it is null when
				// the list is empty.
				item = listFunCode.listView.TopItem;
			}
			else
			{
				item = listFunCode.listView.SelectedItems[0];
			}
			
			// Empty list: add a placeholder row with default values so the dialog has an item to
			// read from.
			if(item == null)
			{
				bListInit = true;				
				String[] str = new string[5];
				// The placeholder address depends on the model: mask 2 gives a %MW address, 0x10
				// within it starts at 00001 instead of 00000, and other models get 400001.
				if((uimodel & 2) == 2)
				{
					if( (uimodel & 0x10) == 0x10 )
						item = listFunCode.listView.Items.Add("%MW00001");
					else
						item = listFunCode.listView.Items.Add("%MW00000");
				}
				else
				{
					item = listFunCode.listView.Items.Add("400001");
				}
				
				// Five subitems follow the address column so the template row has every column the
				// dialog reads.
				str[0] = "65536";
				str[1] = "03";
				str[2] = "125";
				str[3] = "10";
				str[4] = "100";
				item.SubItems.AddRange(str);
			}

			// true here, and false in the edit and delete handlers, is the only argument that
			// differs between adding and the other actions.
			m_FuncDlg = new MOD_TELVABEX_FuncCodeForm(uimodel, true, item);

			// The placeholder is removed only after the dialog has read it, so it never becomes a
			// stored entry.
			if(bListInit == true)
				listFunCode.listView.Items.Clear();

			if( m_FuncDlg.ShowDialog() == DialogResult.OK )
			{
				int iTemp;

				// The index returned by AddList decides which row is selected once the list is
				// redrawn.
				iTemp = listFunCode.AddList(m_FuncDlg.m_stItem);
				listFunCode.UpdateListView(m_FuncDlg);

				// Models with bit 2 set map the returned index to a list row before selecting it.
				if((uimodel & 2) == 2)
				{
					iTemp = listFunCode.SetFocus_ListView((int)iTemp);
				}

				// An index equal to the row count points past the end, so it falls back to the
				// last row.
				if(iTemp==listFunCode.listView.Items.Count)
					iTemp--;

				// For example, with 4 rows and iTemp at 4, iTemp becomes 3 and the last row is
				// selected.
				listFunCode.listView.Items[iTemp].Selected = true;
				listFunCode.listView.Items[iTemp].EnsureVisible();
				listFunCode.listView.Select();
			}
			// Disposed whether or not the dialog was accepted, since closing a form shown with
			// ShowDialog does not dispose it.
			m_FuncDlg.Dispose();
		}

		private void linkConfig_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(listFunCode.listView.SelectedItems.Count != 0)
			{
				ListViewItem item = listFunCode.listView.SelectedItems[0];
				// The row position goes to ConfigList together with the edited item.
				int iNum = listFunCode.listView.SelectedIndices[0];
				MOD_TELVABEX_FuncCodeForm m_FuncDlg = new MOD_TELVABEX_FuncCodeForm(uimodel, false, item);		
				int iRtn = 0;

				if( m_FuncDlg.ShowDialog() == DialogResult.OK )
				{
					iRtn = listFunCode.ConfigList(m_FuncDlg.m_stItem, iNum);
					listFunCode.UpdateListView(m_FuncDlg);

					if((uimodel & 2) == 2)
					{
						iRtn = listFunCode.SetFocus_ListView((int)iRtn);
					}

					// Same clamping as in the add handler: a result equal to the row count selects
					// the last row.
					if(iRtn==listFunCode.listView.Items.Count)
						iRtn--;

					listFunCode.listView.Items[iRtn].Selected = true;
					listFunCode.listView.Items[iRtn].EnsureVisible();
					listFunCode.listView.Select();
				}
				m_FuncDlg.Dispose();
			}
			else
			{
				ResourceManager m_ResMan; 
	
				// Messages come from the MOD_TELVABEX_String resources in this control's
				// namespace, with SEL_ITEM as the text and INFOR as the caption.
				string strTypeInNamespace = string.Format("{0}.{1}", GetType().Namespace, "MOD_TELVABEX_String");
				m_ResMan = new ResourceManager(strTypeInNamespace, Assembly.GetExecutingAssembly());

				String strMsg = m_ResMan.GetString("SEL_ITEM");
				MessageBox.Show(this, 
					strMsg,
					m_ResMan.GetString("INFOR"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}						
		}

		private void linkDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			if(listFunCode.listView.SelectedIndices.Count != 0)
			{
				ListViewItem item = listFunCode.listView.SelectedItems[0];
				// Built only to turn the selected row into m_stItem; the dialog is never shown.
				MOD_TELVABEX_FuncCodeForm m_FuncDlg = new MOD_TELVABEX_FuncCodeForm(uimodel, false, item);		
				int iNum = listFunCode.listView.SelectedIndices[0];
				// iNum keeps the row position for reselection, while iNum2 is the value DeleteList
				// receives.
				int iNum2 = iNum;

				if((uimodel & 2) == 2)
				{
					// Models with bit 2 set delete by the ID found for the entry, not by row
					// position.
					iNum2 = listFunCode.GetID_ListView(m_FuncDlg.m_stItem);
				}

				listFunCode.DeleteList(iNum2);
				listFunCode.UpdateListView(m_FuncDlg);

				// Nothing is left to select.
				if(listFunCode.listView.Items.Count == 0)
					return;
				// Deleting the last row moves the selection to the new last row; otherwise the row
				// that moved up is selected.
				if(iNum==listFunCode.listView.Items.Count)
					iNum--;

				// For example, with 5 rows and row 4 deleted, 4 remain and iNum drops from 4 to 3;
				// deleting row 1 instead keeps iNum at 1, the row that moved up.
				listFunCode.listView.Items[iNum].Selected = true;
				listFunCode.listView.Items[iNum].EnsureVisible();
				listFunCode.listView.Select();
			}
			else
			{
				ResourceManager m_ResMan; 
	
				string strTypeInNamespace = string.Format("{0}.{1}", GetType().Namespace, "MOD_TELVABEX_String");
				// Same resource lookup and message as when editing with nothing selected.
				m_ResMan = new ResourceManager(strTypeInNamespace, Assembly.GetExecutingAssembly());

				String strMsg = m_ResMan.GetString("SEL_ITEM");
				MessageBox.Show(this, 
					strMsg,
					m_ResMan.GetString("INFOR"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
			}
		}

	}
}
