/*
 * A form that stacks three DataGrids with two thin splitters between them. The first grid fills
 * the space left over, and the other two dock at the bottom. Callers reach the grids through a
 * 1-based indexer and bind data to the first grid through GridData. Double-clicking the first grid
 * shows a message box and then repaints all three grids.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALLEVO
{
	/// <summary>
	/// TestDialog の概要の説明です。
	/// </summary>
	public class TestDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.DataGrid dataGrid3;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TestDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null unless the designer adds components that need it, so it is
				// checked before disposal.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.dataGrid3 = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			this.dataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(0, 0);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(568, 248);
			this.dataGrid1.TabIndex = 0;
			this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 248);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(568, 3);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// dataGrid2
			// 
			this.dataGrid2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid2.DataMember = "";
			this.dataGrid2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(0, 251);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.Size = new System.Drawing.Size(568, 104);
			this.dataGrid2.TabIndex = 2;
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 355);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(568, 3);
			this.splitter2.TabIndex = 3;
			this.splitter2.TabStop = false;
			// 
			// dataGrid3
			// 
			this.dataGrid3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGrid3.DataMember = "";
			this.dataGrid3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid3.Location = new System.Drawing.Point(0, 358);
			this.dataGrid3.Name = "dataGrid3";
			this.dataGrid3.Size = new System.Drawing.Size(568, 80);
			this.dataGrid3.TabIndex = 4;
			// 
			// TestDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(568, 438);
			this.Controls.Add(this.dataGrid1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dataGrid2);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.dataGrid3);
			this.Name = "TestDialog";
			this.Text = "TestDialog";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Grid
		//#############################################################################################
		//	Grid
		//#############################################################################################
		private void dataGrid1_DoubleClick(object sender, System.EventArgs e)
		{
			// MessageBox.Show is modal, so the grids repaint only after the user closes the
			// message.
			MessageBox.Show("Refresh");
			dataGrid1.Refresh();
			dataGrid2.Refresh();
			dataGrid3.Refresh();
		}

		/// <summary>
		/// The index is 1-based: 1 to 3 return dataGrid1 to dataGrid3, and any other value, such as
		/// 0 or 4, returns null.
		/// </summary>
		public System.Windows.Forms.DataGrid this[int index]
		{
			get{ 
				int i = index;
				switch (i) 
				{
					case 1: return dataGrid1;
					case 2: return dataGrid2;
					case 3: return dataGrid3;
					default: return null;
				}
			}
		}

		/// <summary>
		/// Only dataGrid1 is bound here, and callers must set the other grids' DataSource through
		/// the indexer.
		/// </summary>
		public object GridData
		{
			get{ 
				return dataGrid1.DataSource;
			}
			set{
				dataGrid1.DataSource = value;
			}
		}

		//#############################################################################################
		#endregion
	}
}
