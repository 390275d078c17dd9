/*
 * Backs a fixed tool-window dialog with three tabs: one for the display language and two for
 * per-connection TCP and UDP settings, which are edited in bound DataGrids. Load reads the
 * properties, builds both tables, and then lets SetData push the stored counts and checkbox states
 * into the controls. The control handlers rebuild the grid rows from the stConInfo arrays, so row
 * i always matches entry i. Every cell write, whether by the user or by this code, goes through a
 * ColumnChanging handler that validates the text, reports range errors through ParentControl and
 * stores a normalised form. On OK both counts are validated, GetData shrinks each grid to zero
 * rows so every row is written back into m_stTcpInfo and m_stUdpInfo, and the form closes with
 * DialogResult.OK, after which the properties carry the edited values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TELRINIA
{
    /// <summary>
    /// 表示言語およびTCP/UDP通信設定のオプションエディット用フォーム
    /// </summary>
	public class FrmOption_E : System.Windows.Forms.Form
	{
        /// <summary>
        /// Language values in the same order as the five cbStrLang resource items. The number, not
        /// the name, is what LanguageSetting holds and what Load and btEnter_Click exchange with
        /// the combo's SelectedIndex.
        /// </summary>
        public enum en_StrLang
        {
            Japanese=0,             // 日本語
            English=1,              // 英語
            Taiwan=2,               // 繁体語
            Chinese=3,              // 簡体語
            Korean=4,               // 朝鮮語

            /// <summary>
            /// Count of languages; LanguageSetting ignores this value and anything above it.
            /// </summary>
            Max                     // 数の把握用
        }
        /// <summary>
        /// Public default for callers. It equals 0, the value m_iStrLanguage starts with when no
        /// language is assigned.
        /// </summary>
        public const en_StrLang EN_STRLANG_DEFAULT = en_StrLang.Japanese;   // 言語デフォルト

        #region Windows フォーム デザイナで生成されたコード 
        private System.Windows.Forms.Label lbStrLang;
        /// <summary>
        /// Drop-down list style, so nothing can be typed and SelectedIndex names one of the five
        /// resource items, or is -1 when none is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cbStrLang;
        private System.Windows.Forms.Label lbStrLangNote;
        /// <summary>
        /// OK button and also the form's AcceptButton, so Enter on the form runs btEnter_Click with
        /// all of its checks.
        /// </summary>
        private System.Windows.Forms.Button btEnter;
        /// <summary>
        /// Cancel button and also the form's CancelButton, so Escape runs btCancel_Click and closes
        /// the form with DialogResult.Cancel.
        /// </summary>
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// LAN: TCPのコネクション情報を保持する
        /// </summary>
        private TELRINIA_TcpInfo m_stTcpInfo;
        /// <summary>
        /// LAN: UDPのコネクション情報を保持する
        /// </summary>
        private TELRINIA_UdpInfo m_stUdpInfo;
        /// <summary>
        /// LAN: 表示Portを算出するための前回値を保持する
        /// </summary>
        private ushort usDispPort;
        /// <summary>
        /// 数値コントロールの前回値を保持する
        /// </summary>
        private Hashtable tblPrevValue;
        /// <summary>
        /// Tab positions follow the order in which the pages are added: 0 is language, 1 is TCP and
        /// 2 is UDP. The tab-change and Leave handlers test these numbers, so reordering the pages
        /// changes which count gets validated.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtrlOption;
        private System.Windows.Forms.TabPage tabTCP;
        /// <summary>
        /// Bound to a three-column string DataTable built in InitDisabledDataGridTCP. Grid row i
        /// shows stConInfo[i] and is later saved back into it.
        /// </summary>
        private System.Windows.Forms.DataGrid dataGridTCP;
        /// <summary>
        /// Mirrors bLimitConnection. When checked, the TCP grid is enabled and filled with one row
        /// per connection; when cleared, the rows are saved back and removed.
        /// </summary>
        private System.Windows.Forms.CheckBox ckDefineDeviceTCP;
        /// <summary>
        /// TCP connection count, limited to 1 to 16 by its designer settings. While the TCP grid is
        /// enabled, it sets the grid's row count.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numConnectTCP;
        private System.Windows.Forms.Label lbConnectTCP;
        private System.Windows.Forms.TabPage tabUDP;
        /// <summary>
        /// Mirrors the UDP bLimitConnection. Unlike its TCP counterpart, it also enables or
        /// disables numConnectUDP and its label.
        /// </summary>
        private System.Windows.Forms.CheckBox ckDefineDeviceUDP;
        /// <summary>
        /// UDP connection count, 1 to 32, matching the 32-entry UDP array.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numConnectUDP;
        private System.Windows.Forms.Label lbConnectUDP;
        private System.Windows.Forms.TabPage tabStrLang;
        /// <summary>
        /// Bound to a two-column table holding the remote address and remote port, with no
        /// display-port column.
        /// </summary>
        private System.Windows.Forms.DataGrid dataGridUDP;
        /// <summary>
        /// Backing field for ComboBoxVisible. The constructor clears it, and while it is true
        /// btEnter_Click returns without doing anything.
        /// </summary>
        private bool bComboBoxVisible;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Language value held as a short. Load copies it into the combo and btEnter_Click copies
        /// the combo's index back, so Cancel leaves the caller's value unchanged.
        /// </summary>
        private short m_iStrLanguage = 0;       // 表示言語
        /// <summary>
        /// The form calls only ShowRangeError on this owner, from both ColumnChanging handlers and
        /// from CheckSpinValue.
        /// </summary>
        private PortLANControl m_ParentControl = null;  // 親コントロール

        /// <summary>
        /// Tab index as of the last accepted switch. At the start of
        /// tabCtrlOption_SelectedIndexChanged it still names the tab being left, which decides
        /// which count to validate.
        /// </summary>
        int iTabIndex = 0;                          // 一番最後に表示したタブ位置
        /// <summary>
        /// Stays true until the TCP rows are rebuilt on the tab's first selection. A failure during
        /// that rebuild sets it back, so a later visit tries again.
        /// </summary>
        bool bTcpFirstTimeTabChanged = true;        // TCPタブを初めて表示した際のフラグ
        bool bUdpFirstTimeTabChanged = true;        // UDPタブを初めて表示した際のフラグ

        /// <summary>TCPデータテーブルの列</summary>
        private enum enColumnKindTcp : int
        {
            /// <summary>
            /// Positions match the DataColumn order in InitDisabledDataGridTCP and the numeric
            /// column indices 0, 1 and 2 used with the grid indexer in TcpConnectValueChanged and
            /// IsReadOnlyCulomn.
            /// </summary>
            enColumnDispPort = 0,       // 表示ポート列
            enColumnIpAddress,          // IPアドレス列
            enColumnPortNo,             // ポート番号列

            /// <summary>
            /// Number of columns above, used as the loop bound when the column styles are set up.
            /// </summary>
            enColumnCount,
        };

        /// <summary>UDPデータテーブルの列</summary>
        private enum enColumnKindUdp : int
        {
            /// <summary>
            /// Positions match the UDP DataColumn order and the indices 0 and 1 used with the grid
            /// indexer in UdpConnectValueChanged.
            /// </summary>
            enColumnIpAddress = 0,// IPアドレス列
            enColumnPortNo,             // ポート番号列

            enColumnCount,
        }

        /// <summary>
        /// Column names loaded from resources during Load. Each is both a DataColumn name and a
        /// header text, and the ColumnChanging handlers recognise columns by comparing against
        /// them.
        /// </summary>
        string colDispPort = null;  // 列名・キーはリソースから取得
        string colIPAddress = null;
        string colPortNo = null;
        /// <summary>
        /// Public, and null until Load runs InitDataGridTitleHeader, which fills it from the
        /// resource key KeyUndefine.
        /// </summary>
        public string keyUnused = null;

		/// <summary>
		/// Builds the controls first because the spin boxes read below must already exist. It then
		/// gives both settings fixed arrays and seeds the previous spin values.
		/// </summary>
		public FrmOption_E()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // オリジナル初期化処理 Start
            m_stTcpInfo.stConInfo = new TELRINIA_ConnectInfoTcp[16];
            // The array sizes match the spin maximums, 16 for TCP and 32 for UDP, because grid
            // rows index stConInfo directly.
            m_stTcpInfo.usConCount = 0;
            // Limits start off. Assigning TcpInfo or UdpInfo later replaces these with the
            // caller's values.
            m_stTcpInfo.bLimitConnection = false;
            m_stUdpInfo.stConInfo = new TELRINIA_ConnectInfoUdp[32];
            m_stUdpInfo.usConCount = 0;
            m_stUdpInfo.bLimitConnection = false;
            // OK starts active; it is blocked only once something sets ComboBoxVisible to true.
            ComboBoxVisible = false;

            tblPrevValue = new Hashtable();
            // Seeded here so CheckSpinValue always finds a previous value for both controls.
            tblPrevValue[numConnectTCP.Name] = numConnectTCP.Value;
            // Both seeds are 1, the designer start value, until SetTcpData and SetUdpData record
            // the counts actually loaded.
            tblPrevValue[numConnectUDP.Name] = numConnectUDP.Value;
            // オリジナル初期化処理 Stop
        }

        /// <summary>
        /// TCP構造体データのコピー
        /// </summary>
        /// <param name="tcp1">コピー先</param>
        /// <param name="tcp2">コピー元</param>
        public void copyTcpSetting(ref TELRINIA_TcpInfo tcp1, TELRINIA_TcpInfo tcp2)
        {
            // Copies field by field into the destination's existing array. Both arrays need at
            // least 16 entries.
            tcp1.usConCount = tcp2.usConCount;
            tcp1.bLimitConnection = tcp2.bLimitConnection;
            // All 16 entries are copied whatever usConCount holds. Entries beyond the active count
            // keep their values and reappear if the count is raised later.
            for (int i = 0; i < 16; i++)
            {
                // Assignments go into the elements of tcp1's existing array; the array reference
                // in tcp1 is never replaced.
                tcp1.stConInfo[i].usMyPortNo = tcp2.stConInfo[i].usMyPortNo;

                tcp1.stConInfo[i].bUseIpAddress = tcp2.stConInfo[i].bUseIpAddress;
                tcp1.stConInfo[i].strIpAddress = tcp2.stConInfo[i].strIpAddress;

                // The flag and the number are copied together, so an entry whose flag is false
                // still carries its last port number if it is switched back on.
                tcp1.stConInfo[i].bUsePort = tcp2.stConInfo[i].bUsePort;
                tcp1.stConInfo[i].usPortNo = tcp2.stConInfo[i].usPortNo;
            }
        }
        /// <summary>
        /// UDP構造体データのコピー
        /// </summary>
        /// <param name="udp1">コピー先</param>
        /// <param name="udp2">コピー元</param>
        public void copyUdpSetting(ref TELRINIA_UdpInfo udp1, TELRINIA_UdpInfo udp2)
        {
            // Same as the TCP copy, but both arrays need at least 32 entries.
            udp1.bLimitConnection = udp2.bLimitConnection;
            udp1.usConCount = udp2.usConCount;
            // All 32 entries are copied whatever usConCount holds, as in the TCP copy.
            for (int i = 0; i < 32; i++)
            {
                // For each UDP entry only the address, the port flag and the port number are
                // copied.
                udp1.stConInfo[i].strIpAddress = udp2.stConInfo[i].strIpAddress;

                udp1.stConInfo[i].bUsePort = udp2.stConInfo[i].bUsePort;
                udp1.stConInfo[i].usPortNo = udp2.stConInfo[i].usPortNo;
            }
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmOption_E));
            this.lbStrLang = new System.Windows.Forms.Label();
            this.cbStrLang = new System.Windows.Forms.ComboBox();
            this.lbStrLangNote = new System.Windows.Forms.Label();
            this.btEnter = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabCtrlOption = new System.Windows.Forms.TabControl();
            this.tabStrLang = new System.Windows.Forms.TabPage();
            this.tabTCP = new System.Windows.Forms.TabPage();
            this.dataGridTCP = new System.Windows.Forms.DataGrid();
            this.ckDefineDeviceTCP = new System.Windows.Forms.CheckBox();
            this.numConnectTCP = new System.Windows.Forms.NumericUpDown();
            this.lbConnectTCP = new System.Windows.Forms.Label();
            this.tabUDP = new System.Windows.Forms.TabPage();
            this.dataGridUDP = new System.Windows.Forms.DataGrid();
            this.ckDefineDeviceUDP = new System.Windows.Forms.CheckBox();
            this.numConnectUDP = new System.Windows.Forms.NumericUpDown();
            this.lbConnectUDP = new System.Windows.Forms.Label();
            this.tabCtrlOption.SuspendLayout();
            this.tabStrLang.SuspendLayout();
            this.tabTCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectTCP)).BeginInit();
            this.tabUDP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUDP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectUDP)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStrLang
            // 
            this.lbStrLang.AccessibleDescription = resources.GetString("lbStrLang.AccessibleDescription");
            this.lbStrLang.AccessibleName = resources.GetString("lbStrLang.AccessibleName");
            this.lbStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStrLang.Anchor")));
            this.lbStrLang.AutoSize = ((bool)(resources.GetObject("lbStrLang.AutoSize")));
            this.lbStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStrLang.Dock")));
            this.lbStrLang.Enabled = ((bool)(resources.GetObject("lbStrLang.Enabled")));
            this.lbStrLang.Font = ((System.Drawing.Font)(resources.GetObject("lbStrLang.Font")));
            this.lbStrLang.Image = ((System.Drawing.Image)(resources.GetObject("lbStrLang.Image")));
            this.lbStrLang.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLang.ImageAlign")));
            this.lbStrLang.ImageIndex = ((int)(resources.GetObject("lbStrLang.ImageIndex")));
            this.lbStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStrLang.ImeMode")));
            this.lbStrLang.Location = ((System.Drawing.Point)(resources.GetObject("lbStrLang.Location")));
            this.lbStrLang.Name = "lbStrLang";
            this.lbStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStrLang.RightToLeft")));
            this.lbStrLang.Size = ((System.Drawing.Size)(resources.GetObject("lbStrLang.Size")));
            this.lbStrLang.TabIndex = ((int)(resources.GetObject("lbStrLang.TabIndex")));
            this.lbStrLang.Text = resources.GetString("lbStrLang.Text");
            this.lbStrLang.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLang.TextAlign")));
            this.lbStrLang.Visible = ((bool)(resources.GetObject("lbStrLang.Visible")));
            // 
            // cbStrLang
            // 
            this.cbStrLang.AccessibleDescription = resources.GetString("cbStrLang.AccessibleDescription");
            this.cbStrLang.AccessibleName = resources.GetString("cbStrLang.AccessibleName");
            this.cbStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbStrLang.Anchor")));
            this.cbStrLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbStrLang.BackgroundImage")));
            this.cbStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbStrLang.Dock")));
            this.cbStrLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrLang.Enabled = ((bool)(resources.GetObject("cbStrLang.Enabled")));
            this.cbStrLang.Font = ((System.Drawing.Font)(resources.GetObject("cbStrLang.Font")));
            this.cbStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbStrLang.ImeMode")));
            this.cbStrLang.IntegralHeight = ((bool)(resources.GetObject("cbStrLang.IntegralHeight")));
            this.cbStrLang.ItemHeight = ((int)(resources.GetObject("cbStrLang.ItemHeight")));
            this.cbStrLang.Items.AddRange(new object[] {
            resources.GetString("cbStrLang.Items"),
            resources.GetString("cbStrLang.Items1"),
            resources.GetString("cbStrLang.Items2"),
            resources.GetString("cbStrLang.Items3"),
            resources.GetString("cbStrLang.Items4")});
            this.cbStrLang.Location = ((System.Drawing.Point)(resources.GetObject("cbStrLang.Location")));
            this.cbStrLang.MaxDropDownItems = ((int)(resources.GetObject("cbStrLang.MaxDropDownItems")));
            this.cbStrLang.MaxLength = ((int)(resources.GetObject("cbStrLang.MaxLength")));
            this.cbStrLang.Name = "cbStrLang";
            this.cbStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbStrLang.RightToLeft")));
            this.cbStrLang.Size = ((System.Drawing.Size)(resources.GetObject("cbStrLang.Size")));
            this.cbStrLang.TabIndex = ((int)(resources.GetObject("cbStrLang.TabIndex")));
            this.cbStrLang.Text = resources.GetString("cbStrLang.Text");
            this.cbStrLang.Visible = ((bool)(resources.GetObject("cbStrLang.Visible")));
            // 
            // lbStrLangNote
            // 
            this.lbStrLangNote.AccessibleDescription = resources.GetString("lbStrLangNote.AccessibleDescription");
            this.lbStrLangNote.AccessibleName = resources.GetString("lbStrLangNote.AccessibleName");
            this.lbStrLangNote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbStrLangNote.Anchor")));
            this.lbStrLangNote.AutoSize = ((bool)(resources.GetObject("lbStrLangNote.AutoSize")));
            this.lbStrLangNote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbStrLangNote.Dock")));
            this.lbStrLangNote.Enabled = ((bool)(resources.GetObject("lbStrLangNote.Enabled")));
            this.lbStrLangNote.Font = ((System.Drawing.Font)(resources.GetObject("lbStrLangNote.Font")));
            this.lbStrLangNote.Image = ((System.Drawing.Image)(resources.GetObject("lbStrLangNote.Image")));
            this.lbStrLangNote.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLangNote.ImageAlign")));
            this.lbStrLangNote.ImageIndex = ((int)(resources.GetObject("lbStrLangNote.ImageIndex")));
            this.lbStrLangNote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbStrLangNote.ImeMode")));
            this.lbStrLangNote.Location = ((System.Drawing.Point)(resources.GetObject("lbStrLangNote.Location")));
            this.lbStrLangNote.Name = "lbStrLangNote";
            this.lbStrLangNote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbStrLangNote.RightToLeft")));
            this.lbStrLangNote.Size = ((System.Drawing.Size)(resources.GetObject("lbStrLangNote.Size")));
            this.lbStrLangNote.TabIndex = ((int)(resources.GetObject("lbStrLangNote.TabIndex")));
            this.lbStrLangNote.Text = resources.GetString("lbStrLangNote.Text");
            this.lbStrLangNote.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbStrLangNote.TextAlign")));
            this.lbStrLangNote.Visible = ((bool)(resources.GetObject("lbStrLangNote.Visible")));
            // 
            // btEnter
            // 
            this.btEnter.AccessibleDescription = resources.GetString("btEnter.AccessibleDescription");
            this.btEnter.AccessibleName = resources.GetString("btEnter.AccessibleName");
            this.btEnter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btEnter.Anchor")));
            this.btEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btEnter.BackgroundImage")));
            this.btEnter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btEnter.Dock")));
            this.btEnter.Enabled = ((bool)(resources.GetObject("btEnter.Enabled")));
            this.btEnter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btEnter.FlatStyle")));
            this.btEnter.Font = ((System.Drawing.Font)(resources.GetObject("btEnter.Font")));
            this.btEnter.Image = ((System.Drawing.Image)(resources.GetObject("btEnter.Image")));
            this.btEnter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEnter.ImageAlign")));
            this.btEnter.ImageIndex = ((int)(resources.GetObject("btEnter.ImageIndex")));
            this.btEnter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btEnter.ImeMode")));
            this.btEnter.Location = ((System.Drawing.Point)(resources.GetObject("btEnter.Location")));
            this.btEnter.Name = "btEnter";
            this.btEnter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btEnter.RightToLeft")));
            this.btEnter.Size = ((System.Drawing.Size)(resources.GetObject("btEnter.Size")));
            this.btEnter.TabIndex = ((int)(resources.GetObject("btEnter.TabIndex")));
            this.btEnter.Text = resources.GetString("btEnter.Text");
            this.btEnter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btEnter.TextAlign")));
            this.btEnter.Visible = ((bool)(resources.GetObject("btEnter.Visible")));
            this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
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
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tabCtrlOption
            // 
            this.tabCtrlOption.AccessibleDescription = resources.GetString("tabCtrlOption.AccessibleDescription");
            this.tabCtrlOption.AccessibleName = resources.GetString("tabCtrlOption.AccessibleName");
            this.tabCtrlOption.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabCtrlOption.Alignment")));
            this.tabCtrlOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCtrlOption.Anchor")));
            this.tabCtrlOption.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabCtrlOption.Appearance")));
            this.tabCtrlOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCtrlOption.BackgroundImage")));
            this.tabCtrlOption.Controls.Add(this.tabStrLang);
            this.tabCtrlOption.Controls.Add(this.tabTCP);
            this.tabCtrlOption.Controls.Add(this.tabUDP);
            this.tabCtrlOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCtrlOption.Dock")));
            this.tabCtrlOption.Enabled = ((bool)(resources.GetObject("tabCtrlOption.Enabled")));
            this.tabCtrlOption.Font = ((System.Drawing.Font)(resources.GetObject("tabCtrlOption.Font")));
            this.tabCtrlOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabCtrlOption.ImeMode")));
            this.tabCtrlOption.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabCtrlOption.ItemSize")));
            this.tabCtrlOption.Location = ((System.Drawing.Point)(resources.GetObject("tabCtrlOption.Location")));
            this.tabCtrlOption.Name = "tabCtrlOption";
            this.tabCtrlOption.Padding = ((System.Drawing.Point)(resources.GetObject("tabCtrlOption.Padding")));
            this.tabCtrlOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabCtrlOption.RightToLeft")));
            this.tabCtrlOption.SelectedIndex = 0;
            this.tabCtrlOption.ShowToolTips = ((bool)(resources.GetObject("tabCtrlOption.ShowToolTips")));
            this.tabCtrlOption.Size = ((System.Drawing.Size)(resources.GetObject("tabCtrlOption.Size")));
            this.tabCtrlOption.TabIndex = ((int)(resources.GetObject("tabCtrlOption.TabIndex")));
            this.tabCtrlOption.Text = resources.GetString("tabCtrlOption.Text");
            this.tabCtrlOption.Visible = ((bool)(resources.GetObject("tabCtrlOption.Visible")));
            this.tabCtrlOption.SelectedIndexChanged += new System.EventHandler(this.tabCtrlOption_SelectedIndexChanged);
            // 
            // tabStrLang
            // 
            this.tabStrLang.AccessibleDescription = resources.GetString("tabStrLang.AccessibleDescription");
            this.tabStrLang.AccessibleName = resources.GetString("tabStrLang.AccessibleName");
            this.tabStrLang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabStrLang.Anchor")));
            this.tabStrLang.AutoScroll = ((bool)(resources.GetObject("tabStrLang.AutoScroll")));
            this.tabStrLang.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabStrLang.AutoScrollMargin")));
            this.tabStrLang.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabStrLang.AutoScrollMinSize")));
            this.tabStrLang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabStrLang.BackgroundImage")));
            this.tabStrLang.Controls.Add(this.lbStrLang);
            this.tabStrLang.Controls.Add(this.lbStrLangNote);
            this.tabStrLang.Controls.Add(this.cbStrLang);
            this.tabStrLang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabStrLang.Dock")));
            this.tabStrLang.Enabled = ((bool)(resources.GetObject("tabStrLang.Enabled")));
            this.tabStrLang.Font = ((System.Drawing.Font)(resources.GetObject("tabStrLang.Font")));
            this.tabStrLang.ImageIndex = ((int)(resources.GetObject("tabStrLang.ImageIndex")));
            this.tabStrLang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabStrLang.ImeMode")));
            this.tabStrLang.Location = ((System.Drawing.Point)(resources.GetObject("tabStrLang.Location")));
            this.tabStrLang.Name = "tabStrLang";
            this.tabStrLang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabStrLang.RightToLeft")));
            this.tabStrLang.Size = ((System.Drawing.Size)(resources.GetObject("tabStrLang.Size")));
            this.tabStrLang.TabIndex = ((int)(resources.GetObject("tabStrLang.TabIndex")));
            this.tabStrLang.Text = resources.GetString("tabStrLang.Text");
            this.tabStrLang.ToolTipText = resources.GetString("tabStrLang.ToolTipText");
            this.tabStrLang.Visible = ((bool)(resources.GetObject("tabStrLang.Visible")));
            // 
            // tabTCP
            // 
            this.tabTCP.AccessibleDescription = resources.GetString("tabTCP.AccessibleDescription");
            this.tabTCP.AccessibleName = resources.GetString("tabTCP.AccessibleName");
            this.tabTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabTCP.Anchor")));
            this.tabTCP.AutoScroll = ((bool)(resources.GetObject("tabTCP.AutoScroll")));
            this.tabTCP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabTCP.AutoScrollMargin")));
            this.tabTCP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabTCP.AutoScrollMinSize")));
            this.tabTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabTCP.BackgroundImage")));
            this.tabTCP.Controls.Add(this.dataGridTCP);
            this.tabTCP.Controls.Add(this.ckDefineDeviceTCP);
            this.tabTCP.Controls.Add(this.numConnectTCP);
            this.tabTCP.Controls.Add(this.lbConnectTCP);
            this.tabTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabTCP.Dock")));
            this.tabTCP.Enabled = ((bool)(resources.GetObject("tabTCP.Enabled")));
            this.tabTCP.Font = ((System.Drawing.Font)(resources.GetObject("tabTCP.Font")));
            this.tabTCP.ImageIndex = ((int)(resources.GetObject("tabTCP.ImageIndex")));
            this.tabTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabTCP.ImeMode")));
            this.tabTCP.Location = ((System.Drawing.Point)(resources.GetObject("tabTCP.Location")));
            this.tabTCP.Name = "tabTCP";
            this.tabTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabTCP.RightToLeft")));
            this.tabTCP.Size = ((System.Drawing.Size)(resources.GetObject("tabTCP.Size")));
            this.tabTCP.TabIndex = ((int)(resources.GetObject("tabTCP.TabIndex")));
            this.tabTCP.Text = resources.GetString("tabTCP.Text");
            this.tabTCP.ToolTipText = resources.GetString("tabTCP.ToolTipText");
            this.tabTCP.Visible = ((bool)(resources.GetObject("tabTCP.Visible")));
            // 
            // dataGridTCP
            // 
            this.dataGridTCP.AccessibleDescription = resources.GetString("dataGridTCP.AccessibleDescription");
            this.dataGridTCP.AccessibleName = resources.GetString("dataGridTCP.AccessibleName");
            this.dataGridTCP.AllowSorting = false;
            this.dataGridTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataGridTCP.Anchor")));
            this.dataGridTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataGridTCP.BackgroundImage")));
            this.dataGridTCP.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dataGridTCP.CaptionFont")));
            this.dataGridTCP.CaptionText = resources.GetString("dataGridTCP.CaptionText");
            this.dataGridTCP.CaptionVisible = false;
            this.dataGridTCP.DataMember = "";
            this.dataGridTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataGridTCP.Dock")));
            this.dataGridTCP.Enabled = ((bool)(resources.GetObject("dataGridTCP.Enabled")));
            this.dataGridTCP.Font = ((System.Drawing.Font)(resources.GetObject("dataGridTCP.Font")));
            this.dataGridTCP.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataGridTCP.ImeMode")));
            this.dataGridTCP.Location = ((System.Drawing.Point)(resources.GetObject("dataGridTCP.Location")));
            this.dataGridTCP.Name = "dataGridTCP";
            this.dataGridTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataGridTCP.RightToLeft")));
            this.dataGridTCP.Size = ((System.Drawing.Size)(resources.GetObject("dataGridTCP.Size")));
            this.dataGridTCP.TabIndex = ((int)(resources.GetObject("dataGridTCP.TabIndex")));
            this.dataGridTCP.Visible = ((bool)(resources.GetObject("dataGridTCP.Visible")));
            // 
            // ckDefineDeviceTCP
            // 
            this.ckDefineDeviceTCP.AccessibleDescription = resources.GetString("ckDefineDeviceTCP.AccessibleDescription");
            this.ckDefineDeviceTCP.AccessibleName = resources.GetString("ckDefineDeviceTCP.AccessibleName");
            this.ckDefineDeviceTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDefineDeviceTCP.Anchor")));
            this.ckDefineDeviceTCP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckDefineDeviceTCP.Appearance")));
            this.ckDefineDeviceTCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceTCP.BackgroundImage")));
            this.ckDefineDeviceTCP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.CheckAlign")));
            this.ckDefineDeviceTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckDefineDeviceTCP.Dock")));
            this.ckDefineDeviceTCP.Enabled = ((bool)(resources.GetObject("ckDefineDeviceTCP.Enabled")));
            this.ckDefineDeviceTCP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckDefineDeviceTCP.FlatStyle")));
            this.ckDefineDeviceTCP.Font = ((System.Drawing.Font)(resources.GetObject("ckDefineDeviceTCP.Font")));
            this.ckDefineDeviceTCP.Image = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceTCP.Image")));
            this.ckDefineDeviceTCP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.ImageAlign")));
            this.ckDefineDeviceTCP.ImageIndex = ((int)(resources.GetObject("ckDefineDeviceTCP.ImageIndex")));
            this.ckDefineDeviceTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckDefineDeviceTCP.ImeMode")));
            this.ckDefineDeviceTCP.Location = ((System.Drawing.Point)(resources.GetObject("ckDefineDeviceTCP.Location")));
            this.ckDefineDeviceTCP.Name = "ckDefineDeviceTCP";
            this.ckDefineDeviceTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckDefineDeviceTCP.RightToLeft")));
            this.ckDefineDeviceTCP.Size = ((System.Drawing.Size)(resources.GetObject("ckDefineDeviceTCP.Size")));
            this.ckDefineDeviceTCP.TabIndex = ((int)(resources.GetObject("ckDefineDeviceTCP.TabIndex")));
            this.ckDefineDeviceTCP.Text = resources.GetString("ckDefineDeviceTCP.Text");
            this.ckDefineDeviceTCP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceTCP.TextAlign")));
            this.ckDefineDeviceTCP.Visible = ((bool)(resources.GetObject("ckDefineDeviceTCP.Visible")));
            this.ckDefineDeviceTCP.CheckedChanged += new System.EventHandler(this.ckDefineDeviceTCP_CheckedChanged);
            // 
            // numConnectTCP
            // 
            this.numConnectTCP.AccessibleDescription = resources.GetString("numConnectTCP.AccessibleDescription");
            this.numConnectTCP.AccessibleName = resources.GetString("numConnectTCP.AccessibleName");
            this.numConnectTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConnectTCP.Anchor")));
            this.numConnectTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConnectTCP.Dock")));
            this.numConnectTCP.Enabled = ((bool)(resources.GetObject("numConnectTCP.Enabled")));
            this.numConnectTCP.Font = ((System.Drawing.Font)(resources.GetObject("numConnectTCP.Font")));
            this.numConnectTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConnectTCP.ImeMode")));
            this.numConnectTCP.Location = ((System.Drawing.Point)(resources.GetObject("numConnectTCP.Location")));
            this.numConnectTCP.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numConnectTCP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConnectTCP.Name = "numConnectTCP";
            this.numConnectTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConnectTCP.RightToLeft")));
            this.numConnectTCP.Size = ((System.Drawing.Size)(resources.GetObject("numConnectTCP.Size")));
            this.numConnectTCP.TabIndex = ((int)(resources.GetObject("numConnectTCP.TabIndex")));
            this.numConnectTCP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConnectTCP.TextAlign")));
            this.numConnectTCP.ThousandsSeparator = ((bool)(resources.GetObject("numConnectTCP.ThousandsSeparator")));
            this.numConnectTCP.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConnectTCP.UpDownAlign")));
            this.numConnectTCP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConnectTCP.Visible = ((bool)(resources.GetObject("numConnectTCP.Visible")));
            this.numConnectTCP.ValueChanged += new System.EventHandler(this.numConnectTCP_ValueChanged);
            this.numConnectTCP.Leave += new System.EventHandler(this.numConnectTCP_Leave);
            // 
            // lbConnectTCP
            // 
            this.lbConnectTCP.AccessibleDescription = resources.GetString("lbConnectTCP.AccessibleDescription");
            this.lbConnectTCP.AccessibleName = resources.GetString("lbConnectTCP.AccessibleName");
            this.lbConnectTCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectTCP.Anchor")));
            this.lbConnectTCP.AutoSize = ((bool)(resources.GetObject("lbConnectTCP.AutoSize")));
            this.lbConnectTCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectTCP.Dock")));
            this.lbConnectTCP.Enabled = ((bool)(resources.GetObject("lbConnectTCP.Enabled")));
            this.lbConnectTCP.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectTCP.Font")));
            this.lbConnectTCP.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectTCP.Image")));
            this.lbConnectTCP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectTCP.ImageAlign")));
            this.lbConnectTCP.ImageIndex = ((int)(resources.GetObject("lbConnectTCP.ImageIndex")));
            this.lbConnectTCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectTCP.ImeMode")));
            this.lbConnectTCP.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectTCP.Location")));
            this.lbConnectTCP.Name = "lbConnectTCP";
            this.lbConnectTCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectTCP.RightToLeft")));
            this.lbConnectTCP.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectTCP.Size")));
            this.lbConnectTCP.TabIndex = ((int)(resources.GetObject("lbConnectTCP.TabIndex")));
            this.lbConnectTCP.Text = resources.GetString("lbConnectTCP.Text");
            this.lbConnectTCP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectTCP.TextAlign")));
            this.lbConnectTCP.Visible = ((bool)(resources.GetObject("lbConnectTCP.Visible")));
            // 
            // tabUDP
            // 
            this.tabUDP.AccessibleDescription = resources.GetString("tabUDP.AccessibleDescription");
            this.tabUDP.AccessibleName = resources.GetString("tabUDP.AccessibleName");
            this.tabUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabUDP.Anchor")));
            this.tabUDP.AutoScroll = ((bool)(resources.GetObject("tabUDP.AutoScroll")));
            this.tabUDP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabUDP.AutoScrollMargin")));
            this.tabUDP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabUDP.AutoScrollMinSize")));
            this.tabUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabUDP.BackgroundImage")));
            this.tabUDP.Controls.Add(this.dataGridUDP);
            this.tabUDP.Controls.Add(this.ckDefineDeviceUDP);
            this.tabUDP.Controls.Add(this.numConnectUDP);
            this.tabUDP.Controls.Add(this.lbConnectUDP);
            this.tabUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabUDP.Dock")));
            this.tabUDP.Enabled = ((bool)(resources.GetObject("tabUDP.Enabled")));
            this.tabUDP.Font = ((System.Drawing.Font)(resources.GetObject("tabUDP.Font")));
            this.tabUDP.ImageIndex = ((int)(resources.GetObject("tabUDP.ImageIndex")));
            this.tabUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabUDP.ImeMode")));
            this.tabUDP.Location = ((System.Drawing.Point)(resources.GetObject("tabUDP.Location")));
            this.tabUDP.Name = "tabUDP";
            this.tabUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabUDP.RightToLeft")));
            this.tabUDP.Size = ((System.Drawing.Size)(resources.GetObject("tabUDP.Size")));
            this.tabUDP.TabIndex = ((int)(resources.GetObject("tabUDP.TabIndex")));
            this.tabUDP.Text = resources.GetString("tabUDP.Text");
            this.tabUDP.ToolTipText = resources.GetString("tabUDP.ToolTipText");
            this.tabUDP.Visible = ((bool)(resources.GetObject("tabUDP.Visible")));
            // 
            // dataGridUDP
            // 
            this.dataGridUDP.AccessibleDescription = resources.GetString("dataGridUDP.AccessibleDescription");
            this.dataGridUDP.AccessibleName = resources.GetString("dataGridUDP.AccessibleName");
            this.dataGridUDP.AllowSorting = false;
            this.dataGridUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataGridUDP.Anchor")));
            this.dataGridUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataGridUDP.BackgroundImage")));
            this.dataGridUDP.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dataGridUDP.CaptionFont")));
            this.dataGridUDP.CaptionText = resources.GetString("dataGridUDP.CaptionText");
            this.dataGridUDP.CaptionVisible = false;
            this.dataGridUDP.DataMember = "";
            this.dataGridUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataGridUDP.Dock")));
            this.dataGridUDP.Enabled = ((bool)(resources.GetObject("dataGridUDP.Enabled")));
            this.dataGridUDP.Font = ((System.Drawing.Font)(resources.GetObject("dataGridUDP.Font")));
            this.dataGridUDP.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataGridUDP.ImeMode")));
            this.dataGridUDP.Location = ((System.Drawing.Point)(resources.GetObject("dataGridUDP.Location")));
            this.dataGridUDP.Name = "dataGridUDP";
            this.dataGridUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataGridUDP.RightToLeft")));
            this.dataGridUDP.Size = ((System.Drawing.Size)(resources.GetObject("dataGridUDP.Size")));
            this.dataGridUDP.TabIndex = ((int)(resources.GetObject("dataGridUDP.TabIndex")));
            this.dataGridUDP.Visible = ((bool)(resources.GetObject("dataGridUDP.Visible")));
            // 
            // ckDefineDeviceUDP
            // 
            this.ckDefineDeviceUDP.AccessibleDescription = resources.GetString("ckDefineDeviceUDP.AccessibleDescription");
            this.ckDefineDeviceUDP.AccessibleName = resources.GetString("ckDefineDeviceUDP.AccessibleName");
            this.ckDefineDeviceUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckDefineDeviceUDP.Anchor")));
            this.ckDefineDeviceUDP.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckDefineDeviceUDP.Appearance")));
            this.ckDefineDeviceUDP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceUDP.BackgroundImage")));
            this.ckDefineDeviceUDP.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.CheckAlign")));
            this.ckDefineDeviceUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckDefineDeviceUDP.Dock")));
            this.ckDefineDeviceUDP.Enabled = ((bool)(resources.GetObject("ckDefineDeviceUDP.Enabled")));
            this.ckDefineDeviceUDP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckDefineDeviceUDP.FlatStyle")));
            this.ckDefineDeviceUDP.Font = ((System.Drawing.Font)(resources.GetObject("ckDefineDeviceUDP.Font")));
            this.ckDefineDeviceUDP.Image = ((System.Drawing.Image)(resources.GetObject("ckDefineDeviceUDP.Image")));
            this.ckDefineDeviceUDP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.ImageAlign")));
            this.ckDefineDeviceUDP.ImageIndex = ((int)(resources.GetObject("ckDefineDeviceUDP.ImageIndex")));
            this.ckDefineDeviceUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckDefineDeviceUDP.ImeMode")));
            this.ckDefineDeviceUDP.Location = ((System.Drawing.Point)(resources.GetObject("ckDefineDeviceUDP.Location")));
            this.ckDefineDeviceUDP.Name = "ckDefineDeviceUDP";
            this.ckDefineDeviceUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckDefineDeviceUDP.RightToLeft")));
            this.ckDefineDeviceUDP.Size = ((System.Drawing.Size)(resources.GetObject("ckDefineDeviceUDP.Size")));
            this.ckDefineDeviceUDP.TabIndex = ((int)(resources.GetObject("ckDefineDeviceUDP.TabIndex")));
            this.ckDefineDeviceUDP.Text = resources.GetString("ckDefineDeviceUDP.Text");
            this.ckDefineDeviceUDP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckDefineDeviceUDP.TextAlign")));
            this.ckDefineDeviceUDP.Visible = ((bool)(resources.GetObject("ckDefineDeviceUDP.Visible")));
            this.ckDefineDeviceUDP.CheckedChanged += new System.EventHandler(this.ckDefineDeviceUDP_CheckedChanged);
            // 
            // numConnectUDP
            // 
            this.numConnectUDP.AccessibleDescription = resources.GetString("numConnectUDP.AccessibleDescription");
            this.numConnectUDP.AccessibleName = resources.GetString("numConnectUDP.AccessibleName");
            this.numConnectUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numConnectUDP.Anchor")));
            this.numConnectUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numConnectUDP.Dock")));
            this.numConnectUDP.Enabled = ((bool)(resources.GetObject("numConnectUDP.Enabled")));
            this.numConnectUDP.Font = ((System.Drawing.Font)(resources.GetObject("numConnectUDP.Font")));
            this.numConnectUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numConnectUDP.ImeMode")));
            this.numConnectUDP.Location = ((System.Drawing.Point)(resources.GetObject("numConnectUDP.Location")));
            this.numConnectUDP.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numConnectUDP.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConnectUDP.Name = "numConnectUDP";
            this.numConnectUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numConnectUDP.RightToLeft")));
            this.numConnectUDP.Size = ((System.Drawing.Size)(resources.GetObject("numConnectUDP.Size")));
            this.numConnectUDP.TabIndex = ((int)(resources.GetObject("numConnectUDP.TabIndex")));
            this.numConnectUDP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numConnectUDP.TextAlign")));
            this.numConnectUDP.ThousandsSeparator = ((bool)(resources.GetObject("numConnectUDP.ThousandsSeparator")));
            this.numConnectUDP.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numConnectUDP.UpDownAlign")));
            this.numConnectUDP.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numConnectUDP.Visible = ((bool)(resources.GetObject("numConnectUDP.Visible")));
            this.numConnectUDP.ValueChanged += new System.EventHandler(this.numConnectUDP_ValueChanged);
            this.numConnectUDP.Leave += new System.EventHandler(this.numConnectUDP_Leave);
            // 
            // lbConnectUDP
            // 
            this.lbConnectUDP.AccessibleDescription = resources.GetString("lbConnectUDP.AccessibleDescription");
            this.lbConnectUDP.AccessibleName = resources.GetString("lbConnectUDP.AccessibleName");
            this.lbConnectUDP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectUDP.Anchor")));
            this.lbConnectUDP.AutoSize = ((bool)(resources.GetObject("lbConnectUDP.AutoSize")));
            this.lbConnectUDP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectUDP.Dock")));
            this.lbConnectUDP.Enabled = ((bool)(resources.GetObject("lbConnectUDP.Enabled")));
            this.lbConnectUDP.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectUDP.Font")));
            this.lbConnectUDP.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectUDP.Image")));
            this.lbConnectUDP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectUDP.ImageAlign")));
            this.lbConnectUDP.ImageIndex = ((int)(resources.GetObject("lbConnectUDP.ImageIndex")));
            this.lbConnectUDP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectUDP.ImeMode")));
            this.lbConnectUDP.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectUDP.Location")));
            this.lbConnectUDP.Name = "lbConnectUDP";
            this.lbConnectUDP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectUDP.RightToLeft")));
            this.lbConnectUDP.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectUDP.Size")));
            this.lbConnectUDP.TabIndex = ((int)(resources.GetObject("lbConnectUDP.TabIndex")));
            this.lbConnectUDP.Text = resources.GetString("lbConnectUDP.Text");
            this.lbConnectUDP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectUDP.TextAlign")));
            this.lbConnectUDP.Visible = ((bool)(resources.GetObject("lbConnectUDP.Visible")));
            // 
            // FrmOption_E
            // 
            this.AcceptButton = this.btEnter;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.tabCtrlOption);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEnter);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FrmOption_E";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.FrmOption_E_Load);
            this.tabCtrlOption.ResumeLayout(false);
            this.tabStrLang.ResumeLayout(false);
            this.tabTCP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectTCP)).EndInit();
            this.tabUDP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridUDP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectUDP)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion //Windows フォーム デザイナで生成されたコード

        //==============================================================================
        /// <summary>
        /// 表示言語 プロパティ
        /// </summary>
        public short LanguageSetting
        {
            get
            {
                return m_iStrLanguage;
            }

            set
            {
                // Values at or above en_StrLang.Max are ignored and the previous setting stays.
                // Only the upper bound is checked.
                if (value < (short)en_StrLang.Max)
                {
                    m_iStrLanguage = value;
                }
            }
        }

        /// <summary>
        /// Plain get and set with no check. The form uses it only when an entry is rejected.
        /// </summary>
        public PortLANControl ParentControl
        {
            get
            {
                return m_ParentControl;
            }
            set
            {
                m_ParentControl = value;
            }
        }
        /// <summary>
        /// Base value from which GetDisplayPort searches for a free display port.
        /// </summary>
        public ushort DisplayPort
        {
            // GetDisplayPort reads this only when a row's stored display port is below 1024 or
            // already taken by another entry. A valid, unique stored port takes precedence over
            // it.
            get { return usDispPort; }
            set { usDispPort = value; }
        }
        /// <summary>
        /// The getter returns m_stTcpInfo as held. After OK it contains the count, flag and rows
        /// written by GetData.
        /// </summary>
        public TELRINIA_TcpInfo TcpInfo
        {
            get { return m_stTcpInfo; }
            // The incoming entries are copied into the form's own array, which must have at least
            // 16 entries.
            set { copyTcpSetting(ref m_stTcpInfo, value); }
        }
        /// <summary>
        /// Works like TcpInfo, with copyUdpSetting copying 32 entries into the form's own array.
        /// </summary>
        public TELRINIA_UdpInfo UdpInfo
        {
            get { return m_stUdpInfo; }
            set { copyUdpSetting(ref m_stUdpInfo, value); }
        }
        /// <summary>
        /// Read only by btEnter_Click. Within this class only the constructor sets it, to false.
        /// </summary>
        public bool ComboBoxVisible
        {
            get { return bComboBoxVisible; }
            set { bComboBoxVisible = value; }
        }
        #region フォームイベント

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void btEnter_Click(object sender, System.EventArgs e)
        {
            // コンボボックス（通信設定 -> 表示）が表示されている場合は抜ける
            if (ComboBoxVisible)
            {
                // While ComboBoxVisible is set, OK does nothing, including Enter through
                // AcceptButton.
                return;
            }

            // Both counts are checked with messages. If either is out of range, the dialog stays
            // open.
            if (CheckSpinValue(numConnectTCP, true) == false || CheckSpinValue(numConnectUDP, true) == false)
            {
                // By this point CheckSpinValue has already shown the message and restored the
                // previous count for the invalid box.
                return;
            }

            // The combo index is stored as the language value, so the resource items must be
            // listed in en_StrLang order.
            m_iStrLanguage = (short)cbStrLang.SelectedIndex;    // 言語設定取得

            // GetData empties both grids into m_stTcpInfo and m_stUdpInfo, so nothing may be read
            // from the grids after this.
            GetData();
            // Setting DialogResult ends a ShowDialog loop by itself. Close then also closes the
            // form if it was shown without ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();

        }
        /// <summary>
        /// Canel押下
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Escape also reaches this handler through CancelButton. Nothing is written back here,
            // but m_stTcpInfo and m_stUdpInfo keep any rows the grid handlers saved while the
            // dialog was open, such as rows removed by lowering a count.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();

        }
        /// <summary>
        /// LAN通信設定フォーム読み込み完了
        /// </summary>
        private void FrmOption_E_Load(object sender, System.EventArgs e)
        {
            // Runs before the grids exist; the language tab needs nothing more.
            cbStrLang.SelectedIndex = m_iStrLanguage;
            // Column names come from resources and must be loaded before the tables are built. The
            // tables must exist before SetData fills them.
            InitDataGridTitleHeader();

            // Both tables are built and bound before SetData, because the handlers SetData
            // triggers read and write rows through the bound grids.
            InitDisabledDataGridTCP();
            InitDisabledDataGridUDP();
            // Applies the stored counts and checkbox states. The checkbox handlers then fill the
            // enabled grids from stConInfo.
            SetData();
            Refresh();
            // 前面に表示
            TopMost = true;
            // Turning TopMost on and straight off again brings the dialog to the front without
            // keeping it above other windows.
            TopMost = false;
        }
        /// <summary>
        /// 入力された値の取得
        /// </summary>
        private void GetData()
        {
            // TCP first, then UDP. Each records its count and limit flag before writing its rows
            // back.
            GetTcpData();
            GetUdpData();
        }
        /// <summary>
        /// 入力されたTCP情報の取得
        /// </summary>
        private void GetTcpData()
        {
            // Value is settled by now, because btEnter_Click ran CheckSpinValue, which commits
            // valid typed text to Value.
            m_stTcpInfo.usConCount = (ushort)numConnectTCP.Value;
            m_stTcpInfo.bLimitConnection = ckDefineDeviceTCP.Checked;
            // Only the rows present are saved. Entries beyond the count keep their earlier values,
            // and so do all entries when the box is clear.
            TcpDataGrid(false);
        }
        /// <summary>
        /// 入力されたUDP情報の取得
        /// </summary>
        private void GetUdpData()
        {
            m_stUdpInfo.bLimitConnection = ckDefineDeviceUDP.Checked;
            m_stUdpInfo.usConCount = (ushort)numConnectUDP.Value;
            // Same as TCP. With the box clear the UDP grid is already empty, so no entry changes.
            UdpDataGrid(false);
        }
        /// <summary>
        /// 「通信設定」フォームの初期設定
        /// </summary>
        private void SetData()
        {
            // Each half records its own previous spin value once its control has accepted the
            // stored count.
            SetTcpData();
            SetUdpData();
        }
        /// <summary>
        /// TCPの通信設定パラメータを反映
        /// </summary>
        private void SetTcpData()
        {
            try
            {
                // A stored count outside 1–16, such as the constructor's 0, makes this assignment
                // throw. The catch then skips the rest of this block.
                numConnectTCP.Value = (decimal)m_stTcpInfo.usConCount;
                // With a stored true, this change raises CheckedChanged and builds rows for the
                // count just set. The direct call below then clears the rows and rebuilds them
                // from the same stored entries.
                ckDefineDeviceTCP.Checked = m_stTcpInfo.bLimitConnection;
                // Called directly because assigning Checked an unchanged value raises no
                // CheckedChanged, yet the rows must still be rebuilt.
                ckDefineDeviceTCP_CheckedChanged(null, null);
                // Recorded only when the stored count was accepted. If the assignment threw, the
                // seed of 1 stays as the value to revert to.
                tblPrevValue[numConnectTCP.Name] = numConnectTCP.Value;
            }
            catch
            {
            }
        }
        /// <summary>
        /// UDPの通信設定パラメータを反映
        /// </summary>
        private void SetUdpData()
        {
            try
            {
                // Here Checked is set before the count. Enabling the box builds rows with the old
                // count, and the count change then resizes them.
                ckDefineDeviceUDP.Checked = m_stUdpInfo.bLimitConnection;
                numConnectUDP.Value = (decimal)m_stUdpInfo.usConCount;
                // Rebuilds even when Checked did not change. With a stored false this leaves the
                // grid, the count box and its label disabled, and the grid empty.
                ckDefineDeviceUDP_CheckedChanged(null, null);
                tblPrevValue[numConnectUDP.Name] = numConnectUDP.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// タブ選択切り替え時のイベント
        /// </summary>
        private void tabCtrlOption_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (iTabIndex)
            {
                // TCP接続台数の入力値が有効かどうか
				case 1:
                    // iTabIndex still holds the tab being left, so that tab's count is validated
                    // before the switch.
                    if (CheckSpinValue(numConnectTCP, false) == false)
                    {
                        // Putting the old tab back raises this handler again while iTabIndex still
                        // names that tab.
                        tabCtrlOption.SelectedIndex = iTabIndex;
                        // When the old tab is put back, the re-entered call fails the same check
                        // and sets an index that is already selected. That raises no further
                        // change, and the re-entered call returns too.
                        return;
                    }
                    break;

				// UDP接続台数の入力値が有効かどうか
                case 2:
                    // Same check for the UDP count when leaving tab 2. No message is shown, so the
                    // rejected text stays in the box to be corrected.
                    if (CheckSpinValue(numConnectUDP, false) == false)
                    {
                        tabCtrlOption.SelectedIndex = iTabIndex;
                        return;
                    }
                    break;
            }

            // 現在のタブ位置を取得
            iTabIndex = tabCtrlOption.SelectedIndex;

            // 選択されたタブによって処理を選択
            switch (iTabIndex)
            {
                // Only the first visit rebuilds. Later visits keep the rows as they are, including
                // edits not yet saved.
                case 1:     // TCPタブ
                    if (bTcpFirstTimeTabChanged)
                    {
                        try
                        {
                            // The flag is cleared before the work and restored on failure, so a
                            // later visit retries the rebuild.
                            bTcpFirstTimeTabChanged = false;        // 起動1回だけ通過
                            // The rows made during Load are cleared and rebuilt now that the tab
                            // is shown. With the box clear, this only runs the zero-row save on an
                            // empty grid.
                            TcpDataGrid(ckDefineDeviceTCP.Checked);
                            // Only rows (connections limited) get a current cell: given one on an
                            // empty table, Mono's grid scrolls past its first row, and the rows
                            // added later showed one short, with the edit box on the header.
                            if (ckDefineDeviceTCP.Checked)
                            {
                                dataGridTCP.CurrentCell = new DataGridCell(0, 0);
                            }
                        }
                        catch
                        {
                            bTcpFirstTimeTabChanged = true;
                        }
                    }
                    break;
                case 2:     // UDPタブ
                    if (bUdpFirstTimeTabChanged)
                    {
                        try
                        {
                            bUdpFirstTimeTabChanged = false;        // 起動1回だけ通過
                            // Same one-time rebuild for the UDP tab, with its own flag.
                            UdpDataGrid(ckDefineDeviceUDP.Checked);
                            // As for TCP: only rows get a current cell.
                            if (ckDefineDeviceUDP.Checked)
                            {
                                dataGridUDP.CurrentCell = new DataGridCell(0, 0);
                            }
                        }
                        catch
                        {
                            bUdpFirstTimeTabChanged = true;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region DataGrid共通処理
        /// <summary>
        /// ヘッダーのタイトルを初期化します。
        /// </summary>
        private void InitDataGridTitleHeader()
        {
            // Strings are read from the resource set named after this namespace plus ".String" in
            // this assembly.
            string name = String.Format("{0}.String", GetType().Namespace);
            // A new ResourceManager is created on each call, and the duplicate-port warning builds
            // another one from the same name when it is needed.
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(name, System.Reflection.Assembly.GetExecutingAssembly());
            this.colDispPort = rm.GetString("ColDispPort");  
            this.colIPAddress = rm.GetString("ColIpAddress");
            this.colPortNo = rm.GetString("ColPort");
            // keyUnused marks "not set" in both grids and is compared by plain string equality, so
            // cell text must match it exactly.
            this.keyUnused = rm.GetString("KeyUndefine");
        }
        #endregion

        #region TCP接続用
        /// <summary>
        /// TCP用データグリッドのテーブルと列スタイルを初期化します。
        /// </summary>
        private void InitDisabledDataGridTCP()
        {
            // データテーブルの列を作成
            DataColumn[] columns = new DataColumn[]
            {
                new DataColumn(colDispPort, typeof(string)),
                new DataColumn(colIPAddress, typeof(string)),
                new DataColumn(colPortNo, typeof(string)),
            };
            // Defaults only fill NewRow. TcpConnectValueChanged overwrites every cell right after
            // adding the row.
            columns[(int)enColumnKindTcp.enColumnDispPort].DefaultValue = "1024";
            // makeIpAddress pads each part with spaces, so this default is four space-padded zeros
            // rather than a compact dotted text.
            columns[(int)enColumnKindTcp.enColumnIpAddress].DefaultValue = makeIpAddress(0, 0, 0, 0);
            columns[(int)enColumnKindTcp.enColumnPortNo].DefaultValue = "1024";

            DataTable table = new DataTable();
            // Column order fixes the grid indexer positions: 0 is the display port, 1 the address
            // and 2 the remote port.
            table.Columns.AddRange(columns);

            // 列スタイルを作成
            DataGridColumnStyle[] styles = new DataGridColumnStyle[]
            {
                new DataGridTextBoxColumn(),
                new DataGridComboBoxColumn(false, this, true),
                new DataGridComboBoxColumn(true, this, true),
            };
            ((DataGridTextBoxColumn)styles[(int)enColumnKindTcp.enColumnDispPort]).TextBox.KeyPress += new KeyPressEventHandler(EditBoxKeyPress);
            // Each style maps to its column by name and shows that same name as its header.
            for (enColumnKindTcp col = enColumnKindTcp.enColumnDispPort; col < enColumnKindTcp.enColumnCount; col++)
            {
                styles[(int)col].MappingName = styles[(int)col].HeaderText = columns[(int)col].ColumnName;
            }

            Graphics graphics = CreateGraphics();
            Font font = new Font(this.Font.Name, this.Font.Size);
            for (enColumnKindTcp col = enColumnKindTcp.enColumnDispPort; col < enColumnKindTcp.enColumnCount; col++)
            {
                graphics.MeasureString(styles[(int)col].HeaderText, font);
            }
            // Fixed pixel widths for the three columns.
            styles[(int)enColumnKindTcp.enColumnDispPort].Width = 60;
            styles[(int)enColumnKindTcp.enColumnIpAddress].Width = 120;
            styles[(int)enColumnKindTcp.enColumnPortNo].Width = 100;

            // A single table style carries all three column styles. Sorting is off so the row
            // order stays equal to the stConInfo order.
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            tableStyle.GridColumnStyles.Clear();
            tableStyle.AllowSorting = false;
            tableStyle.GridColumnStyles.AddRange(styles);
            dataGridTCP.TableStyles.Add(tableStyle);
            dataGridTCP.DataSource = table;

            // 行の追加・削除を禁止
            CurrencyManager manager = (CurrencyManager)dataGridTCP.BindingContext[dataGridTCP.DataSource, dataGridTCP.DataMember];
            // The bound list is a DataView, so the add and delete restrictions are set on it
            // rather than on the table.
            DataView view = (DataView)manager.List;
            // Rows change only through the connection count, which keeps the row index and the
            // stConInfo index aligned.
            view.AllowNew = false;
            view.AllowDelete = false;
            dataGridTCP.ContextMenu = null;

            // Hooked after binding, so every later write is validated, including those made while
            // building rows.
            table.ColumnChanging += new DataColumnChangeEventHandler(dataGridTCP_ColumnChanging);
            // The box is still clear at this point, so this disables the grid and leaves it empty
            // until SetData runs.
            ckDefineDeviceTCP_CheckedChanged(null, null);
        }

        #region イベント
        /// <summary>
        /// Under Mono a Tab moves the grid on at its key-down, and its character then reaches the
        /// cell's edit box, hidden by then, which took it for typing: the next cell of that column
        /// entered, on another row, got the box's text written in (an own port typed last was
        /// then reported as used by another connection). A character reaching a hidden box
        /// leaves it unedited.
        /// </summary>
        private void EditBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Attached only to the text-box columns, which are the TCP display-port column and the
            // UDP address column. The combo-box columns do not use it.
            if (((Control)sender).Visible == false)
            {
                ((DataGridTextBox)sender).IsInEditOrNavigateMode = true;
            }
        }

        /// <summary>
        /// 入力された値により、テーブルを変更します。
        /// </summary>
        private void dataGridTCP_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // strOld is the cell's current text, and it is restored whenever the proposed value is
            // rejected.
            string strOld = e.Row[e.Column].ToString();
            string strNew = e.ProposedValue.ToString();
            // Starts as the column's default and receives the normalised text from
            // CheckTcpValueRange when the proposed value is valid.
            string CorrectValue = null;
            enColumnKindTcp col = enColumnKindTcp.enColumnIpAddress;

            // Columns are told apart by their resource-loaded names, so ColDispPort, ColIpAddress
            // and ColPort must all differ.
            if (e.Column.ColumnName.Equals(colDispPort))
            {
                col = enColumnKindTcp.enColumnDispPort;
                // Default for a display port, and also the lowest value accepted.
                CorrectValue = "1024";
            }
            else if (e.Column.ColumnName.Equals(colIPAddress))
            {
                col = enColumnKindTcp.enColumnIpAddress;
                CorrectValue = makeIpAddress(0,0,0,0);
            }
            else if (e.Column.ColumnName.Equals(colPortNo))
            {
                col = enColumnKindTcp.enColumnPortNo;
                CorrectValue = "1024";
            }
            else
            {
                // For a column not recognised by name, ProposedValue is left as proposed.
                return;
            }

            // 妥当性を吟味
            if (CheckTcpValueRange(col, strNew, ref CorrectValue) == false)
            {
                uint uiMin = 0;
                uint uiMax = 0;
                string rangeMsg = null;
                switch (col)
                {
                    case enColumnKindTcp.enColumnDispPort:
                        // These bounds only build the message text; CheckPortNo applies the
                        // limits.
                        uiMin = 1024;
                        uiMax = ushort.MaxValue;
                        rangeMsg = String.Format("{0} - {1}", uiMin, uiMax);
                        break;

                    // The address range text uses the same space-padded format that the cells
                    // hold.
                    case enColumnKindTcp.enColumnIpAddress:                 
                        rangeMsg =  String.Format("{0} - {1}", makeIpAddress(0, 0, 0, 0), makeIpAddress(255,255,255,255));
                        break;

                    case enColumnKindTcp.enColumnPortNo:
                        uiMin = 0;
                        uiMax = ushort.MaxValue;
                        rangeMsg = String.Format("{0} - {1}", uiMin, uiMax);
                        break;
                }
                // ParentControl must be assigned before any grid edit, since range errors are
                // reported through it.
                ParentControl.ShowRangeError(rangeMsg);
                // 不正な場合は修正前に戻す
                CorrectValue = strOld;
            }
            else
            {
                switch (col)
                {
                    case enColumnKindTcp.enColumnDispPort:
                        // 表示ポート番号が"未定"であっても、変更通知を送ってくる。
                        DataTable tableDataGrid = (DataTable)dataGridTCP.DataSource;
                        // 表示ポート番号の重複チェック
                        bool bFind = false;
                        // Runs only for accepted values. Both sides are compared as numbers, so a
                        // typed " 080" and a stored "80" count as the same port.
                        for (int rowCount = 0; rowCount < tableDataGrid.Rows.Count; rowCount++)
                        {
                            if (rowCount != dataGridTCP.CurrentCell.RowNumber)
                            {
                                // The value is compared against every other row's display port.
                                // Example: with rows holding 5000 and 5001, typing 5000 into the
                                // second row gives a warning and keeps 5001. The edited row is
                                // taken from CurrentCell, not from e.Row.
                                if (uint.Parse(dataGridTCP[rowCount, (int)col].ToString()) == uint.Parse(CorrectValue))
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        if (bFind)
                        {      // 重複箇所あり
                            // 表示ポート番号が重複していた場合、メッセージを表示します。
                            string name = String.Format("{0}.String", GetType().Namespace);
                            // The warning text comes from the same resource set as the column
                            // names, under the key DispPortError, with the display-port column
                            // name as its title.
                            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(name, System.Reflection.Assembly.GetExecutingAssembly());
                            MessageBox.Show(this, rm.GetString("DispPortError"),
                                colDispPort, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The row keeps its previous display port, and the table stores that
                            // text again.
                            CorrectValue = strOld;
                        }
                        break;
                    // Choosing keyUnused as the address also sets the port column to keyUnused.
                    // That nested write re-enters this handler for the port column, where
                    // keyUnused passes the check. IsReadOnlyCulomn then reports the row as
                    // read-only.
                    case enColumnKindTcp.enColumnIpAddress:
                        // 「IPアドレス制限」にチェックが入っていない時に、リストで"未定"を選んだ場合
                        if (CorrectValue == (string)keyUnused)
                        {
                            // ポート番号を”未定”にする
                            e.Row[colPortNo] = keyUnused;
                        }
                        break;
                }
            }
            // This is what the table stores: the normalised text when valid, the previous text
            // when rejected.
            e.ProposedValue = CorrectValue;
        }

        /// <summary>
        /// 入力値の種類に応じた判定方法で、入力値の妥当性を吟味します。
        /// </summary>
        /// <param name="enKind">データグリッド列</param>
        /// <param name="strCurrentValue">入力文字列</param>
        /// <param name="strNewFmt">変換後の文字列（有効な場合のみ）</param>
        /// <returns>妥当な場合true</returns>
        private bool CheckTcpValueRange(FrmOption_E.enColumnKindTcp enKind, string strCurrentValue, ref string strNewFmt)
        {
            // The TCP address check accepts keyUnused. Of the two port columns, only the remote
            // port accepts keyUnused, never the display port.
            if (enKind == enColumnKindTcp.enColumnIpAddress)
            {
                return CheckIpAddress(true, strCurrentValue, ref strNewFmt);
            }
            else
            {
                // Display ports must be 1024 or above, remote ports 0 or above; both are capped at
                // 65535.
                return CheckPortNo((enKind == enColumnKindTcp.enColumnDispPort) ? false : true,
                                    (uint) ((enKind == enColumnKindTcp.enColumnDispPort) ? 1024 : 0), strCurrentValue, ref strNewFmt);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// chk通信先が設定されていることを指定する
        /// </summary>
        private void ckDefineDeviceTCP_CheckedChanged(object sender, System.EventArgs e)
        {
            // グリッドの有効無効設定
            dataGridTCP.Enabled = ckDefineDeviceTCP.Checked;
            // Only the grid follows the box. numConnectTCP stays enabled, and changes to it wait
            // until the box is checked again.
            TcpDataGrid(ckDefineDeviceTCP.Checked);
        }
        /// <summary>
        /// TCPにおけるデータグリッドの設定を行います。
        /// </summary>
        /// <param name="bSet">trueの場合、接続台数分の行を作り直す</param>
        private void TcpDataGrid(bool bSet)
        {
            DataTable table = (DataTable)dataGridTCP.DataSource;
            if (bSet)
            {
                // Clear discards the rows without saving them, so the rebuild comes only from
                // m_stTcpInfo. Edits survive an uncheck and recheck only because unchecking
                // flushed them through the zero-row path first.
                table.Clear();
                // Rows are rebuilt for the spin's current Value, which can differ from usConCount
                // until GetData runs.
                TcpConnectValueChanged(numConnectTCP.Value);
            }
            else
            {
                // Shrinking to zero rows writes every row back into m_stTcpInfo before removing
                // it. This is how grid edits reach the stored settings, and the grid is left empty
                // afterwards.
                TcpConnectValueChanged(0);
            }
        }
        /// <summary>
        /// 接続台数が変更された場合の処理を行います。
        /// </summary>
        private void numConnectTCP_ValueChanged(object sender, System.EventArgs e)
        {
            // While the grid is disabled it holds no rows. Count changes are ignored here and
            // applied when the box is checked again.
            if(dataGridTCP.Enabled == false){
                return;
            }
            // Resizes the grid in place. Growing adds rows filled from stConInfo; shrinking saves
            // rows from the end and removes them.
            TcpConnectValueChanged(numConnectTCP.Value);
        }
        /// <summary>
        /// TCPの接続台数分のレコード数を作成します。
        /// </summary>
        /// <param name="dValue">接続台数</param>
        private void TcpConnectValueChanged(decimal dValue)
        {
            DataTable table = (DataTable)dataGridTCP.DataSource;
            // Target row count. A value of 0 empties the grid after saving every row.
            int iValidCount = (int)dValue;

            // The view takes new rows while rows are added: under Mono a grid holding no row at
            // all (not even the new-row line) moves to the first row added before making it, out
            // of its row array, and the error, swallowed by the view, left the grid a row short.
            table.DefaultView.AllowNew = true;
            // 行数が指定行数となるまで、保持している接続情報から行を追加
            while (table.Rows.Count < iValidCount)
            {
                // 行追加
                DataRow NewRow = table.NewRow();
                table.Rows.Add(NewRow);

                // The row index is also the stConInfo index. numConnectTCP's maximum of 16 keeps
                // it inside the 16-entry array.
                int iPos = table.Rows.Count - 1;
                // Writes through the grid indexer go into the bound DataTable, so they pass
                // through dataGridTCP_ColumnChanging just like a user edit.
                dataGridTCP[iPos, 0] = GetDisplayPort(iPos, iValidCount).ToString();
                // When the address flag is false the cell shows keyUnused. Otherwise the stored
                // text is written, and ColumnChanging pads it again through makeIpAddress.
                dataGridTCP[iPos, 1] = m_stTcpInfo.stConInfo[iPos].bUseIpAddress ? m_stTcpInfo.stConInfo[iPos].strIpAddress.ToString() : keyUnused;
                // Written after the address, so this value replaces the keyUnused that an unused
                // address forces into the port cell.
                dataGridTCP[iPos, 2] = m_stTcpInfo.stConInfo[iPos].bUsePort ? m_stTcpInfo.stConInfo[iPos].usPortNo.ToString() : keyUnused;
            }
            // New rows are refused again once the target count is reached.
            table.DefaultView.AllowNew = false;

            // 行数が指定行数より多い場合、最終行の内容を接続情報に保存してから削除
            while (table.Rows.Count > iValidCount)
            {
                // Rows are removed from the end and each is saved at its own index. Shrinking from
                // 4 to 2 stores rows 3 and 2, and growing back to 4 restores them from stConInfo.
                int iPos = table.Rows.Count - 1;
                // The display port is saved for every removed row, even one whose address is
                // keyUnused.
                m_stTcpInfo.stConInfo[iPos].usMyPortNo = ushort.Parse(dataGridTCP[iPos, 0].ToString());
                // An unused address clears both flags, so the port counts as unused whatever its
                // cell holds. This matches the port column being forced to keyUnused when the
                // address is.
                if (dataGridTCP[iPos, 1].ToString() == keyUnused)
                {
                    m_stTcpInfo.stConInfo[iPos].bUseIpAddress = false;
                    m_stTcpInfo.stConInfo[iPos].bUsePort = false;
                }
                else
                {
                    m_stTcpInfo.stConInfo[iPos].bUseIpAddress = true;
                    m_stTcpInfo.stConInfo[iPos].strIpAddress = dataGridTCP[iPos, 1].ToString();
                    if (dataGridTCP[iPos, 2].ToString() == keyUnused)
                    {
                        m_stTcpInfo.stConInfo[iPos].bUsePort = false;
                    }
                    else
                    {
                        m_stTcpInfo.stConInfo[iPos].bUsePort = true;
                        m_stTcpInfo.stConInfo[iPos].usPortNo = ushort.Parse(dataGridTCP[iPos, 2].ToString());
                    }
                }
                // RemoveAt on the last index keeps the earlier rows at their positions.
                table.Rows.RemoveAt(iPos);
            }
        }
        /// <summary>
        /// 指定行に割り当てる表示ポート番号を決定します。
        /// </summary>
        /// <param name="iPos">対象の行位置</param>
        /// <param name="iValidCount">入力可能な行数</param>
        /// <returns>表示ポート番号</returns>
        private ushort GetDisplayPort(int iPos, int iValidCount)
        {
            // A stored display port is kept if it is 1024 or above and no other of the first
            // iValidCount stored entries has it. Otherwise the search starts at DisplayPort and
            // steps by one, wrapping past 65535 to 0. It skips values below 1024 and values
            // already shown in another grid row.
            bool bFind = true;
            // Starts from the stored port. A 0, as in a freshly created array, is below 1024 and
            // forces a search.
            ushort usCheckValue = m_stTcpInfo.stConInfo[iPos].usMyPortNo;

            // 保持しているポート番号が有効であれば
            if (usCheckValue >= 1024 && usCheckValue <= 65535)
            {
                bFind = false;
                // 先頭行から調べて行く
                for (int rowCount = 0; rowCount < iValidCount; rowCount++)
                {
                    // 対象行ではない場合（ｉ行目を決める過程であれば、ｉ行目が対象行）
                    if (iPos != rowCount)
                    {
                        // 保持しているポート番号の中味から、すでに存在しているポート番号を取得する（既存チェック）
                        if (m_stTcpInfo.stConInfo[rowCount].usMyPortNo == usCheckValue)
                        {
                            // すでに存在している場合、先頭行から調べる
                            bFind = true;
                            break;
                        }
                    }
                }
            }

            // ポート番号が決まっていない場合、決める
            if (bFind)
            {
                // 表示ポートの割当可能なポート番号が無くなる迄ループ（最大で65536回ループして抜ける）
                for (ulong i = 0; (bFind) && (i < (ushort.MaxValue + 1)); i++ )
                {
                    // 表示Portを基準に足し算する（ushortは64kで元に戻る）
                    usCheckValue = (ushort)(DisplayPort + i);

                    // 保持しているポート番号が有効であれば
                    if (usCheckValue >= 1024 && usCheckValue <= 65535)
                    {
                        // Example: with DisplayPort 5000 and rows 0 and 1 showing 5000 and 5001,
                        // row 2 gets 5002. With DisplayPort 65535 already in use, the search
                        // wraps, skips 0–1023 and lands on 1024.
                        bFind = false;
                        // 先頭行から調べて行く
                        for (int rowCount = 0; rowCount < iValidCount; rowCount++)
                        {
                            // 対象行ではない場合（ｉ行目を決める過程であれば、ｉ行目が対象行）
                            if (iPos != rowCount)
                            {
								// 「データグリッドにセットされている表示Port」と「今見ている表示Port(usCheckValue)」を比較
                                try
                                {
									// 「セットされている表示Port」が数値にできない場合があるので、例外処理
                                    if (uint.Parse(dataGridTCP[rowCount, 0].ToString()) == usCheckValue)
                                    {
                                        // すでに存在している場合、先頭行から調べる
                                        bFind = true;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            // With at most 16 rows the search ends long before its 65536-candidate limit.
            return usCheckValue;
        }
        
        /// <summary>
        /// 台数入力後の処理
        /// Formから台数入力を抜けたときの挙動を捕捉（Enterキーでも抜ける処理になる。）
        /// </summary>
        private void numConnectTCP_Leave(object sender, System.EventArgs e)
        {
            // Exceptions from the check are swallowed, so leaving the box never stops the focus
            // from moving.
            try
            {
                // The range message is shown only while the TCP tab is selected.
                CheckSpinValue(numConnectTCP, (tabCtrlOption.SelectedIndex == 1) ? true : false);
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region UDP接続用
        /// <summary>
        /// UDP用データグリッドのテーブルと列スタイルを初期化します。
        /// </summary>
        private void InitDisabledDataGridUDP()
        {
            // データテーブルの列を作成
            DataColumn[] columns = new DataColumn[]
            {
                new DataColumn(colIPAddress, typeof(string)),
                new DataColumn(colPortNo, typeof(string)),
            };
            // Same defaults as the TCP address and port columns; there is no display-port column
            // here.
            columns[(int)enColumnKindUdp.enColumnIpAddress].DefaultValue = makeIpAddress(0, 0, 0, 0);
            columns[(int)enColumnKindUdp.enColumnPortNo].DefaultValue = "1024";

            DataTable table = new DataTable();
            table.Columns.AddRange(columns);

            // 列スタイルを作成
            DataGridColumnStyle[] styles = new DataGridColumnStyle[]
            {
                new DataGridTextBoxColumn(),
                new DataGridComboBoxColumn(true, this, false),
            };
            ((DataGridTextBoxColumn)styles[(int)enColumnKindUdp.enColumnIpAddress]).TextBox.KeyPress += new KeyPressEventHandler(EditBoxKeyPress);
            // As for TCP, each style maps to its column by name and uses that name as its header.
            for (enColumnKindUdp col = enColumnKindUdp.enColumnIpAddress; col < enColumnKindUdp.enColumnCount; col++)
            {
                styles[(int)col].MappingName = styles[(int)col].HeaderText = columns[(int)col].ColumnName;
            }

            Graphics graphics = CreateGraphics();
            Font font = new Font(this.Font.Name, this.Font.Size);
            for (enColumnKindUdp col = enColumnKindUdp.enColumnIpAddress; col < enColumnKindUdp.enColumnCount; col++)
            {
                graphics.MeasureString(styles[(int)col].HeaderText, font);
            }
            styles[(int)enColumnKindUdp.enColumnIpAddress].Width = 150;
            styles[(int)enColumnKindUdp.enColumnPortNo].Width = 100;

            DataGridTableStyle tableStyle = new DataGridTableStyle();
            tableStyle.GridColumnStyles.Clear();
            tableStyle.AllowSorting = false;
            tableStyle.GridColumnStyles.AddRange(styles);
            dataGridUDP.TableStyles.Add(tableStyle);
            dataGridUDP.DataSource = table;

            // 行の追加・削除を禁止
            CurrencyManager manager = (CurrencyManager)dataGridUDP.BindingContext[dataGridUDP.DataSource, dataGridUDP.DataMember];
            DataView view = (DataView)manager.List;
            // Rows are locked as for TCP, keeping grid rows aligned with the 32-entry array.
            view.AllowNew = false;
            view.AllowDelete = false;
            dataGridUDP.ContextMenu = null;

            // Hooked after binding, as for TCP, so cells written while rows are built are
            // validated too.
            table.ColumnChanging += new DataColumnChangeEventHandler(dataGridUDP_ColumnChanging);
            // The box is still clear here, so this disables the grid, the count box and its label.
            ckDefineDeviceUDP_CheckedChanged(null, null);
        }

        #region イベント
        /// <summary>
        /// 入力された値により、テーブルの書き換え処理を行います。
        /// </summary>
        private void dataGridUDP_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            string strOld = e.Row[e.Column].ToString();
            string strNew = e.ProposedValue.ToString();
            string CorrectValue = null;
            enColumnKindUdp col = enColumnKindUdp.enColumnIpAddress;

            // Only the two UDP columns are recognised. There is no duplicate check, and no other
            // cell is rewritten.
            if (e.Column.ColumnName.Equals(colIPAddress))
            {
                col = enColumnKindUdp.enColumnIpAddress;
                CorrectValue = makeIpAddress(0, 0, 0, 0);
            }
            else if (e.Column.ColumnName.Equals(colPortNo))
            {
                col = enColumnKindUdp.enColumnPortNo;
                CorrectValue = "1024";
            }
            else
            {
                return;
            }

            // 妥当性を吟味
            if (CheckUdpValueRange(col, strNew, ref CorrectValue) == false)
            {
                uint uiMin = 0;
                uint uiMax = 0;
                string rangeMsg = null;
                switch (col)
                {
                    case enColumnKindUdp.enColumnIpAddress:
                        rangeMsg = String.Format("{0} - {1}", makeIpAddress(0, 0, 0, 0), makeIpAddress(255, 255, 255, 255));
                        break;

                    case enColumnKindUdp.enColumnPortNo:
                        uiMin = 0;
                        uiMax = ushort.MaxValue;
                        rangeMsg = String.Format("{0} - {1}", uiMin, uiMax);
                        break;
                }
                // Reported the same way as in the TCP handler: the message goes through
                // ParentControl and the old text is kept.
                ParentControl.ShowRangeError(rangeMsg);
                // 不正な場合は修正前に戻す
                CorrectValue = strOld;
            }
            e.ProposedValue = CorrectValue;
        }

        /// <summary>
        /// 入力値の種類に応じた判定方法で、入力値の妥当性を吟味します。
        /// </summary>
        /// <param name="enKind">データグリッド列</param>
        /// <param name="strCurrentValue">入力文字列</param>
        /// <param name="strNewFmt">変換後の文字列（有効な場合のみ）</param>
        /// <returns>妥当な場合true</returns>
        private bool CheckUdpValueRange(FrmOption_E.enColumnKindUdp enKind, string strCurrentValue, ref string strNewFmt)
        {
            if (enKind == enColumnKindUdp.enColumnIpAddress)
            {
                // UDP addresses may not be keyUnused.
                return CheckIpAddress(false, strCurrentValue, ref strNewFmt);
            }
            else
            {
                // The remote port must be 0 to 65535, and keyUnused is also allowed.
                return CheckPortNo(true, 0, strCurrentValue, ref strNewFmt);
            }
        }
        #endregion
        #region イベント
        /// <summary>
        /// chk通信先が設定されていることを指定する
        /// </summary>
        private void ckDefineDeviceUDP_CheckedChanged(object sender, System.EventArgs e)
        {
            // コンポーネントの有効無効設定
            lbConnectUDP.Enabled = ckDefineDeviceUDP.Checked;
            // Unlike TCP, the count box and its label are enabled and disabled together with the
            // UDP grid.
            numConnectUDP.Enabled = ckDefineDeviceUDP.Checked;
            dataGridUDP.Enabled = ckDefineDeviceUDP.Checked;

            // UDP用のデータグリッドの設定を行います。
            UdpDataGrid(ckDefineDeviceUDP.Checked);
        }
        /// <summary>
        /// UDPにおけるデータグリッドの設定を行います。
        /// </summary>
        /// <param name="bSet">trueの場合、接続台数分の行を作り直す</param>
        private void UdpDataGrid(bool bSet)
        {
            DataTable table = (DataTable)dataGridUDP.DataSource;
            if (bSet)
            {
                table.Clear();
                // Same rebuild as for TCP. Clear saves nothing, so the rows come only from
                // m_stUdpInfo.
                UdpConnectValueChanged(numConnectUDP.Value);
            }
            else
            {
                // Shrinks to zero rows, so every row is saved back into m_stUdpInfo before it is
                // removed.
                UdpConnectValueChanged(0);
            }
        }
        /// <summary>
        /// 接続台数が変更された場合の処理を行います。
        /// </summary>
        private void numConnectUDP_ValueChanged(object sender, System.EventArgs e)
        {
            // The count box is disabled together with the grid, so only assignments made in code,
            // such as SetUdpData's, reach this early return.
            if (dataGridUDP.Enabled == false)
            {
                return;
            }
            UdpConnectValueChanged(numConnectUDP.Value);
        }
        /// <summary>
        /// UDPの接続台数分のレコード数を作成します。
        /// </summary>
        /// <param name="dValue">接続台数</param>
        private void UdpConnectValueChanged(decimal dValue)
        {
            DataTable table = (DataTable)dataGridUDP.DataSource;
            int iValidCount = (int)dValue;

			// New rows are taken while rows are added, as in TcpConnectValueChanged.
			table.DefaultView.AllowNew = true;
			// 行数が指定行数となるまで、保持している接続情報から行を追加
			while (table.Rows.Count < iValidCount)
			{
				// 行追加
				DataRow NewRow = table.NewRow();
				table.Rows.Add(NewRow);

				int iPos = table.Rows.Count - 1;
				// UDP rows have no display port. The address is copied as stored, without the
				// keyUnused substitution used for TCP.
				dataGridUDP[iPos, 0] = m_stUdpInfo.stConInfo[iPos].strIpAddress;
				// A false port flag shows keyUnused in the port cell.
				dataGridUDP[iPos, 1] = m_stUdpInfo.stConInfo[iPos].bUsePort ? m_stUdpInfo.stConInfo[iPos].usPortNo.ToString() : keyUnused;
			}
			table.DefaultView.AllowNew = false;

			// 行数が指定行数より多い場合、最終行の内容を接続情報に保存してから削除
			while (table.Rows.Count > iValidCount)
			{
				int iPos = table.Rows.Count - 1;
				// As with TCP, removed rows are saved at their own index so that a later grow
				// restores them.
				m_stUdpInfo.stConInfo[iPos].strIpAddress = dataGridUDP[iPos, 0].ToString();
				// In a UDP row only the port can be keyUnused; the address text is saved as it
				// stands.
				if (dataGridUDP[iPos, 1].ToString() == keyUnused)
				{
					m_stUdpInfo.stConInfo[iPos].bUsePort = false;
				}
				else
				{
					m_stUdpInfo.stConInfo[iPos].bUsePort = true;
					// The parse holds because ColumnChanging lets only number text from 0 to
					// 65535, or keyUnused, into this column.
					m_stUdpInfo.stConInfo[iPos].usPortNo = ushort.Parse(dataGridUDP[iPos, 1].ToString());
				}
				table.Rows.RemoveAt(iPos);
			}
        }

        /// <summary>
        /// 台数入力後の処理
        /// Formから台数入力を抜けたときの挙動を捕捉（Enterキーでも抜ける処理になる。）
        /// </summary>
        private void numConnectUDP_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The message is shown only while the UDP tab, index 2, is selected.
                CheckSpinValue(numConnectUDP, (tabCtrlOption.SelectedIndex == 2) ? true : false);
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region 共通関数
        /// <summary>
        /// 数値コントロールの入力値が妥当であるかを判定します。
        /// </summary>
        /// <param name="objSpin">数値コントロール</param>
        /// <param name="bMessage">妥当でない場合にMessageBoxの表示を行うか</param>
        /// <returns>妥当な場合true</returns>
        private bool CheckSpinValue(NumericUpDown objSpin, bool bMessage)
        {
            // Read before anything changes, so a rejected entry can be reverted to the last
            // accepted count.
            bool bRes = false;
            // The cast needs an entry under this control's Name. The constructor seeds both spin
            // boxes.
            decimal iPrevValue = (decimal)tblPrevValue[objSpin.Name];

            // 入力値が妥当であるかを判定
            try
            {
                Control ctrlThis = (Control)objSpin;
                // Text is parsed rather than Value, because typed text may not yet be committed to
                // Value. Out-of-range text is selected so the next keystroke replaces it.
                decimal iThisValue = decimal.Parse(ctrlThis.Text);
                // For example, with the TCP maximum of 16, typed text "20" is selected in full and
                // false is returned, while "8" sets Value to 8.
                if (iThisValue < objSpin.Minimum || iThisValue > objSpin.Maximum)
                {
                    bRes = false;
                    objSpin.Select(0, ctrlThis.Text.Length);
                }
                else
                {
                    bRes = true;
                    // Assigning Value raises ValueChanged, which resizes the grid rows to the new
                    // count.
                    objSpin.Value = iThisValue;
                }
            }
            catch
            {
                // Text that is not a number, such as an empty box, is treated as invalid.
                bRes = false;
            }

            // 妥当かどうかの判定によって対処
            try
            {
                if (bRes)      // 妥当な場合
                {
                    // Remembered so that a later rejected entry reverts to this count.
                    tblPrevValue[objSpin.Name] = objSpin.Value;
                }
                else
                {
                    // Without a message, the rejected text stays in the box and only false is
                    // returned.
                    if (bMessage)
                    {
                        // The message carries the spin box's own bounds, for example "1 - 16" for
                        // TCP or "1 - 32" for UDP.
                        ParentControl.ShowRangeError(String.Format("{0} - {1}",
                                                    objSpin.Minimum, objSpin.Maximum));
                        // Focus returns to the box before its value is restored, so the user stays
                        // on the rejected entry.
                        objSpin.Focus();

                        // 入力前の値に戻す（入力された値を破棄）
                        objSpin.Value = iPrevValue;
                        // If the restored Value differs from the current one, ValueChanged fires
                        // and an enabled grid is resized back to the old count.
                        Control objCtrl = (Control)objSpin;
                        // Text is set as well, because assigning a Value equal to the current one
                        // may leave the rejected typed text on screen.
                        objCtrl.Text = iPrevValue.ToString();
                    }
                }
            }
            catch
            {
            }
            return bRes;
        }
        /// <summary>
        /// 入力値がIPアドレスの範囲内であるか判定する
        /// </summary>
        /// <param name="bAllowUnused">keyUnusedの指定を許可するかどうかを指定する</param>
        /// <param name="strCurrentValue">入力文字列</param>
        /// <param name="strNewFmt">変換後の文字列（有効な場合のみ）</param>
        /// <returns>妥当な場合true</returns>
        private bool CheckIpAddress(bool bAllowUnused, string strCurrentValue, ref string strNewFmt)
        {
            try
            {
                // When allowed, keyUnused is accepted as-is before any parsing.
                if ((bAllowUnused) && keyUnused == strCurrentValue)
                {
                    strNewFmt = strCurrentValue;
                    return true;
                }

                uint[] iaOp = new uint[4];
                string strBuf = null;

                // IPアドレスが妥当であるかを判定
                string strPart = strCurrentValue;
                for (uint iPoint = 0; iPoint < 4; iPoint++)
                {
                    if (iPoint == 3)
                    {
                        iaOp[iPoint] = uint.Parse(strPart);
                    }
                    else
                    {
                        // If there are fewer than three dots, this returns false at the first one
                        // missing.
                        int iPos = strPart.IndexOf(".");
                        if (iPos == -1)
                        {
                            return false;
                        }
                        strBuf = strPart.Substring(0, iPos);
                        iaOp[iPoint] = uint.Parse(strBuf);
                        // Everything after the third dot goes whole to uint.Parse, so "1.2.3.4.5"
                        // fails there.
                        strPart = strPart.Substring(iPos + 1);
                    }
                    // Any part above 255, such as 256, rejects the whole address.
                    if (iaOp[iPoint] < 0 || 255 < iaOp[iPoint])
                    {
                        return false;
                    }
                }
                // The padded parts parse again in later checks, because uint.Parse accepts leading
                // white space.
                strNewFmt = makeIpAddress((int)iaOp[0], (int)iaOp[1], (int)iaOp[2], (int)iaOp[3]);
            }
            catch
            {
                // Empty parts, letters, or numbers too large for uint make uint.Parse throw, and
                // the address ends up here as invalid.
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// 入力値がポート番号の範囲内であるか判定する
        /// </summary>
        /// <param name="bAllowUnused">keyUnusedの指定を許可するかどうかを指定する</param>
        /// <param name="uiMin">最小値</param>
        /// <param name="strCurrentValue">入力文字列</param>
        /// <param name="strNewFmt">変換後の文字列（有効な場合のみ）</param>
        /// <returns>妥当な場合true</returns>
        private bool CheckPortNo(bool bAllowUnused, uint uiMin, string strCurrentValue, ref string strNewFmt)
        {
            try
            {
                // When allowed, keyUnused passes through unchanged.
                if (bAllowUnused && keyUnused == strCurrentValue)
                {
                    strNewFmt = strCurrentValue;
                }
                else if (keyUnused == strCurrentValue)
                {
                    // keyUnused is rejected here rather than parsed; in this class that applies
                    // only to the TCP display port.
                    return false;
                }
                else
                {
                    uint CheckValue = 0;
                    CheckValue = uint.Parse(strCurrentValue);
                    // The accepted range is uiMin to 65535. The stored text drops spaces and
                    // leading zeros, so " 080" becomes "80".
                    if (CheckValue < uiMin || ushort.MaxValue < CheckValue)
                    {
                        return false;
                    }
                    // Storing the parsed number drops any padding, so the port columns hold plain
                    // digits.
                    strNewFmt = CheckValue.ToString();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


		/// <summary>IPアドレス受げ渡し用の文字列作成</summary>
		/// <param name='i1'>IPアドレスのⅰ桁目</param>
		/// <param name='i2'>IPアドレスのⅱ桁目</param>
		/// <param name='i3'>IPアドレスのⅲ桁目</param>
		/// <param name='i4'>IPアドレスのⅳ桁目</param>
		/// <returns>IPアドレスを表示する文字列（各桁は空白で3桁に右詰め）</returns>
        private string makeIpAddress(int i1, int i2, int i3, int i4)
        {
            // For example, (10, 0, 0, 1) gives " 10.  0.  0.  1". This padded text is what the
            // cells hold and what strIpAddress receives when rows are saved.
            return string.Format("{0}.{1}.{2}.{3}",
                makeZeroSupress(i1, 3),
                makeZeroSupress(i2, 3),
                makeZeroSupress(i3, 3),
                makeZeroSupress(i4, 3));
        }

        /// <summary>数値を指定桁数になるよう先頭を空白で埋めた文字列にする</summary>
		/// <param name='iValue'>文字列にしたい数値</param>
		/// <param name='iLength'>文字列にしたい数値の桁数</param>
		/// <returns>ゼロサプレスした文字列</returns>
        private string makeZeroSupress(int iValue, int iLength)
        {
            // Pads on the left with spaces to iLength, so 5 becomes "  5". Longer values such as
            // 1234 are left unchanged.
            string strBuf = iValue.ToString();
            string strZeroSupress = strBuf;
            if (strBuf.Length < iLength)
            {
                strZeroSupress = "";
                // Adds one space for each missing character, so 42 with a length of 3 gets one
                // space. A minus sign counts as a character.
                for (int i = 0; i < iLength - strBuf.Length; i++)
                {
                    strZeroSupress += " ";
                }
                strZeroSupress += strBuf;
            }
            return strZeroSupress;
        }
        #endregion
 
        /// <summary>
        /// 指定列が参照専用とするかどうか判定する
        /// </summary>
        public bool IsReadOnlyCulomn(bool bTCP, int row)
        {
            // TCPのIPアドレスが未割り付けならReadOnlyとする
            if (bTCP && dataGridTCP[row, 1].ToString() == keyUnused)
            {
                // TCP rows whose address is keyUnused are read-only whatever the column. UDP rows
                // never are.
                return true;
            }
            // Reached on every UDP call and for TCP rows whose address is set. The column is not a
            // parameter, so the answer covers the whole row.
            return false;
        }
   }
}
