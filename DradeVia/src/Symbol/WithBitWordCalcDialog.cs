/*
 * Lets the user enter a device address either as a bit or as a word, using two driver-supplied
 * editor controls and radio buttons that swap which one sits in ucCalcPanel. SetParameter must be
 * called first: it creates both controls, hooks their Closed events and sizes the panel and form
 * to the larger one. Pressing Enter or closing either editor calls UpdateData on the visible one
 * and reads the resulting address by its driver number into Address. The dialog then ends with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ObsaTia;
using ObsaTia.Class;
using APSTEnv;
using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace DradeVia.Symbol
{
	/// <summary>
	/// WithBitWordCalcDialog の概要の説明です。
	/// </summary>
	public class WithBitWordCalcDialog : ObsaTia.Controls.SelectorDialogWithCaptionBar
	{
		private const int PANEL_SPACE_WIDTH	 = 11;
		private const int PANEL_SPACE_HEIGHT = 11;

		private IDriverControl ucCalcAGPDriver_Bit;
		private IDriverControl ucCalcAGPDriver_Word;

		private System.Windows.Forms.Panel DataTypePanel;
		private System.Windows.Forms.Panel ucCalcPanel;
		private System.Windows.Forms.RadioButton rbBit;
		private System.Windows.Forms.RadioButton rbWord;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Chooses which editor is shown and which driver number the result is read from.
		/// </summary>
		bool m_isBit;

		/// <summary>
		/// Stays empty until a driver editor is closed or Enter is pressed.
		/// </summary>
		private string m_RESULT_ADDRESS_STRING = "";
		/// <summary>
		/// Filled through the out parameters of GetDeviceControl. -1 means SetParameter has not
		/// created the controls.
		/// </summary>
		private int m_bit_driver_no = -1;
		private int m_word_driver_no = -1;

		/// <summary>
		/// Set while SetParameter changes the radio buttons, so rbBitWord_CheckedChanged does not
		/// clear and refill the panel halfway through setup.
		/// </summary>
		bool m_isInitializing = false;

		public WithBitWordCalcDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.DataTypePanel = new System.Windows.Forms.Panel();
			this.rbBit = new System.Windows.Forms.RadioButton();
			this.rbWord = new System.Windows.Forms.RadioButton();
			this.ucCalcPanel = new System.Windows.Forms.Panel();
			this.DataTypePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataTypePanel
			// 
			this.DataTypePanel.Controls.Add(this.rbWord);
			this.DataTypePanel.Controls.Add(this.rbBit);
			this.DataTypePanel.Location = new System.Drawing.Point(0, 4);
			this.DataTypePanel.Name = "DataTypePanel";
			this.DataTypePanel.Size = new System.Drawing.Size(192, 32);
			this.DataTypePanel.TabIndex = 6;
			// 
			// rbWord
			// 
			this.rbWord.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbWord.Location = new System.Drawing.Point(80, 8);
			this.rbWord.Name = "rbWord";
			this.rbWord.Size = new System.Drawing.Size(64, 24);
			this.rbWord.TabIndex = 1;
			this.rbWord.CheckedChanged += new System.EventHandler(this.rbBitWord_CheckedChanged);
			// 
			// rbBit
			// 
			this.rbBit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbBit.Location = new System.Drawing.Point(8, 8);
			this.rbBit.Name = "rbBit";
			this.rbBit.Size = new System.Drawing.Size(64, 24);
			this.rbBit.TabIndex = 0;
			this.rbBit.CheckedChanged += new System.EventHandler(this.rbBitWord_CheckedChanged);
			// 
			// ucCalcPanel
			// 
			this.ucCalcPanel.Location = new System.Drawing.Point(8, 43);
			this.ucCalcPanel.Name = "ucCalcPanel";
			this.ucCalcPanel.Size = new System.Drawing.Size(176, 150);
			this.ucCalcPanel.TabIndex = 0;
			// 
			// WithBitWordCalcDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(192, 195);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ucCalcPanel,
																		  this.DataTypePanel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "WithBitWordCalcDialog";
			this.DataTypePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void InitializeString()
		{
			this.Text = StringManager.GetString(SMK.ADDRESS_IMPUT);
			this.rbBit.Text	= StringManager.GetString(SMK.ADDRESS_BIT);
			this.rbWord.Text = StringManager.GetString(SMK.ADDRESS_WORD);
		}
		protected override void  OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				// Enter commits the same way as the driver control closing itself. It needs
				// SetParameter to have created the controls.
				this.ucCalcAGPDriver_Closed(this, new System.EventArgs());
			}
			base.OnKeyDown (e);

		}

		private void ucCalcAGPDriver_Closed(object sender, System.EventArgs e)
		{
			if(this.IsBit)
			{
				ucCalcAGPDriver_Bit.UpdateData(true);
				this.m_RESULT_ADDRESS_STRING = APSTManager.MDC.GetDeviceAddress(m_bit_driver_no);
			}
			else
			{
				ucCalcAGPDriver_Word.UpdateData(true);
				this.m_RESULT_ADDRESS_STRING = APSTManager.MDC.GetDeviceAddress(m_word_driver_no);
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#region public変数

		public string Address
		{
			get{ return this.m_RESULT_ADDRESS_STRING;}
		}

		public bool IsBit
		{
			get{return this.m_isBit;}
			set
			{
				this.m_isBit = value;
			}
		}

		/// <summary>
		/// Returns without creating anything unless the node is a PLC and a PLC is chosen. In that
		/// case the driver controls stay null and any later call that uses them throws.
		/// </summary>
		public void SetParameter(ObsaTia.Class.T_NodeProperty t_node, ObsaTia.Class.PLCIDNumber plc_id, bool isBit, bool canSelectDataType, string address, string dll_name)
		{
			if(t_node.NodeType != (int)ObsaTia.Class.NodeKindNumber.PLC || plc_id == ObsaTia.Class.PLCIDNumber.NOT_FIND_PROPERTY || plc_id == ObsaTia.Class.PLCIDNumber.NON_SELECTED) return;

			m_isInitializing = true;
			try
			{
				this.IsBit = isBit;

				ObsaTia.Class.PDrvConPoint con_point = ObsaTia.Class.T_ConnectPLC.GetDrvConnectPoint(t_node.NodeID, (int)plc_id);
				ucCalcAGPDriver_Bit = APSTManager.MDC.GetDeviceControl(dll_name, ObsaTia.Class.DeviceTypeNumber.BIT, address, out m_bit_driver_no, con_point, t_node.NodeTypeEx);
				ucCalcAGPDriver_Bit.Closed += new System.EventHandler(this.ucCalcAGPDriver_Closed);
				ucCalcAGPDriver_Bit.Control.Dock = DockStyle.Fill;
				
				ucCalcAGPDriver_Word = APSTManager.MDC.GetDeviceControl(dll_name, ObsaTia.Class.DeviceTypeNumber.WORD, address, out m_word_driver_no, con_point, t_node.NodeTypeEx);
				ucCalcAGPDriver_Word.Closed += new System.EventHandler(this.ucCalcAGPDriver_Closed);
				ucCalcAGPDriver_Word.Control.Dock = DockStyle.Fill;

				if(isBit)
				{
					// Sizes for the larger of the two editors so switching does not need a panel
					// resize. With the panel at 150 high and editors 180 and 120 high, diff is 30,
					// the form grows by 30 and the panel becomes 180. A negative diff leaves the
					// form height unchanged while the panel still shrinks.
					this.ucCalcPanel.Width = this.GetMaxWidth();

					int diff_height = this.GetMaxHeight() - this.ucCalcPanel.Height;

					if(diff_height > 0)
					{
						this.Height += diff_height;
					}
				
					this.ucCalcPanel.Height = this.GetMaxHeight();

					this.ucCalcPanel.Controls.Add(ucCalcAGPDriver_Bit.Control);

				}
				else
				{
					this.ucCalcPanel.Width = this.GetMaxWidth();

					int diff_height = this.GetMaxHeight() - this.ucCalcPanel.Height;

					if(diff_height > 0)
					{
						this.Height += diff_height;
					}

					this.ucCalcPanel.Height = this.GetMaxHeight();

					this.ucCalcPanel.Controls.Add(ucCalcAGPDriver_Word.Control);

				}

				this.rbBit.Checked = isBit;
				// When the type cannot be changed, only the button matching isBit stays enabled.
				this.rbBit.Enabled = canSelectDataType ? true : isBit;

				this.rbWord.Checked = !isBit;
				this.rbWord.Enabled = canSelectDataType ? true : !isBit;
			}
			finally
			{
				m_isInitializing = false;
			}
		}

		private int GetMaxWidth()
		{
			if(ucCalcAGPDriver_Bit.Control.Width > ucCalcAGPDriver_Word.Control.Width)
				return ucCalcAGPDriver_Bit.Control.Width;
			else
				return ucCalcAGPDriver_Word.Control.Width;
		}

		private int GetMaxHeight()
		{
			if(ucCalcAGPDriver_Bit.Control.Height > ucCalcAGPDriver_Word.Control.Height)
				return ucCalcAGPDriver_Bit.Control.Height;
			else
				return ucCalcAGPDriver_Word.Control.Height;
		}

		private void CordinateDialogWidth()
		{
			int max_panel_with = this.GetMaxWidth();
			// Room of PANEL_SPACE_WIDTH on each side. An editor 200 wide needs a form at least 222
			// wide. The form is widened but never narrowed.
			int fix_size = (WithBitWordCalcDialog.PANEL_SPACE_WIDTH * 2);

			if(this.Width < (max_panel_with + fix_size))
			{
				this.Width = max_panel_with + fix_size;
			}
		}

			
		private void CordinateDialog() 
		{ 
			CordinateDialogWidth(); 
		}

		/// <summary>
		/// Widens the form before showing it, because SetParameter sizes only the panel's width.
		/// </summary>
		public override	void ShowDialog(Control control)
		{
			this.CordinateDialog();
			base.ShowDialog (control);
		}

		#endregion

		private void rbBitWord_CheckedChanged(object sender, System.EventArgs e)
		{
			// Ignores the programmatic Checked changes made in SetParameter.
			if(m_isInitializing) return;

			RadioButton rb = sender as RadioButton;

			// Both buttons raise this event on a switch. Only the newly checked one acts, so the
			// panel is swapped once.
			if(rb != null && rb.Checked)
			{
				this.IsBit = (rb == rbBit);

				if(this.IsBit)
				{
					this.ucCalcPanel.Controls.Clear();
					this.ucCalcPanel.Controls.Add(ucCalcAGPDriver_Bit.Control);
					CordinateDialog();
				}
				else
				{
					this.ucCalcPanel.Controls.Clear();
					this.ucCalcPanel.Controls.Add(ucCalcAGPDriver_Word.Control);
					CordinateDialog();
				}

			}
		}
	}
}
