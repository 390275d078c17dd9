/*
 * Builds the TELRINIA serial-port settings panel on top of the shared base panel. It hides several
 * base controls, moves its own panels into their places, and moves values to and from the
 * "[sio],<key>" entries of m_api through the DDX_* calls in DoDataExchange. Event handlers keep
 * enable and visible states consistent: the mode radios enable the extension group, the
 * communication type decides the terminator panel, the XON/XOFF flow radio and the user-option
 * button, and the indirect check enables the address fields. The machine address is checked by
 * converting it to a device item through m_api and back. Three fields carry state between the
 * dialogs, the data exchange and the summary: m_iStrLang, m_usSpecialControl and
 * m_bUserOptionDisplay.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using BradeVel.BaseClasses.EditDriver;                // ドライバ共通コントロール　Base Class
using BradeVel.BaseClasses.EditDriver.Interface;    // インターフェース定義


#region 表記ルール
///************************************************************************************************/
///
///	【表記ルール】
///	
///		●命名規則
///			プロトコル固定名
///				先頭文字：大文字
///				'_'(アンダーバー)区切りで、単語切り。
///				単語の先頭文字：大文字
///
///			プロトコル変数名
///				ハンガリアンは、使用しない。
///
///				デバイス名			：m_
///				データ型
///					unsigned short	：us
///					int				：i
///					bool			：b
///					string			：str
///					double			：d
///				
///		●ハンガリアン
///			ポインタ * 		： p
///			参照 &			： ref , c
///			配列 arry		： m_ar / m_カテゴリ_ ar / ar (m_以外の時はarを最後に付ける)
///			リスト list		： m_ls / m_カテゴリ_ ls / ls (m_以外の時はlsを最後に付ける)
///			定数			： cst	（defineはConst小文字で表記）
///			外部ｸﾗｽ変数	： z
///
///		●略語
///			依存		：Dep
///			現在		：Cur
///			現ステップ	：Crr
///			前			：Prev
///			次			：Next
///			合計		：Total
///			確認		：Chk
///			引		：Sub
///			取得		：Get
///			参照		：Ref
///			設定		：Set
///			実行		：Run
///			完了		：End
///			情報		：Info
///			変更		：Chg
///			表示		：Dsp
///			選択		：Sel
///			運転		：Oper
///			最大		：Max
///			最小		：Min
///			平均		：Avr
///			場所		：Pos
///			一次		：Pri
///			二次		：Sec
///			前			：Pre
///			後			：Post
///			初期		：Init
///			開始		：Start
///			標準		：Def
///			逆			：Rev
///			最後		：Last
///			半角		：Ank
///			全角		：Zen
///			行			：Line
///			取消		：Cancel
///			登録		：Reg
///			工程		：Proc
///			手順		：Step
///			優先		：Pri
///			不良		：Fault
///			調整		：Adjust
///			切換		：Switch
///
///		●クラス依存名前
///			大文字にはしない。
///			プロトコルとか、メーカー名毎に変える。
///			
///			プロトコル制御系
///				デバイス名			：m_
///				データ型
///					unsigned short	：us
///					int				：i
///					bool			：b
///					string			：str
///					double			：d
///					配列			：ar
///					リスト			：ls
///					ポインタ * 		： p
///					参照 &			： ref , c
///					外部ｸﾗｽ変数	： z
///
///				以下共通使用禁止
///					CTS・DTRタイムアウトタイマ			：CDRT_Timer
/// 
//////************************************************************************************************/
#endregion

