/*
 * Lets the user pick a device type and address for one of three device groups, and converts
 * between the stored address string and that pair. ControlInitialize fills the device-type combo
 * box and the code-to-name table m_Tbl for the given group, and DoDataExchange reads both later.
 * On load, the stored address is parsed into a binary item through m_api and turned back into
 * text. That text is then split into a name from m_Tbl and the remaining address. If any step
 * fails, a default address for the group replaces the stored one, while saving is passed to the
 * base class.
 */
namespace BradeVel.Drivers.KEYKZCPU
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Resources;
	using BradeVel.BaseClasses.EditDriver;
	using BradeVel.BaseClasses.EditDriver.Interface;
    // AnyDriverDm

    /// <summary>
    /// デバイスのアクセス先設定ダイアログを表すクラスです。
    /// <see cref="BradeVel.BaseClasses.EditDriver.DeviceControl"/> を継承しています。
    /// </summary>
    public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        /// <summary>
        /// Designer container, created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //////////////////////////////////////////////////////////////////////
        // コンストラクタ/デストラクタ

        /// <summary>
        /// 初期化します。
        /// </summary>
        public DeviceControl()
        {
            // Windows フォーム デザイナ サポートに必要です。
            this.InitializeComponent();

            // Maps device codes, stored as boxed int keys, to the names shown in the combo box. It
            // stays empty until ControlInitialize adds entries for a known group.
            m_Tbl = new Hashtable();
        }

        /// <summary>
        /// リソースを後始末します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal runs in both cases, after the owned container has been released.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
{
                this.components = new System.ComponentModel.Container();
            
}
        #endregion

        //////////////////////////////////////////////////////////////////////
        // 'irDriverControl' inherited method override

        /// <summary>
        /// 各コントロールの初期化を行ないます。
        /// </summary>
        public override void ControlInitialize(string strGroup,ushort usModel,string strAddress)
        {
            // If the combo box is not found, nothing is added and m_Tbl stays empty, so
            // DoDataExchange will later return uint.MaxValue.
            ComboBox cb = this.ControlGet("ComboDeviceType") as ComboBox;
            if (cb == null)
            {
                return;
            }

            // Each case adds names to the combo box and puts the same names in m_Tbl under their
            // codes. A group not listed here adds nothing.
            switch (strGroup)
            {
                case "guidsystemdevice":
                    //////////////////////////////////////////////////
                    // システム
                    ControlShow("BtnSep", false);   //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    cb.Items.Add("DM");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0000] = "DM";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    break;

                case "guiworddevice":
                    //////////////////////////////////////////////////
                    // ワード
                    ControlShow("BtnSep", false);   //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    cb.Items.Add("TC");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0060] = "TC";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    cb.Items.Add("TS");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0062] = "TS";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    cb.Items.Add("CC");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0061] = "CC";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    cb.Items.Add("CS");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0063] = "CS";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    cb.Items.Add("DM");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0000] = "DM";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    cb.Items.Add("TM");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0001] = "TM";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    cb.Items.Add("AT");             //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0067] = "AT";           //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    cb.Items.Add("CTH");            //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0065] = "CTH";          //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    cb.Items.Add("CTC");            //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                    m_Tbl[0x0066] = "CTC";          //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                    break;

                case "guibitdevice":
                    //////////////////////////////////////////////////
                    // ビット
                        SetSeparator(".");

                        // The "..." entry is a catch-all that DoDataExchange selects for addresses
                        // whose text does not start with a letter.
                        cb.Items.Add("...");
                        m_Tbl[0x0000E3] = "...";    //ユーザ登録サポート　接点デバイス追加

                        cb.Items.Add("T");          //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        m_Tbl[0x0000E0] = "T";      //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        cb.Items.Add("C");          //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        m_Tbl[0x0000E1] = "C";      //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        cb.Items.Add("CTC");        //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        m_Tbl[0x0000E2] = "CTC";    //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更

                        cb.Items.Add("DM");         //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        m_Tbl[0x0000] = "DM";       //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        cb.Items.Add("TM");         //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        m_Tbl[0x0001] = "TM";      //＃３０２８　Ｋｅｙｅｎｃｅデバイス名称変更
                        break;

                default:
                    break;
            }
        }

        /// <summary>
        /// データ交換を行ないます。
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            // An empty table means ControlInitialize found no combo box or no known group, so
            // there is nothing to map and uint.MaxValue is returned.
            if (m_Tbl.Count == 0)
            {
                return uint.MaxValue;
            }
            else if (bSave)
            {
                // Saving needs no name lookup and goes straight to the base class.
                return base.DoDataExchange(bSave);
            }

            try
            {
                // コントロールの取得
                ComboBox cb = (ComboBox)this.ControlGet("ComboDeviceType");
                TextBox tb = (TextBox)this.ControlGet("EditAddress");

                // CPUモデルIDの取得
                object strModel = m_api["dev,model"];
                // Convert.ToUInt16 throws on a value that is not a number in range, and the catch
                // below turns that into uint.MaxValue.
                ushort usModel = Convert.ToUInt16(strModel);

                string strAddress;

                // 保存データの読出し
                strAddress = (string)(m_api["dev,address"]);

                // 【使用デバイスコードの文字変換】

                // 基本文字列の取得
                byte[] dic = null;
                uint iRet;
                bool bBitDevice = false;

                if (this.Group == "guibitdevice")
                {
                    bBitDevice = true;
                }

                // Each failed check breaks out to the default-address path below, and only a
                // successful split returns early.
                do	// ゼロループ (breakで抜ける)
                {
                    if (strAddress == null)
                    {
                        break;
                    }

                    // デバイスアイテム（バイナリ形式）に変換
                    iRet = m_api.StringToDeviceItem(usModel, strAddress, ref dic, bBitDevice);		//ユーザ登録サポート
                    if (iRet != 0)
                    {
                        break;
                    }

                    // システムデバイスのみの場合は、システムデバイス領域でなければ終了
                    if (this.Group == "guidsystemdevice")
                    {
                        // In the system group, an address outside the system area counts as
                        // invalid and is replaced.
                        if (m_api.IsSystemDeviceItem(dic) == false)
                        {
                            break;
                        }
                    }

                    // Keyence文字列の取得
                    m_api.DeviceItemToString(usModel, dic, ref strAddress, bBitDevice);
                    // An empty string here throws and ends in the catch. Text that does not start
                    // with a letter is shown whole in the edit box, with "..." selected.
                    if (Char.IsLetter(strAddress, 0) == false)
                    {
                        cb.Text = "...";
                        tb.Text = strAddress;
                        return 0;
                    }
                    else
                    {
                        // Keyenceデバイス名短縮文字取得
                        ushort dp = (ushort)(dic[2] | (dic[3] << 8));
                        string temp;

                        // dp is cast to int because the table keys were stored as boxed int, and a
                        // boxed ushort would not match them.
                        temp = (string)m_Tbl[(int)dp];
                        // A code with no name in the table falls through to the default path.
                        if (temp == null || temp == "")
                        {
                        }
                        else
                        {

                            cb.Text = temp;
                            // The name is stripped as a prefix, so "TC100" with name "TC" leaves
                            // "100" in the edit box. This relies on the text starting with that
                            // name.
                            tb.Text = strAddress.Substring(temp.Length);
                            return 0;
                        }
                    }
                } while (false);	// ゼロループ終わり


                //////////////////////////////////////////////////////////////////////
                // 【保存データが異常なので、まったく別のデバイスを割り当てる】

                byte category;

                // Category passed to GetDefaultAddress is 0 for the system group, 1 for the bit
                // group and 2 for any other group.
                if (this.Group == "guidsystemdevice")
                {
                    category = 0;
                }
                else if (this.Group == "guibitdevice")
                {
                    category = 1;
                }
                else
                {
                    category = 2;
                }

                // ユーザ登録データ指定
                // デバイスアイテム（バイナリ形式）を文字列化して
                // 保存する。
                if (m_api.GetDefaultAddress(usModel, category, ref dic) == 0
                    && m_api.DeviceItemToString(usModel, dic, ref strAddress, bBitDevice) == 0)
                {
                    // The replacement is written back as the stored address before the base class
                    // reads it, so the controls show the default.
                    m_api["dev,address"] = strAddress;

                    // 使用許可を求める
                    return base.DoDataExchange(bSave);
                }
                // Reached when no default address can be obtained or turned into text.
                return uint.MaxValue;
            }
            catch
            {
                // Any exception during loading, such as a failed cast or conversion, is reported
                // as uint.MaxValue.
                return uint.MaxValue;
            }
        }
    }
}
