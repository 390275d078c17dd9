/*
 * Edits four LAN settings held in NumericUpDown controls (my port, timeout, retry, transmit wait)
 * and starts in client mode. DoDataExchange runs one setter per control in a fixed order. Each
 * setter checks the control's text length and parses it. On save it reverts an out-of-range entry
 * to the last accepted value, then passes the control to DDX_Text with its "[lan]" key. Each
 * setter then records the control's Value in its field, which becomes the fallback for the next
 * exchange.
 */
using System;
using System.Runtime;
using BradeVel.BaseClasses.EditDriver;
using System.Windows.Forms;

namespace BradeVel.Drivers.PELTETIX_MODT
{
    /// <summary>
    /// PortLANControl の概要の説明です。
    /// </summary>
    public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
    {
        #region メンバー

        /// <summary>
        /// Last accepted value for each control, used to restore a rejected entry; these starting
        /// values apply until the first exchange.
        /// </summary>
        private decimal decMyPortOldVal = 1024;
        private decimal decTimeoutOldVal = 10;
        private decimal decRetryOldVal = 2;
        private decimal decTxWaitOldVal = 0;


        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PortLANControl()
        {
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // デフォルトはクライアント
            TcpMode = PortLANControl.enMode.Client;

            // The control is looked up by name, so the cast needs "udMyPort" to be a
            // NumericUpDown; these limits match the range SetMyPort checks on save.
            NumericUpDown ctrl = (NumericUpDown)ControlGet("udMyPort");
            ctrl.Minimum = 1024;
            ctrl.Maximum = 65535;
        }

        #endregion

        #region オーバーライドメソッド

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on an explicit dispose; the base class is
            // called in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region プライベートメソッド

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Settings are exchanged in a fixed order: port, timeout, retry, transmit wait.
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            // MyPort値のチェック
            SetMyPort(bSave);

            // Timeout値のチェック
            SetTimeoutValue(bSave);

            // Retry値のチェック
            SetRetryValue(bSave);

            // TxWait値のチェック
            SetTxWaitValue(bSave);

            // Returns 0 whatever the setters did; a rejected entry is reverted rather than
            // reported.
            return 0;
        }

        /// <summary>
        /// タイムアウト値のエディットコントロールを管理する
        /// </summary>
        /// <param name="bSave">
        /// DDXと同様の値 FALSE...値の取得 TRUE...値の書き込み
        /// </param>
        private void SetTimeoutValue(bool bSave)
        {
            NumericUpDown ctrl = (NumericUpDown)ControlGet("udTimeout");
            // Text longer than three characters cannot be a valid timeout, so the else branch
            // reverts it even when loading.
            if (ctrl.Text.Length <= 3)
            { // 数値に変換するかをチェック
                uint uiVal;
                // Text that fails to parse becomes UInt32.MaxValue so the range check below
                // rejects it; for example "abc" is reverted.
                if (!UInt32.TryParse(ctrl.Text, out uiVal)) uiVal = UInt32.MaxValue;

                if (bSave == true) // 値の設定(コントロールの値から)
                {
                    // Example: with the previous value 10, entering "200" on save fails because
                    // 127 < 200, and the control goes back to 10.
                    if (uiVal < 1 || 127 < uiVal) // 範囲から外れてたら
                    {
                        ctrl.Text = decTimeoutOldVal.ToString();
                        ctrl.Value = decTimeoutOldVal;
                    }
                }
            }
            else // 変換できないほど大きかったら
            {
                // Both Text and Value are reset so that the shown text and the numeric value agree
                // before DDX_Text runs.
                ctrl.Text = decTimeoutOldVal.ToString();
                ctrl.Value = decTimeoutOldVal;
            }
            // 値の保存をやっています
            DDX_Text(bSave, ctrl, "[lan],timeout");

            // Whatever Value the control holds after the exchange becomes the fallback for the
            // next call.
            decTimeoutOldVal = ctrl.Value;
        }

