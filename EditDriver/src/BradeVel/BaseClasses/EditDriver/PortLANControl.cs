/*
 * LAN port settings page: four number boxes exchanged with the driver's [lan] keys, and an
 * automatic-allocation box that appears and is saved only in the UDP port-base mode. The
 * constructor fills the summary titles and footers from the labels.
 */
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// PortLANControl : LANポート設定の親クラス
	/// The LAN port page: [lan],myport, timeout, retry, txwait, and in the UDP port-base mode the
	/// automatic port allocation (portauto).
	/// </summary>
	public class PortLANControl : DriverControl
	{
		/// <summary>
		/// 通信モード: how the driver uses its own port.
		/// </summary>
		public enum enMode
		{
			/// <summary>The driver connects as a client.</summary>
			Client,
			/// <summary>Own port is the base of the UDP ports; it may be allocated automatically.</summary>
			MODE_UDP_PORT_BASE
		}

		/// <summary>
		/// Starts as Client; the constructor sets it again through TcpMode so the checkbox
		/// visibility matches.
		/// </summary>
		private enMode m_TcpMode = enMode.Client;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown udMyPort;
		private System.Windows.Forms.CheckBox chAutoAlloc;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown udTimeout;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown udRetry;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown udTxWait;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button bnDefault;

		public PortLANControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();

			// Set after InitializeComponent, since the setter touches chAutoAlloc; this hides the
			// checkbox until a caller sets MODE_UDP_PORT_BASE.
			TcpMode = enMode.Client;

			// サマリー用のタイトル
			m_TitleTbl[string.Format("[lan],{0}", "myport")] = label1.Text;
			m_TitleTbl[string.Format("[lan],{0}", "timeout")] = label9.Text;
			m_FooterTbl[string.Format("[lan],{0}", "timeout")] = label3.Text;
			m_TitleTbl[string.Format("[lan],{0}", "retry")] = label10.Text;
			m_TitleTbl[string.Format("[lan],{0}", "txwait")] = label7.Text;
			m_FooterTbl[string.Format("[lan],{0}", "txwait")] = label4.Text;
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortLANControl));
			this.label1 = new System.Windows.Forms.Label();
			this.udMyPort = new System.Windows.Forms.NumericUpDown();
			this.chAutoAlloc = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.udTimeout = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.udRetry = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.udTxWait = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udMyPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// udMyPort
			// 
			resources.ApplyResources(this.udMyPort, "udMyPort");
			this.udMyPort.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.udMyPort.Minimum = new decimal(new int[] {1024, 0, 0, 0});
			this.udMyPort.Value = new decimal(new int[] {1024, 0, 0, 0});
			this.udMyPort.Name = "udMyPort";
			// 
			// chAutoAlloc
			// 
			resources.ApplyResources(this.chAutoAlloc, "chAutoAlloc");
			this.chAutoAlloc.Name = "chAutoAlloc";
			this.chAutoAlloc.CheckedChanged += new System.EventHandler(this.chAutoAlloc_CheckedChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// udTimeout
			// 
			resources.ApplyResources(this.udTimeout, "udTimeout");
			this.udTimeout.Maximum = new decimal(new int[] {127, 0, 0, 0});
			this.udTimeout.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.udTimeout.Value = new decimal(new int[] {10, 0, 0, 0});
			this.udTimeout.Name = "udTimeout";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// udRetry
			// 
			resources.ApplyResources(this.udRetry, "udRetry");
			this.udRetry.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.udRetry.Value = new decimal(new int[] {2, 0, 0, 0});
			this.udRetry.Name = "udRetry";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// udTxWait
			// 
			resources.ApplyResources(this.udTxWait, "udTxWait");
			this.udTxWait.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.udTxWait.Name = "udTxWait";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// bnDefault
			// 
			resources.ApplyResources(this.bnDefault, "bnDefault");
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.Click += new System.EventHandler(this.DefaultClick);
			// 
			// PortLANControl
			// 
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.udTxWait);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.udRetry);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.udTimeout);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.chAutoAlloc);
			this.Controls.Add(this.udMyPort);
			this.Controls.Add(this.label1);
			resources.ApplyResources(this, "$this");
			this.Name = "PortLANControl";
			((System.ComponentModel.ISupportInitialize)(this.udMyPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 通信モード: the automatic port allocation is offered only in the UDP port-base mode.
		/// </summary>
		public enMode TcpMode
		{
			get
			{
				return m_TcpMode;
			}
			set
			{
				m_TcpMode = value;
				chAutoAlloc.Visible = (value == enMode.MODE_UDP_PORT_BASE);
			}
		}

		/// <summary>
		/// Ranges come from the designer: myport 1024 to 65535, timeout 1 to 127 (default 10),
		/// retry and txwait 0 to 255 (defaults 2 and 0). Always returns 0.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			DDX_Text(bSave, udMyPort, string.Format("[lan],{0}", "myport"));
			DDX_Text(bSave, udTimeout, string.Format("[lan],{0}", "timeout"));
			DDX_Text(bSave, udRetry, string.Format("[lan],{0}", "retry"));
			DDX_Text(bSave, udTxWait, string.Format("[lan],{0}", "txwait"));
			// In Client mode portauto is neither loaded nor saved, whatever the hidden checkbox
			// holds.
			if(m_TcpMode == enMode.MODE_UDP_PORT_BASE){
				DDX_Check(bSave, chAutoAlloc, string.Format("[lan],{0}", "portauto"));
			}
			return 0;
		}

		/// <summary>
		/// An automatically allocated port is not typed in.
		/// </summary>
		private void chAutoAlloc_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box greys out the port, which keeps its value and is still exchanged.
			udMyPort.Enabled = !chAutoAlloc.Checked;
		}
	}
}