namespace BradeVel.Drivers.TELRINIA
{
    /// <summary>
    /// Settings control for the TELRINIA protocol. The constructor lays it out, DoDataExchange
    /// loads and saves values, and AddSummary filters the summary lines that the base class adds.
    /// </summary>
    public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
    {
        /// <summary>
        /// Declared in the same order as the four cbCommunication items, so
        /// ControlWitCommunicationType can cast SelectedIndex directly. For example, index 3 is
        /// EN_COMMU_TYPE_1_N_BIN, which DDX_Combo stores as "3".
        /// </summary>
        private enum EN_COMMU_TYPE
        {
            EN_COMMU_TYPE_1_1_ASCII,
            EN_COMMU_TYPE_1_1_BIN,
            EN_COMMU_TYPE_1_N_ASCII,
            EN_COMMU_TYPE_1_N_BIN
        }

        private enum EN_COMMU_SPECIAL_CONTROL : int
        {
            EN_COMMU_SPECIAL_CONTROL_NO_DOUBLE_CONTROL = 0
        }

        // コントロールキー名
        const ushort TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE = 0x01;

        /// <summary>
        /// Each key is written as "[sio],&lt;key&gt;" when used with m_api, m_TitleTbl and
        /// m_FooterTbl, so the same format must be used everywhere for the entries to match.
        /// </summary>
        const string TELRINIA_SIO_MODE = "mode";
        const string TELRINIA_SIO_MACHINE_NO = "machineno";
        const string TELRINIA_SIO_MACHINE_INDIRECT = "machineindirect";
        const string TELRINIA_SIO_MACHINE_ADDRESS = "machineaddr";
        const string TELRINIA_SIO_COMMU_TYPE = "communicationtype";
        const string TELRINIA_SIO_TARMINATOR = "terminator";
        const string TELRINIA_SIO_CHECKSUM = "checksum";
        const string TELRINIA_SIO_ACK = "ack";
        const string TELRINIA_SIO_NAK = "nak";
        const string TELRINIA_SIO_TXTIMEOUT = "txtimeout";
        const string TELRINIA_SIO_STRLANG = "strlang";
        const string TELRINIA_SIO_SPECIAL_CONTROL = "specialcontrol";

        private System.Windows.Forms.Label lbProtocol;
        private System.Windows.Forms.Panel pnProtocol;
        private System.Windows.Forms.RadioButton rdCompatibility;
        private System.Windows.Forms.RadioButton rdExtension;
        private System.Windows.Forms.GroupBox gpExtentionMode;
        public System.Windows.Forms.NumericUpDown udStationSub;
        public System.Windows.Forms.Label lbStationSub;
        private System.Windows.Forms.Label lbCommunication;
        private System.Windows.Forms.ComboBox cbCommunication;
        private System.Windows.Forms.Panel pnTerminator;
        private System.Windows.Forms.RadioButton rdCR;
        private System.Windows.Forms.Label lbTerminator;
        private System.Windows.Forms.RadioButton rdCRLF;
        private System.Windows.Forms.CheckBox ckExt;
        private System.Windows.Forms.CheckBox ckACK;
        private System.Windows.Forms.CheckBox ckNAK;
        private System.Windows.Forms.NumericUpDown udTxTimeout;
        private System.Windows.Forms.Label lbTxTimeout2;
        private System.Windows.Forms.Label lbTxTimeout;
        private System.Windows.Forms.Panel pnTxTimeout;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.CheckBox ckMachineIndirect;
        private System.Windows.Forms.TextBox textMachineAddr;
        private System.Windows.Forms.Button btnMachineAddr;
        private System.Windows.Forms.Button btnUserOption;

        /// <summary>
        /// Language setting edited in FrmOption. It is saved under the strlang key and reloaded on
        /// load.
        /// </summary>
        short m_iStrLang;
        /// <summary>
        /// Bit 0x01 set means double control is in use; NoDoubleControl is shown as true in
        /// FrmUserOption only while the bit is clear. It is saved as a five-digit decimal string.
        /// </summary>
        ushort m_usSpecialControl;
        /// <summary>
        /// Set once in the constructor from the option file. It decides whether the user-option
        /// button and the "Yes" summary line can appear.
        /// </summary>
        bool m_bUserOptionDisplay;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Win32 INI reader. It returns the integer stored under a section and key, or nDefault
        /// when the key is absent.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        private static extern uint GetPrivateProfileInt(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PortSIOControl()
        {
            // These defaults are replaced by the stored values when DoDataExchange loads.
            m_iStrLang = 0;
            m_usSpecialControl = 0;
            m_bUserOptionDisplay = false;

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            //
            // DDXで無効にしても見えるので非表示に
            //
            ControlShow("lbTimeout", false);
            // Base controls are looked up by name and hidden, because disabling them through DDX
            // would still leave them visible.
            ControlShow("udTimeout", false);
            ControlShow("lbTimeout1", false);
            ControlShow("lbRetry", false);
            ControlShow("udRetry", false);
            ControlShow("lbStation", false);
            ControlShow("udStation", false);

            // Machine number range is 0 to 31.
            udStationSub.Minimum = (decimal)0;
            udStationSub.Maximum = (decimal)31;

            // 形式設定位置設定
            Label lbStation = (Label)ControlGet("lbStation");
            // Aligns the extension group with the row of the hidden station label, so it fills the
            // space that label leaves.
            this.gpExtentionMode.Location = new Point(this.gpExtentionMode.Location.X, lbStation.Location.Y);

            // TX待ち　CTS/DTR待ち　位置
            Label lbWait = (Label)ControlGet("lbTxWait");
            // The protocol panel takes the original position of the TX wait label, and the TX wait
            // row is then moved down below.
            this.pnProtocol.Location = lbWait.Location;

            // リトライ　CTS/DTRタイムアウト　位置
            Label lbRetry = (Label)ControlGet("lbRetry");
            // The TX timeout panel takes the place of the hidden retry row.
            this.pnTxTimeout.Location = lbRetry.Location;

            // 設定位置を再調整
            NumericUpDown udTime = (NumericUpDown)ControlGet("udTimeout");
            NumericUpDown udWait = (NumericUpDown)ControlGet("udTxWait");
            Label lbTxWait1 = (Label)ControlGet("lbTxWait1");
            // Offset between the hidden timeout row and the TX wait row. For example, udTimeout at
            // Y=60 and udTxWait at Y=40 gives y=20, so the TX wait box and both of its labels move
            // 20 down onto the old timeout row.
            int y = udTime.Location.Y - udWait.Location.Y;
            udWait.Location = new Point(udWait.Location.X, udWait.Location.Y + y);
            lbWait.Location = new Point(lbWait.Location.X, lbWait.Location.Y + y);
            lbTxWait1.Location = new Point(lbTxWait1.Location.X, lbTxWait1.Location.Y + y);

            // 高さ調整
            Button bnDefault = (Button)ControlGet("bnDefault");
            // The control's height ends at the bottom of the extension group, and the default
            // button is then pinned to that bottom edge.
            this.Size = new Size(this.Size.Width, gpExtentionMode.Location.Y + gpExtentionMode.Size.Height);
            bnDefault.Location = new Point(bnDefault.Location.X, this.Size.Height - bnDefault.Size.Height);

            // リソース初期化
            string resNameSpace = string.Format("{0}.String", this.GetType().Namespace);
            // Strings come from the "<namespace>.String" resource in the executing assembly and
            // supply the titles that have no label of their own.
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(resNameSpace, System.Reflection.Assembly.GetExecutingAssembly());

            // タイトルを、入れなおし
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_TXTIMEOUT)] = lbTxTimeout.Text;
            // Titles are mapped per "[sio],key" so that summary lines for these keys use the
            // panel's own label texts.
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MODE)] = lbProtocol.Text;
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_NO)] = lbStationSub.Text;
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_ADDRESS)] = res.GetString("Address");
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_COMMU_TYPE)] = lbCommunication.Text;
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_TARMINATOR)] = lbTerminator.Text;
            m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)] = res.GetString("DuplicateOperation");

            // フッダ設定。
            m_FooterTbl[string.Format("[sio],{0}", TELRINIA_SIO_TXTIMEOUT)] = lbTxTimeout2.Text;

            // ユーザーオプション設定
            ControlUserOptionDisplay();
        }

        /// <summary>
        ///	使用されているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose, then lets the
            // base class release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, nests them in their panels and group, applies resource text
        /// and layout, and wires the handlers that keep enable states in sync. udTxTimeout is
        /// limited to 0 through 255 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortSIOControl));
            this.lbProtocol = new System.Windows.Forms.Label();
            this.pnProtocol = new System.Windows.Forms.Panel();
            this.rdExtension = new System.Windows.Forms.RadioButton();
            this.rdCompatibility = new System.Windows.Forms.RadioButton();
            this.gpExtentionMode = new System.Windows.Forms.GroupBox();
            this.btnMachineAddr = new System.Windows.Forms.Button();
            this.textMachineAddr = new System.Windows.Forms.TextBox();
            this.ckMachineIndirect = new System.Windows.Forms.CheckBox();
            this.btnOption = new System.Windows.Forms.Button();
            this.ckNAK = new System.Windows.Forms.CheckBox();
            this.ckACK = new System.Windows.Forms.CheckBox();
            this.ckExt = new System.Windows.Forms.CheckBox();
            this.pnTerminator = new System.Windows.Forms.Panel();
            this.rdCR = new System.Windows.Forms.RadioButton();
            this.lbTerminator = new System.Windows.Forms.Label();
            this.rdCRLF = new System.Windows.Forms.RadioButton();
            this.cbCommunication = new System.Windows.Forms.ComboBox();
            this.lbCommunication = new System.Windows.Forms.Label();
            this.udStationSub = new System.Windows.Forms.NumericUpDown();
            this.lbStationSub = new System.Windows.Forms.Label();
            this.udTxTimeout = new System.Windows.Forms.NumericUpDown();
            this.lbTxTimeout2 = new System.Windows.Forms.Label();
            this.lbTxTimeout = new System.Windows.Forms.Label();
            this.pnTxTimeout = new System.Windows.Forms.Panel();
            this.btnUserOption = new System.Windows.Forms.Button();
            this.pnProtocol.SuspendLayout();
            this.gpExtentionMode.SuspendLayout();
            this.pnTerminator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udStationSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTxTimeout)).BeginInit();
            this.pnTxTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbProtocol
            // 
            resources.ApplyResources(this.lbProtocol, "lbProtocol");
            this.lbProtocol.Name = "lbProtocol";
            // 
            // pnProtocol
            // 
            resources.ApplyResources(this.pnProtocol, "pnProtocol");
            this.pnProtocol.Controls.Add(this.rdExtension);
            this.pnProtocol.Controls.Add(this.lbProtocol);
            this.pnProtocol.Controls.Add(this.rdCompatibility);
            this.pnProtocol.Name = "pnProtocol";
            // 
            // rdExtension
            // 
            resources.ApplyResources(this.rdExtension, "rdExtension");
            this.rdExtension.Name = "rdExtension";
            this.rdExtension.CheckedChanged += new System.EventHandler(this.rdExtension_CheckedChanged);
            // 
            // rdCompatibility
            // 
            resources.ApplyResources(this.rdCompatibility, "rdCompatibility");
            this.rdCompatibility.Name = "rdCompatibility";
            this.rdCompatibility.CheckedChanged += new System.EventHandler(this.rdCompatibility_CheckedChanged);
            // 
            // gpExtentionMode
            // 
            resources.ApplyResources(this.gpExtentionMode, "gpExtentionMode");
            this.gpExtentionMode.Controls.Add(this.btnUserOption);
            this.gpExtentionMode.Controls.Add(this.btnMachineAddr);
            this.gpExtentionMode.Controls.Add(this.textMachineAddr);
            this.gpExtentionMode.Controls.Add(this.ckMachineIndirect);
            this.gpExtentionMode.Controls.Add(this.btnOption);
            this.gpExtentionMode.Controls.Add(this.ckNAK);
            this.gpExtentionMode.Controls.Add(this.ckACK);
            this.gpExtentionMode.Controls.Add(this.ckExt);
            this.gpExtentionMode.Controls.Add(this.pnTerminator);
            this.gpExtentionMode.Controls.Add(this.cbCommunication);
            this.gpExtentionMode.Controls.Add(this.lbCommunication);
            this.gpExtentionMode.Controls.Add(this.udStationSub);
            this.gpExtentionMode.Controls.Add(this.lbStationSub);
            this.gpExtentionMode.Name = "gpExtentionMode";
            this.gpExtentionMode.TabStop = false;
            // 
            // btnMachineAddr
            // 
            resources.ApplyResources(this.btnMachineAddr, "btnMachineAddr");
            this.btnMachineAddr.Name = "btnMachineAddr";
            this.btnMachineAddr.Click += new System.EventHandler(this.btnMachineAddr_Click);
            // 
            // textMachineAddr
            // 
            resources.ApplyResources(this.textMachineAddr, "textMachineAddr");
            this.textMachineAddr.Name = "textMachineAddr";
            this.textMachineAddr.TextChanged += new System.EventHandler(this.textMachineAddr_TextChanged);
            this.textMachineAddr.Leave += new System.EventHandler(this.textMachineAddr_Leave);
            // 
            // ckMachineIndirect
            // 
            resources.ApplyResources(this.ckMachineIndirect, "ckMachineIndirect");
            this.ckMachineIndirect.Name = "ckMachineIndirect";
            this.ckMachineIndirect.CheckedChanged += new System.EventHandler(this.ckMachineIndirect_CheckedChanged);
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            this.btnOption.Name = "btnOption";
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // ckNAK
            // 
            resources.ApplyResources(this.ckNAK, "ckNAK");
            this.ckNAK.Name = "ckNAK";
            // 
            // ckACK
            // 
            resources.ApplyResources(this.ckACK, "ckACK");
            this.ckACK.Name = "ckACK";
            // 
            // ckExt
            // 
            resources.ApplyResources(this.ckExt, "ckExt");
            this.ckExt.Name = "ckExt";
            // 
            // pnTerminator
            // 
            resources.ApplyResources(this.pnTerminator, "pnTerminator");
            this.pnTerminator.Controls.Add(this.rdCR);
            this.pnTerminator.Controls.Add(this.lbTerminator);
            this.pnTerminator.Controls.Add(this.rdCRLF);
            this.pnTerminator.Name = "pnTerminator";
            // 
            // rdCR
            // 
            resources.ApplyResources(this.rdCR, "rdCR");
            this.rdCR.Name = "rdCR";
            // 
            // lbTerminator
            // 
            resources.ApplyResources(this.lbTerminator, "lbTerminator");
            this.lbTerminator.Name = "lbTerminator";
            // 
            // rdCRLF
            // 
            resources.ApplyResources(this.rdCRLF, "rdCRLF");
            this.rdCRLF.Name = "rdCRLF";
            // 
            // cbCommunication
            // 
            resources.ApplyResources(this.cbCommunication, "cbCommunication");
            this.cbCommunication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommunication.Items.AddRange(new object[] {
            resources.GetString("cbCommunication.Items"),
            resources.GetString("cbCommunication.Items1"),
            resources.GetString("cbCommunication.Items2"),
            resources.GetString("cbCommunication.Items3")});
            this.cbCommunication.Name = "cbCommunication";
            this.cbCommunication.SelectedIndexChanged += new System.EventHandler(this.cbCommunication_SelectedIndexChanged);
            // 
            // lbCommunication
            // 
            resources.ApplyResources(this.lbCommunication, "lbCommunication");
            this.lbCommunication.Name = "lbCommunication";
            // 
            // udStationSub
            // 
            resources.ApplyResources(this.udStationSub, "udStationSub");
            this.udStationSub.Name = "udStationSub";
            // 
            // lbStationSub
            // 
            resources.ApplyResources(this.lbStationSub, "lbStationSub");
            this.lbStationSub.Name = "lbStationSub";
            // 
            // udTxTimeout
            // 
            resources.ApplyResources(this.udTxTimeout, "udTxTimeout");
            this.udTxTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udTxTimeout.Name = "udTxTimeout";
            this.udTxTimeout.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbTxTimeout2
            // 
            resources.ApplyResources(this.lbTxTimeout2, "lbTxTimeout2");
            this.lbTxTimeout2.Name = "lbTxTimeout2";
            // 
            // lbTxTimeout
            // 
            resources.ApplyResources(this.lbTxTimeout, "lbTxTimeout");
            this.lbTxTimeout.Name = "lbTxTimeout";
            // 
            // pnTxTimeout
            // 
            resources.ApplyResources(this.pnTxTimeout, "pnTxTimeout");
            this.pnTxTimeout.Controls.Add(this.udTxTimeout);
            this.pnTxTimeout.Controls.Add(this.lbTxTimeout2);
            this.pnTxTimeout.Controls.Add(this.lbTxTimeout);
            this.pnTxTimeout.Name = "pnTxTimeout";
            // 
            // btnUserOption
            // 
            resources.ApplyResources(this.btnUserOption, "btnUserOption");
            this.btnUserOption.Name = "btnUserOption";
            this.btnUserOption.Click += new System.EventHandler(this.btnUserOption_Click);
            // 
            // PortSIOControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnTxTimeout);
            this.Controls.Add(this.gpExtentionMode);
            this.Controls.Add(this.pnProtocol);
            this.Name = "PortSIOControl";
            this.Load += new System.EventHandler(this.PortSIOControl_Load);
            this.Controls.SetChildIndex(this.pnProtocol, 0);
            this.Controls.SetChildIndex(this.gpExtentionMode, 0);
            this.Controls.SetChildIndex(this.pnTxTimeout, 0);
            this.pnProtocol.ResumeLayout(false);
            this.gpExtentionMode.ResumeLayout(false);
            this.pnTerminator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udStationSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTxTimeout)).EndInit();
            this.pnTxTimeout.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初期データ転送
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            // On save, the address is checked before anything is written. If it is invalid, the
            // address field states are refreshed and 0xffffffff is returned, so none of this
            // panel's values are stored.
            if (bSave)
            {
                if (!CheckMachineAddress())
                {
                    ControlIndirectAddress();
                    return 0xffffffff;
                }
            }

            // Common serial settings are exchanged first by the base class, then the
            // protocol-specific keys follow.
            base.DoDataExchange(bSave);

            DDX_Text(bSave, udTxTimeout, string.Format("[sio],{0}", TELRINIA_SIO_TXTIMEOUT));

            // Both mode radios share one key: compatibility maps to "0" and extension to "1".
            DDX_Radio(bSave, rdCompatibility, string.Format("[sio],{0}", TELRINIA_SIO_MODE), "0");
            DDX_Radio(bSave, rdExtension, string.Format("[sio],{0}", TELRINIA_SIO_MODE), "1");

            DDX_Text(bSave, udStationSub, string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_NO));
            DDX_Check(bSave, ckMachineIndirect, string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_INDIRECT));
            DDX_Text(bSave, textMachineAddr, string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_ADDRESS));
            // Combo index i is stored as the string "i", in the same order as EN_COMMU_TYPE.
            DDX_Combo(bSave, cbCommunication, string.Format("[sio],{0}", TELRINIA_SIO_COMMU_TYPE), new string[] { "0", "1", "2", "3" });

            // CR+LF maps to "0" and CR to "1" under the terminator key.
            DDX_Radio(bSave, rdCRLF, string.Format("[sio],{0}", TELRINIA_SIO_TARMINATOR), "0");
            DDX_Radio(bSave, rdCR, string.Format("[sio],{0}", TELRINIA_SIO_TARMINATOR), "1");

            DDX_Check(bSave, ckExt, string.Format("[sio],{0}", TELRINIA_SIO_CHECKSUM));
            DDX_Check(bSave, ckACK, string.Format("[sio],{0}", TELRINIA_SIO_ACK));
            DDX_Check(bSave, ckNAK, string.Format("[sio],{0}", TELRINIA_SIO_NAK));

            // Any exception in this block, such as a missing or non-numeric stored value, is
            // swallowed. The remaining steps are skipped and the fields keep their earlier values.
            try
            {
                if (bSave)
                {
                    m_api[string.Format("[sio],{0}", TELRINIA_SIO_STRLANG)] = m_iStrLang.ToString();
                    // "d05" pads the value to five digits, for example 1 becomes "00001".
                    // Convert.ToUInt16 reads this back unchanged.
                    m_api[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)] = m_usSpecialControl.ToString("d05");
                }
                else
                {
                    m_iStrLang = Convert.ToInt16(m_api[string.Format("[sio],{0}", TELRINIA_SIO_STRLANG)].ToString());
                    m_usSpecialControl = Convert.ToUInt16(m_api[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)].ToString());

                    // The duplicate-operation summary line is added only in extension mode with
                    // the 1:N binary type, the only case where the user-option button can be
                    // shown.
                    if ((m_IsSummary)
                        && (rdExtension.Checked)
                        && (cbCommunication.SelectedIndex == (int)EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN))
                    {
                        // A set bit always shows "No". A clear bit shows "Yes" only when the
                        // option file enabled the user option; otherwise no line is added.
                        if ((m_usSpecialControl & TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE) == TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE)
                        {
                            this.AddSummary(m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)].ToString(), "No");
                        }
                        else
                        {
                            if(m_bUserOptionDisplay)
                            {
                                this.AddSummary(m_TitleTbl[string.Format("[sio],{0}", TELRINIA_SIO_SPECIAL_CONTROL)].ToString(), "Yes");
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return 0;
        }

        #region 追加簡易メッセージ変更許可

        //**************************************************************************************/
        // 機能		： クラス化むけ妥協的変更
        //				：削除項目を変更簡易モニター表示添加しない
        //
        // パラメータ ： strTitle,  表示タイトル
        //			： strValue, 表示値
        //
        // 戻り値	： なし
        //**************************************************************************************/

        public override void AddSummary(string strTitle, string strValue)
        {
            // In compatibility mode, the extension-group items are dropped from the summary.
            // Titles are matched either against the "[sio],key" string or against the checkbox
            // text.
            if (!(rdExtension.Checked))
            {
                if (strTitle == string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_NO))
                {
                    return;
                }
                else if (strTitle == ckMachineIndirect.Text)
                {
                    return;
                }
                else if (strTitle == string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_ADDRESS))
                {
                    return;
                }
                else if (strTitle == string.Format("[sio],{0}", TELRINIA_SIO_COMMU_TYPE))
                {
                    return;
                }
                else if (strTitle == string.Format("[sio],{0}", TELRINIA_SIO_TARMINATOR))
                {
                    return;
                }
                else if (strTitle == ckExt.Text)
                {
                    return;
                }
                else if (strTitle == ckACK.Text)
                {
                    return;
                }
                else if (strTitle == ckNAK.Text)
                {
                    return;
                }
            }
            else
            {
 
                // In extension mode, the terminator line is dropped only when its panel is
                // disabled, which happens for the binary communication types.
                if (!(pnTerminator.Enabled))
                {
                    if (strTitle == string.Format("[sio],{0}", TELRINIA_SIO_TARMINATOR))
                    {
                        return;
                    }
                }

            }


            // Any title not filtered above reaches the base summary.
            base.AddSummary(strTitle, strValue);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// Applies the loaded mode once, so the enable states match the data before the user
        /// interacts with the panel.
        /// </summary>
        private void PortSIOControl_Load(object sender, EventArgs e)
        {
            ControlModeSettting(rdExtension.Checked);
        }

        /// <summary>
        /// Switching mode raises CheckedChanged on both radios. Each handler passes its own fixed
        /// mode rather than reading its Checked state.
        /// </summary>
        private void rdExtension_CheckedChanged(object sender, EventArgs e)
        {
            ControlModeSettting(true);
        }

        private void rdCompatibility_CheckedChanged(object sender, EventArgs e)
        {
            ControlModeSettting(false);
        }

        /// <summary>
        /// Recalculates the terminator, flow and user-option states for the newly selected type.
        /// </summary>
        private void cbCommunication_SelectedIndexChanged(object sender, EventArgs e)
        {

            ControlWitCommunicationType();

        }

        private void ckMachineIndirect_CheckedChanged(object sender, EventArgs e)
        {
            ControlIndirectAddress();
        }

        private void textMachineAddr_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The address is validated when focus leaves the box, not on each keystroke.
        /// </summary>
        private void textMachineAddr_Leave(object sender, EventArgs e)
        {
            ControllMachineAddress();
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            // Only OK copies the edited language back; Cancel keeps m_iStrLang.
            FrmOption frm = new FrmOption();

            frm.LanguageSetting = m_iStrLang;

            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                m_iStrLang = frm.LanguageSetting;
            }
        }

        private void btnMachineAddr_Click(object sender, EventArgs e)
        {

            // The input dialog receives the current text and m_api. Its result replaces the text
            // only on OK, and the dialog is disposed after either result.
            TELRINIA_AddressInput cstAddrInput = new TELRINIA_AddressInput(textMachineAddr.Text, m_api);

            if (cstAddrInput.ShowDialog() == DialogResult.OK)
            {
                textMachineAddr.Text = cstAddrInput.strAddress;
            }
            cstAddrInput.Dispose();

        }

        private void btnUserOption_Click(object sender, EventArgs e)
        {
            FrmUserOption frmUserOption = new FrmUserOption();
            ushort usBit;

            usBit = 0x0000;

            // The dialog's checkbox is the inverse of the bit: bit clear means NoDoubleControl is
            // true.
            frmUserOption.NoDoubleControl = ((m_usSpecialControl & TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE) != 0) ? false : true;

            if (frmUserOption.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                // On OK, only bit 0x01 changes and the other bits are kept. For example, 0x0001
                // with NoDoubleControl checked becomes 0x0000, and 0x0000 with it unchecked
                // becomes 0x0001.
                usBit = TELRINIA_SPECIAL_CONTROL_BIT_DOUBLECODE;

                if (frmUserOption.NoDoubleControl)
                {
                    m_usSpecialControl &= (ushort)~usBit;
                }
                else
                {
                    m_usSpecialControl |= usBit;
                }
            }
        }


		#endregion

		#region
		
		private void ControlModeSettting(bool bExtention)
        {
            // The group's Enabled state must be set first, because ControlWitCommunicationType
            // reads it to decide the flow radio and the user-option button.
            gpExtentionMode.Enabled = bExtention;

            ControlWitCommunicationType();
            ControlIndirectAddress();
        }

        private void ControlWitCommunicationType()
        {
            int iSelectIndex = cbCommunication.SelectedIndex;
            // The XON/XOFF radio belongs to the base panel and is found by name.
            RadioButton rdFlowXONXOFF = (RadioButton)ControlGet("rdFlowXONXOFF");


            // With no selection (SelectedIndex -1), no case matches and the terminator and flow
            // states stay as they are.
            switch((EN_COMMU_TYPE)iSelectIndex)
            {
                case EN_COMMU_TYPE.EN_COMMU_TYPE_1_1_ASCII :
                case EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_ASCII :

                    pnTerminator.Enabled = true;
                    rdFlowXONXOFF.Enabled = true;

                    break;

                case EN_COMMU_TYPE.EN_COMMU_TYPE_1_1_BIN :
                case EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN :
                    pnTerminator.Enabled = false;
                    // In a binary type, XON/XOFF stays enabled only in compatibility mode. If it
                    // is disabled while selected, flow control moves to none so a disabled option
                    // is never left selected.
                    rdFlowXONXOFF.Enabled = gpExtentionMode.Enabled ? false : true;

                    if ((!(rdFlowXONXOFF.Enabled)) && (rdFlowXONXOFF.Checked))
                    {
                        RadioButton rdFlowNone = (RadioButton)ControlGet("rdFlowNone");
                        rdFlowNone.Checked = true;
                    }

                    break;
    
            }

            // The user-option button applies only to 1:N binary. Its visibility follows the option
            // file and its Enabled state follows the extension group; for every other type it is
            // hidden.
            if (iSelectIndex == (int)EN_COMMU_TYPE.EN_COMMU_TYPE_1_N_BIN)
            {
                if (m_bUserOptionDisplay)
                {
                    btnUserOption.Visible = true;
                }
                else
                {
                    btnUserOption.Visible = false;
                }

                btnUserOption.Enabled = gpExtentionMode.Enabled;
            }
            else
            {
                btnUserOption.Visible = false;
            }
        }

        private void ControlIndirectAddress()
        {
            // The address text and its input button are enabled only while indirect addressing is
            // checked.
            bool bSelect = ckMachineIndirect.Checked;

            textMachineAddr.Enabled = bSelect;
            btnMachineAddr.Enabled = bSelect;
        }

        //**************************************************************************************/
        // 機能		： デバイス補正
        //
        // パラメータ ： なし
        // 戻り値	 ： なし
        //***************************************************************************************/

        private void ControllMachineAddress()
        {
            // A valid entry ends here; CheckMachineAddress has already normalised the text.
            if (CheckMachineAddress())
            {
                return;
            }

            //元に戻す
            string strText = m_api[string.Format("[sio],{0}", TELRINIA_SIO_MACHINE_ADDRESS)].ToString();
            byte[] byDevice = null;

            // An invalid entry is replaced by the last stored value. That value is normalised
            // through m_api when it is at most 32 characters and parses; otherwise "0020" is used.
            if (strText.Length <= 32)
            {
                if (m_api.StringToDeviceItem(0, strText, ref byDevice, false) == 0)
                {
                    m_api.DeviceItemToString(0, byDevice, ref strText, false);
                }
                else
                {
                    strText = "0020";
                }
            }
            else
            {
                strText = "0020";
            }

            textMachineAddr.Text = strText;

            //エラーメッセージ表示
            try
            {
                // Shows the range message, then focuses the box and selects its text so it can be
                // retyped. Exceptions from the message or the focus calls are ignored.
                ShowRangeError("0000 - 9999");

                textMachineAddr.Focus();
                textMachineAddr.SelectAll();
            }
            catch
            {
            }


        }

        //**************************************************************************************/
        // 機能		： デバイス妥当性チェック
        //
        // パラメータ ： なし
        //
        // 戻り値	 ： true：正しいデバイス	false：正しくないデバイス
        //***************************************************************************************/

        private bool CheckMachineAddress()
        {

            //デバイスサイズを超えていないかチェック
            string strText = textMachineAddr.Text;
            byte[] byDevice = null;

            // Valid means at most 32 characters, and both m_api conversions (text to device bytes
            // and back) return 0. On success the round-tripped text is written back into the box,
            // so the input may be reformatted.
            if (strText.Length <= 32)
            {
                if (m_api.StringToDeviceItem(0, strText, ref byDevice, false) == 0)
                {
                    if (m_api.DeviceItemToString(0, byDevice, ref strText, false) == 0)
                    {
                        textMachineAddr.Text = strText;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// オプション簡易表示チェック
        /// </summary>
        private void ControlUserOptionDisplay()
        {

            // The option file path is built from the directory of the assembly that defines this
            // control, plus TELRINIA.opt.
            string strFilePath = null;
            uint usReadBit = 0x0000;

            //オプションファイルパス取得
            System.Reflection.Assembly myAssembly;
            myAssembly = System.Reflection.Assembly.GetAssembly(this.GetType());

            strFilePath = string.Format("{0}{1}", System.IO.Path.GetDirectoryName(myAssembly.Location), System.IO.Path.DirectorySeparatorChar);
            strFilePath += "TELRINIA.opt";

            // Without TELRINIA.opt beside the assembly the user option stays hidden.
            if (!System.IO.File.Exists(strFilePath))
            {
                m_bUserOptionDisplay = false;
                return;
            }

            // Reads NoDoubleControl from the SIO_COMMUNICATION section and treats a missing key as
            // 0.
            usReadBit = GetPrivateProfileInt("SIO_COMMUNICATION", "NoDoubleControl", 0, strFilePath);

            // Only the exact value 1 enables the user option; 0 or 2 keep it hidden.
            m_bUserOptionDisplay = (usReadBit == 1) ? true : false;

        }

		#endregion

	}
}