        /// <summary>
        /// MyPort値のエディットコントロールを管理する
        /// </summary>
        /// <param name="bSave">
        /// DDXと同様の値 FALSE...値の取得 TRUE...値の書き込み
        /// </param>
        private void SetMyPort(bool bSave)
        {
            NumericUpDown ctrl = (NumericUpDown)ControlGet("udMyPort");
            // Five characters are enough for 65535; longer text is reverted to the previous port.
            if (ctrl.Text.Length <= 5)
            { // 数値に変換するかをチェック
                uint uiVal;
                if (!UInt32.TryParse(ctrl.Text, out uiVal)) uiVal = UInt32.MaxValue;

                if (bSave == true) // 値の設定(コントロールの値から)
                {
                    // Same range as the Minimum and Maximum set in the constructor; for example
                    // "80" on save reverts to the last port, which starts at 1024.
                    if (uiVal < 1024 || 65535 < uiVal) // 範囲から外れてたら
                    {
                        ctrl.Text = decMyPortOldVal.ToString();
                        ctrl.Value = decMyPortOldVal;

                    }
                }
            }
            else // 変換できないほど大きかったら
            {
                ctrl.Text = decMyPortOldVal.ToString();
                ctrl.Value = decMyPortOldVal;
            }
            // 値の保存をやっています
            DDX_Text(bSave, ctrl, "[lan],myport");

            decMyPortOldVal = ctrl.Value;
        }

        /// <summary>
        /// Retry値のエディットコントロールを管理する
        /// </summary>
        /// <param name="bSave">
        /// DDXと同様の値 FALSE...値の取得 TRUE...値の書き込み
        /// </param>
        private void SetRetryValue(bool bSave)
        {
            NumericUpDown ctrl = (NumericUpDown)ControlGet("udRetry");
            if (ctrl.Text.Length <= 3)
            { // 数値に変換するかをチェック
                uint uiVal;
                if (!UInt32.TryParse(ctrl.Text, out uiVal)) uiVal = UInt32.MaxValue;

                if (bSave == true) // 値の設定(コントロールの値から)
                {
                    // Any parsed value up to 255 passes here, while text that does not parse,
                    // mapped to UInt32.MaxValue, is reverted to the previous retry count, which
                    // starts at 2.
                    if (uiVal < 0 || 255 < uiVal) // 範囲から外れてたら
                    {
                        ctrl.Text = decRetryOldVal.ToString();
                        ctrl.Value = decRetryOldVal;
                    }
                }
            }
            else // 変換できないほど大きかったら
            {
                ctrl.Text = decRetryOldVal.ToString();
                ctrl.Value = decRetryOldVal;
            }
            // 値の保存をやっています
            DDX_Text(bSave, ctrl, "[lan],retry");

            decRetryOldVal = ctrl.Value;
        }

        /// <summary>
        /// TxWait値のエディットコントロールを管理する
        /// </summary>
        /// <param name="bSave">
        /// DDXと同様の値 FALSE...値の取得 TRUE...値の書き込み
        /// </param>
        private void SetTxWaitValue(bool bSave)
        {
            NumericUpDown ctrl = (NumericUpDown)ControlGet("udTxWait");
            if (ctrl.Text.Length <= 3)
            { // 数値に変換するかをチェック
                uint uiVal;
                if (!UInt32.TryParse(ctrl.Text, out uiVal)) uiVal = UInt32.MaxValue;

                if (bSave == true) // 値の設定(コントロールの値から)
                {
                    // Same rule as for retry: "300" or non-numeric text on save goes back to the
                    // previous wait, which starts at 0.
                    if (uiVal < 0 || 255 < uiVal) // 範囲から外れてたら
                    {
                        ctrl.Text = decTxWaitOldVal.ToString();
                        ctrl.Value = decTxWaitOldVal;
                    }
                }
            }
            else // 変換できないほど大きかったら
            {
                ctrl.Text = decTxWaitOldVal.ToString();
                ctrl.Value = decTxWaitOldVal;
            }
            // 値の保存をやっています
            DDX_Text(bSave, ctrl, "[lan],txwait");

            // Stored after DDX_Text, so the fallback matches the control as DDX_Text leaves it, on
            // load as well as on save.
            decTxWaitOldVal = ctrl.Value;
        }
        #endregion
    }
}
