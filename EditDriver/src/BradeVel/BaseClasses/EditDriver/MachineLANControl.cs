/*
 * Shows a LAN node's IP address and port number and exchanges them with the [node],ipaddress and
 * [node],portno keys; the two label texts are also recorded as those keys' summary titles.
 */
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineLANControl : LAN接続機器設定の親クラス
	/// The machine (node) page of a LAN driver: the node's IP address and port number
	/// ([node],ipaddress "a.b.c.d", [node],portno).
	/// </summary>
	public class MachineLANControl : DriverControl
	{
		private System.Windows.Forms.Label lbIPAddress;
		private IPControl ipControl;
		private System.Windows.Forms.Label lbPortNo;
		private System.Windows.Forms.NumericUpDown udPortNo;
		private System.Windows.Forms.Button bnDefault;

		/// <summary>
		/// InitializeComponent has to run first, since it creates the labels and gives them their
		/// resource text, which the title table then copies.
		/// </summary>
		public MachineLANControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();

			// サマリー用のタイトル
			m_TitleTbl[string.Format("[node],{0}", "ipaddress")] = lbIPAddress.Text;
			m_TitleTbl[string.Format("[node],{0}", "portno")] = lbPortNo.Text;
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineLANControl));
			this.lbIPAddress = new System.Windows.Forms.Label();
			this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.lbPortNo = new System.Windows.Forms.Label();
			this.udPortNo = new System.Windows.Forms.NumericUpDown();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udPortNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbIPAddress
			// 
			resources.ApplyResources(this.lbIPAddress, "lbIPAddress");
			this.lbIPAddress.Name = "lbIPAddress";
			// 
			// ipControl
			// 
			resources.ApplyResources(this.ipControl, "ipControl");
			this.ipControl.Name = "ipControl";
			// 
			// lbPortNo
			// 
			resources.ApplyResources(this.lbPortNo, "lbPortNo");
			this.lbPortNo.Name = "lbPortNo";
			// 
			// udPortNo
			// 
			resources.ApplyResources(this.udPortNo, "udPortNo");
			this.udPortNo.Maximum = new decimal(new int[] {65535, 0, 0, 0});
			this.udPortNo.Name = "udPortNo";
			// 
			// bnDefault
			// 
			resources.ApplyResources(this.bnDefault, "bnDefault");
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.Click += new System.EventHandler(this.DefaultClick);
			// 
			// MachineLANControl
			// 
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udPortNo);
			this.Controls.Add(this.lbPortNo);
			this.Controls.Add(this.ipControl);
			this.Controls.Add(this.lbIPAddress);
			resources.ApplyResources(this, "$this");
			this.Name = "MachineLANControl";
			((System.ComponentModel.ISupportInitialize)(this.udPortNo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Text(bSave, ipControl, string.Format("[node],{0}", "ipaddress"));
			DDX_Text(bSave, udPortNo, string.Format("[node],{0}", "portno"));
			return 0;
		}
	}
}
