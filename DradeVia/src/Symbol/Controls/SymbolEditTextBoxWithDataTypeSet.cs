/*
 * Derives from the symbol edit text box and overrides its two calculation-dialog hooks to show a
 * dialog with a device selector. It keeps both the address and the data type chosen in that
 * dialog, storing the data type in m_sDataType. The node type decides the name passed to the
 * dialog: the connected PLC's DLL name in the A.G.P. case, and otherwise one of two fixed strings
 * or a lookup by node ID. When AutoRegularAddress is on, the dialog's address goes through
 * GetRegularAddress, and the raw address is kept if that conversion fails. Each hook returns true
 * only when the dialog closes with OK, and leaves address and the data type unchanged otherwise.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
    /// <summary>
    /// 数据类型设定功能付きのテキストボックスです。
    /// </summary>
	public class SymbolEditTextBoxWithDataTypeSet : DradeVia.Symbol.Controls.SymbolEditTextBox
	{
		private System.ComponentModel.IContainer components = null;

		public SymbolEditTextBoxWithDataTypeSet()
		{
			// この呼び出しはデザイナ作成用で必要です。
			InitializeComponent();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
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

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof(SymbolEditTextBoxWithDataTypeSet));
            // 
            // $this
            // 
            this.AccessibleDescription =
                resources.GetString("$this.AccessibleDescription");
            this.AccessibleName =
                resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin =
                ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize =
                ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage =
                ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SymbolEditTextBoxWithDataTypeSet";
            this.RightToLeft =
                ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }

        /// <summary>
        /// A.G.P.タイプの場合の所定のダイアログを呼び出して、いろいろを評価します。
        /// </summary>
        /// <param name="parent">呼び出し元コントロール</param>
        /// <param name="address">表示させるアドレス</param>
        /// <param name="np">機番情報</param>
        /// <param name="cp">コネクトPLCオブジェクト</param>
        /// <returns>ダイアログがOKで閉じられたらtrue</returns>
        protected override bool ShowCalcDialogForAGP(Control parent, ref String address, T_NodeProperty np, T_ConnectPLC cp)
        {
            // The using block disposes the dialog, so all results are read from it before the
            // block ends.
            using (WithDeviceSelectorCalcDialog cd = new WithDeviceSelectorCalcDialog())
            {
                // The current MachineID and DataType are cast to the dialog's enum types and seed
                // it, together with the address being edited.
                cd.SetParameter(np, (PLCIDNumber)this.MachineID, (DataTypeNumber)this.DataType, address, cp.DLLName);
                
                // Blocks until the dialog closes; DialogResult is checked afterwards rather than
                // the return value.
                cd.ShowDialog(parent); //モーダルで表示
                if (cd.DialogResult == DialogResult.OK)
                {
                    if (this.AutoRegularAddress)
                    {
                        string outaddress = "";
                        // outaddress is used only when the conversion reports success.
                        if (this.GetRegularAddress(cd.Address, ref outaddress))
                        {
                           address = outaddress;//入力文字列を計算した結果を設定。
                        }
                        else
                        {
                            address = cd.Address;//入力文字列を設定。
                        }
                    }
                    else
                    {
                        address = cd.Address;//入力文字列を設定。
                    }
                    // Stored only on OK, after the address is set; the non-A.G.P. path stores it
                    // first, and both finish before returning true.
                    this.m_sDataType = (short)cd.DataType;

                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A.G.P.タイプではない場合の所定のダイアログを呼び出して、いろいろを評価します。
        /// </summary>
        /// <param name="parent">呼び出し元コントロール</param>
        /// <param name="address">表示させるアドレス</param>
        /// <param name="np">機番情報</param>
        /// <returns>ダイアログがOKで閉じられたらtrue</returns>
        protected override bool ShowCalcDialogForNonAGP(Control parent, ref String address, T_NodeProperty np)
        {
            string DLLName = "";
            // Node types other than these three leave DLLName empty, so no dialog opens and the
            // method returns false.
            switch (np.NodeType)
            {
                case T_NodeProperty.NT_VIRTUAL:
                    DLLName = ">PS";
                    break;
                case T_NodeProperty.NT_PLCNODE:
                    DLLName = ">AGP";
                    break;
                case T_NodeProperty.NT_ETHER:
                    // If this lookup yields an empty string, the method also returns false without
                    // showing a dialog.
                    DLLName = T_ConnectDriver.GetDLLName(np.NodeID);
                    break;
            }

            if (DLLName != "")
            {
                using (WithDeviceSelectorCalcDialog cd = new WithDeviceSelectorCalcDialog())
                {
                    cd.SetParameter(np, (PLCIDNumber)this.MachineID, (DataTypeNumber)this.DataType, address, DLLName);
                    cd.ShowDialog(parent); //モーダルで表示
                    if (cd.DialogResult == DialogResult.OK)
                    {
                        this.m_sDataType = (short)cd.DataType;
                        if (this.AutoRegularAddress)
                        {
                            string outaddress = "";
                            if (this.GetRegularAddress(cd.Address, ref outaddress))
                            {
                                address = outaddress;//入力文字列を計算した結果を設定。
                            }
                            else
                            {
                                address = cd.Address;//入力文字列を設定。
                            }
                        }
                        else
                        {
                            address = cd.Address;//入力文字列を設定。
                        }
                        return true;
                    }
                }
            }
            return false;
        }
	}
}
