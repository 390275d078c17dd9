/*
 * Shows a fixed grid of 21 labels from which one data type is picked with the mouse or the arrow
 * keys. The chosen label's position in al_Label is the value exposed through DataType. The
 * constructor builds the labels and fills al_Label. It then blanks, disables and unhooks every
 * label whose index is in the removal list, so those entries cannot be clicked, hovered or reached
 * by keys. Callers fill the captions through SetText and may preset DataType, which paints that
 * label in ActiveColor. A click stores the index and closes the dialog with OK, or with Cancel for
 * an empty caption when CanNullSet is false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using APSTEnv;
using ObsaTia.Controls;
using ObsaTia.Class;
using System.Collections.Generic;

namespace DradeVia.Symbol.Controls
{
    /// <summary>
    /// シンボルタイプ一覧表示選択フォームクラス
    /// </summary>
    public class DataTypeSelectorAll : SelectorDialogWithCaptionBar
    {
        /// <summary>
        /// 表示しないシンボルタイプのリスト
        /// </summary>
        private readonly List<ushort> m_removeDataTypeList;

        /// <summary>
        /// 選択中のデータ型のインデックス
        /// </summary>
        private Int16 m_iDataType;

        /// <summary>
        /// ラベルコントロールの配列
        /// </summary>
        private Label[] al_Label;

        #region ラベルコントロール

        /// <summary>
        /// The order of these declarations matches neither the layout nor the numbering; only the
        /// order in al_Label, built by InitializeControls, gives each label its data type number.
        /// </summary>
        private Label lblNone;
        private Label lbl16BitSigned;
        private Label lbl16BitUnSigned;
        private Label lbl16BitHex;
        private Label lbl16BitBCD;
        private Label lbl32BitBCD;
        private Label lbl32BitHex;
        private Label lbl32BitUnSigned;
        private Label lbl32BitSigned;
        private Label lblBit;
        private Label lblFloat;
        private Label lblDouble;
        private Label lblString;
        private Label lbl8BitSigned;
        private Label lbl8BitUnSigned;
        private Label lbl8BitHex;
        private Label lbl8BitBCD;
        private Label lblTime;
        private Label lblTOD;
        private Label lblDate;
        private Label lblDT;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backing field for CanNullSet; while it is false, DataTypeClick refuses a label whose
        /// caption is empty.
        /// </summary>
        private bool bCanNullSet;

        #endregion

        #region イベントの処理

        /// <summary>
        /// 矢印キーを押した時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //基本クラスのキーダウン
            base.OnKeyDown(e);

            // The current index is the starting point for the probe below, so with no valid
            // selection the arrow keys do nothing.
            if ((0 > m_iDataType) || (m_iDataType >= al_Label.Length))
            {
                return;
            }

            // Each arrow probes the point one pixel past an edge of the current label, and because
            // the labels touch without gaps the point falls in the neighbour. Example:
            // lbl16BitSigned spans x 106..211, y 16..31, so Right probes (213, 16) and finds
            // lbl32BitSigned, and Up probes (106, 15) and finds lblNone. A probe off the form,
            // such as Up from lblNone, yields null and nothing changes.
            Control tmp = null;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    tmp = GetChildAtPoint(new Point(al_Label[m_iDataType].Left, al_Label[m_iDataType].Top - 1));
                    break;
                case Keys.Down:
                    tmp = GetChildAtPoint(new Point(al_Label[m_iDataType].Left, al_Label[m_iDataType].Bottom + 1));
                    break;
                case Keys.Left:
                    tmp = GetChildAtPoint(new Point(al_Label[m_iDataType].Left - 1, al_Label[m_iDataType].Top));
                    break;
                case Keys.Right:
                    tmp = GetChildAtPoint(new Point(al_Label[m_iDataType].Right + 1, al_Label[m_iDataType].Top));
                    break;
                default:    //none
                    break;
            }

            if (null != tmp)
            {
                // The control found is mapped back to its index, and a removed type is skipped so
                // the selection never lands on a disabled label.
                for (Int32 nCnt = 0; nCnt < al_Label.Length; nCnt++)
                {
                    if (tmp.Equals(al_Label[nCnt]) && !m_removeDataTypeList.Contains((ushort)nCnt))
                    {
                        // The DataType setter only paints the new label, so every label is reset
                        // to the default colour first to clear the old highlight.
                        foreach (Label obj in al_Label)
                        {
                            obj.BackColor = DefaultColor;
                        }
                        DataType = (Int16)nCnt;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;	/* ダイアログを閉じる */
        }

        /// <summary>
        /// シンボルタイプ選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataTypeClick(object sender, EventArgs e)
        {
            // Preset to Cancel so that a sender not found in al_Label still closes the dialog
            // without a choice.
            DialogResult = DialogResult.Cancel;
            for (Int32 nCnt = 0; nCnt < al_Label.Length; nCnt++)
            {
                if (sender.Equals(al_Label[nCnt]))
                {
                    // A label with an empty caption counts as a null choice and is accepted only
                    // when CanNullSet is true.
                    if (!bCanNullSet && al_Label[nCnt].Text == "")
                    {//ヌルセットが不可能で、ラベルが空ならば

                        //終了
                        DialogResult = DialogResult.Cancel;
                        return;
                    }
                    DataType = (Int16)nCnt;
                    // Assigning DialogResult on a modal form closes it; ShowDialog then returns OK
                    // and the caller reads DataType.
                    DialogResult = DialogResult.OK; /* ダイアログを閉じる */
                    return;
                }
            }
        }

        /// <summary>
        /// Activeカラーで表示しない状態で、Selectカラーに変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            // The active label keeps ActiveColor, so hover colouring goes only to the other
            // labels, or to all of them when no valid index is selected.
            if ((0 > m_iDataType) || (m_iDataType >= al_Label.Length) || !al_Label[m_iDataType].Equals(sender))
            {
                ((Label)sender).BackColor = SelectColor;
            }
        }

        /// <summary>
        /// Activeカラーで表示しない状態で、Defaultカラーに変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseLeave(object sender, EventArgs e)
        {
            // Mirror of Label_MouseEnter: restores the default colour on leave without touching
            // the active label.
            if ((0 > m_iDataType) || (m_iDataType >= al_Label.Length) || !al_Label[m_iDataType].Equals(sender))
            {
                ((Label)sender).BackColor = DefaultColor;
            }
        }

        #endregion

        /// <summary>
        /// 指定されたインデックスのLabelコントロールを取得する
        /// </summary>
        public Label this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing.
                if (0 <= index && index < al_Label.Length)
                {
                    return al_Label[index];
                }
                return null;
            }
        }

        /// <summary>
        /// データタイププロパティ
        /// </summary>
        public Int16 DataType
        {
            get
            {
                return m_iDataType;
            }
            set
            {
                // An index above the name table length, or one in the removal list, falls back to
                // 0. Example: with type 3 removed, setting 3 stores 0 and highlights lblNone.
                if (value > T_Symbol.DataTypeName.Length || m_removeDataTypeList.Contains((ushort)value))
                {
                    m_iDataType = 0;
                }
                else
                {
                    m_iDataType = value;
                }

                // The previously active label is not repainted here, so a caller that switches the
                // selection must clear it first, as OnKeyDown does.
                if (0 <= m_iDataType && m_iDataType < al_Label.Length)
                {
                    if (!m_removeDataTypeList.Contains((ushort)m_iDataType))
                    {
                        al_Label[m_iDataType].BackColor = ActiveColor;
                    }
                }
            }
        }

        /// <summary>
        /// シンボルタイプのテキスト設定
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string[] text)
        {
            // Copies only as many captions as both arrays hold, and removed indexes are skipped so
            // they stay blank.
            for (int i = 0; i < text.Length && i < al_Label.Length; i++)
            {
                if (!m_removeDataTypeList.Contains((ushort)i))
                {
                    al_Label[i].Text = text[i];
                }
            }
            // Whatever text[0] held, the none label and the window title always take these
            // localized strings.
            lblNone.Text = StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_None);
            this.Text = StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);
        }

        public DataTypeSelectorAll(params ushort[] removeDataTypes)
            : base()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // The removal loop below indexes al_Label, so the array must be built here, after
            // InitializeComponent has created the labels.
            InitializeControls();

            //表示しないシンボルタイプを無効化する
            m_removeDataTypeList = new List<ushort>(removeDataTypes);
            // Each value indexes al_Label directly and must be below 21, or the indexing throws.
            // Delegates built from the same method and target compare equal, so -= detaches the
            // handlers InitializeComponent attached. A duplicate value only repeats a removal that
            // does nothing.
            foreach (ushort type in m_removeDataTypeList)
            {
                al_Label[type].Text = "";
                al_Label[type].Enabled = false;
                al_Label[type].Click -= new EventHandler(this.DataTypeClick);
                al_Label[type].MouseEnter -= new EventHandler(this.Label_MouseEnter);
                al_Label[type].MouseLeave -= new EventHandler(this.Label_MouseLeave);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the labels belong to Controls and are
            // disposed by the base form.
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
        /// When true, a label with an empty caption may be chosen and the dialog returns OK.
        /// </summary>
        public Boolean CanNullSet
        {
            set
            {
                bCanNullSet = value;
            }
            get
            {
                return bCanNullSet;
            }
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Lays out lblNone across the top row (530×16) and the other labels in five 106-pixel
        /// columns of four 16-pixel rows, edge to edge, filling the 530×80 client area. The
        /// one-pixel probes in OnKeyDown depend on this gapless grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNone = new System.Windows.Forms.Label();
            this.lbl16BitSigned = new System.Windows.Forms.Label();
            this.lbl16BitUnSigned = new System.Windows.Forms.Label();
            this.lbl16BitHex = new System.Windows.Forms.Label();
            this.lbl16BitBCD = new System.Windows.Forms.Label();
            this.lbl32BitBCD = new System.Windows.Forms.Label();
            this.lbl32BitHex = new System.Windows.Forms.Label();
            this.lbl32BitUnSigned = new System.Windows.Forms.Label();
            this.lbl32BitSigned = new System.Windows.Forms.Label();
            this.lblBit = new System.Windows.Forms.Label();
            this.lblFloat = new System.Windows.Forms.Label();
            this.lblDouble = new System.Windows.Forms.Label();
            this.lblString = new System.Windows.Forms.Label();
            this.lbl8BitSigned = new System.Windows.Forms.Label();
            this.lbl8BitUnSigned = new System.Windows.Forms.Label();
            this.lbl8BitHex = new System.Windows.Forms.Label();
            this.lbl8BitBCD = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTOD = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDT = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNone
            // 
            this.lblNone.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNone.Location = new System.Drawing.Point(0, 0);
            this.lblNone.Name = "lblNone";
            this.lblNone.Size = new System.Drawing.Size(530, 16);
            this.lblNone.TabIndex = 0;
            this.lblNone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNone.Click += new System.EventHandler(this.DataTypeClick);
            this.lblNone.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblNone.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl8BitSigned
            // 
            this.lbl8BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl8BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8BitSigned.Location = new System.Drawing.Point(0, 16);
            this.lbl8BitSigned.Name = "lbl8BitSigned";
            this.lbl8BitSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl8BitSigned.TabIndex = 2;
            this.lbl8BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl8BitSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl8BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl8BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl8BitUnSigned
            // 
            this.lbl8BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl8BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8BitUnSigned.Location = new System.Drawing.Point(0, 32);
            this.lbl8BitUnSigned.Name = "lbl8BitUnSigned";
            this.lbl8BitUnSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl8BitUnSigned.TabIndex = 3;
            this.lbl8BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl8BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl8BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl8BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl8BitHex
            // 
            this.lbl8BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl8BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8BitHex.Location = new System.Drawing.Point(0, 48);
            this.lbl8BitHex.Name = "lbl8BitHex";
            this.lbl8BitHex.Size = new System.Drawing.Size(106, 16);
            this.lbl8BitHex.TabIndex = 4;
            this.lbl8BitHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl8BitHex.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl8BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl8BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl8BitBCD
            // 
            this.lbl8BitBCD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl8BitBCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl8BitBCD.Location = new System.Drawing.Point(0, 64);
            this.lbl8BitBCD.Name = "lbl8BitBCD";
            this.lbl8BitBCD.Size = new System.Drawing.Size(106, 16);
            this.lbl8BitBCD.TabIndex = 5;
            this.lbl8BitBCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl8BitBCD.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl8BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl8BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl16BitSigned
            // 
            this.lbl16BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl16BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl16BitSigned.Location = new System.Drawing.Point(106, 16);
            this.lbl16BitSigned.Name = "lbl16BitSigned";
            this.lbl16BitSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl16BitSigned.TabIndex = 6;
            this.lbl16BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl16BitSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl16BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl16BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl16BitUnSigned
            // 
            this.lbl16BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl16BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl16BitUnSigned.Location = new System.Drawing.Point(106, 32);
            this.lbl16BitUnSigned.Name = "lbl16BitUnSigned";
            this.lbl16BitUnSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl16BitUnSigned.TabIndex = 7;
            this.lbl16BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl16BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl16BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl16BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl16BitHex
            // 
            this.lbl16BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl16BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl16BitHex.Location = new System.Drawing.Point(106, 48);
            this.lbl16BitHex.Name = "lbl16BitHex";
            this.lbl16BitHex.Size = new System.Drawing.Size(106, 16);
            this.lbl16BitHex.TabIndex = 8;
            this.lbl16BitHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl16BitHex.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl16BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl16BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl16BitBCD
            // 
            this.lbl16BitBCD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl16BitBCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl16BitBCD.Location = new System.Drawing.Point(106, 64);
            this.lbl16BitBCD.Name = "lbl16BitBCD";
            this.lbl16BitBCD.Size = new System.Drawing.Size(106, 16);
            this.lbl16BitBCD.TabIndex = 9;
            this.lbl16BitBCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl16BitBCD.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl16BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl16BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl32BitBCD
            // 
            this.lbl32BitBCD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl32BitBCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl32BitBCD.Location = new System.Drawing.Point(212, 64);
            this.lbl32BitBCD.Name = "lbl32BitBCD";
            this.lbl32BitBCD.Size = new System.Drawing.Size(106, 16);
            this.lbl32BitBCD.TabIndex = 13;
            this.lbl32BitBCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl32BitBCD.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl32BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl32BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl32BitHex
            // 
            this.lbl32BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl32BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl32BitHex.Location = new System.Drawing.Point(212, 48);
            this.lbl32BitHex.Name = "lbl32BitHex";
            this.lbl32BitHex.Size = new System.Drawing.Size(106, 16);
            this.lbl32BitHex.TabIndex = 12;
            this.lbl32BitHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl32BitHex.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl32BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl32BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl32BitUnSigned
            // 
            this.lbl32BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl32BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl32BitUnSigned.Location = new System.Drawing.Point(212, 32);
            this.lbl32BitUnSigned.Name = "lbl32BitUnSigned";
            this.lbl32BitUnSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl32BitUnSigned.TabIndex = 11;
            this.lbl32BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl32BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl32BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl32BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lbl32BitSigned
            // 
            this.lbl32BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lbl32BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl32BitSigned.Location = new System.Drawing.Point(212, 16);
            this.lbl32BitSigned.Name = "lbl32BitSigned";
            this.lbl32BitSigned.Size = new System.Drawing.Size(106, 16);
            this.lbl32BitSigned.TabIndex = 10;
            this.lbl32BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl32BitSigned.Click += new System.EventHandler(this.DataTypeClick);
            this.lbl32BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lbl32BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblBit
            // 
            this.lblBit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblBit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBit.Location = new System.Drawing.Point(318, 16);
            this.lblBit.Name = "lblBit";
            this.lblBit.Size = new System.Drawing.Size(106, 16);
            this.lblBit.TabIndex = 14;
            this.lblBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBit.Click += new System.EventHandler(this.DataTypeClick);
            this.lblBit.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblBit.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblFloat
            // 
            this.lblFloat.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblFloat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFloat.Location = new System.Drawing.Point(318, 32);
            this.lblFloat.Name = "lblFloat";
            this.lblFloat.Size = new System.Drawing.Size(106, 16);
            this.lblFloat.TabIndex = 15;
            this.lblFloat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFloat.Click += new System.EventHandler(this.DataTypeClick);
            this.lblFloat.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblFloat.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblDouble
            // 
            this.lblDouble.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDouble.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDouble.Location = new System.Drawing.Point(318, 48);
            this.lblDouble.Name = "lblDouble";
            this.lblDouble.Size = new System.Drawing.Size(106, 16);
            this.lblDouble.TabIndex = 16;
            this.lblDouble.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDouble.Click += new System.EventHandler(this.DataTypeClick);
            this.lblDouble.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblDouble.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblString
            // 
            this.lblString.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblString.Location = new System.Drawing.Point(318, 64);
            this.lblString.Name = "lblString";
            this.lblString.Size = new System.Drawing.Size(106, 16);
            this.lblString.TabIndex = 17;
            this.lblString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblString.Click += new System.EventHandler(this.DataTypeClick);
            this.lblString.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblString.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTime.Location = new System.Drawing.Point(424, 16);
            this.lblTime.Name = "lblString";
            this.lblTime.Size = new System.Drawing.Size(106, 16);
            this.lblTime.TabIndex = 18;
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Click += new System.EventHandler(this.DataTypeClick);
            this.lblTime.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblTime.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblTOD
            // 
            this.lblTOD.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblTOD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTOD.Location = new System.Drawing.Point(424, 32);
            this.lblTOD.Name = "lblString";
            this.lblTOD.Size = new System.Drawing.Size(106, 16);
            this.lblTOD.TabIndex = 19;
            this.lblTOD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTOD.Click += new System.EventHandler(this.DataTypeClick);
            this.lblTOD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblTOD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDate.Location = new System.Drawing.Point(424, 48);
            this.lblDate.Name = "lblString";
            this.lblDate.Size = new System.Drawing.Size(106, 16);
            this.lblDate.TabIndex = 20;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDate.Click += new System.EventHandler(this.DataTypeClick);
            this.lblDate.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblDate.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblDT
            // 
            this.lblDT.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblDT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDT.Location = new System.Drawing.Point(424, 64);
            this.lblDT.Name = "lblString";
            this.lblDT.Size = new System.Drawing.Size(106, 16);
            this.lblDT.TabIndex = 21;
            this.lblDT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDT.Click += new System.EventHandler(this.DataTypeClick);
            this.lblDT.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblDT.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // DataTypeSelectorAll
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(530, 80);
            this.Controls.Add(this.lblDT);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTOD);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblString);
            this.Controls.Add(this.lblDouble);
            this.Controls.Add(this.lblFloat);
            this.Controls.Add(this.lblBit);
            this.Controls.Add(this.lbl32BitBCD);
            this.Controls.Add(this.lbl32BitHex);
            this.Controls.Add(this.lbl32BitUnSigned);
            this.Controls.Add(this.lbl32BitSigned);
            this.Controls.Add(this.lbl16BitBCD);
            this.Controls.Add(this.lbl16BitHex);
            this.Controls.Add(this.lbl16BitUnSigned);
            this.Controls.Add(this.lbl16BitSigned);
            this.Controls.Add(this.lbl8BitBCD);
            this.Controls.Add(this.lbl8BitHex);
            this.Controls.Add(this.lbl8BitUnSigned);
            this.Controls.Add(this.lbl8BitSigned);
            this.Controls.Add(this.lblNone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DataTypeSelectorAll";
            this.Text = "DataTypeSelectorAll";
            this.ResumeLayout(false);

        }
        #endregion

        #region コントロールの初期化メソッド

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeControls()
        {
            // The position in this array is the data type number used by DataType, SetText and the
            // removal list. Index 0 is lblNone and 1 is lblBit, followed by the 16-bit, 32-bit,
            // Float, Double, String, 8-bit and time labels, which differs from the on-screen
            // order.
            al_Label = new Label[] {
			lblNone,
			lblBit,
			lbl16BitSigned,
			lbl16BitUnSigned,
			lbl16BitHex,
			lbl16BitBCD,
			lbl32BitSigned,
			lbl32BitUnSigned,
			lbl32BitHex,
			lbl32BitBCD,
			lblFloat,
			lblDouble,
			lblString,
			lbl8BitSigned,
			lbl8BitUnSigned,
			lbl8BitHex,
			lbl8BitBCD,
            lblTime,
            lblTOD,
            lblDate,
            lblDT,
		};
        }
        #endregion

        #region 変数
        /// <summary>
        /// デフォルトのラベルの背景色
        /// </summary>
        private readonly Color DefaultColor = SystemColors.ControlLight;

        /// <summary>
        /// 選択中のラベルの背景色
        /// </summary>
        private readonly Color SelectColor = SystemColors.ControlLightLight;

        /// <summary>
        /// 表示中のラベルの背景色
        /// </summary>
        private readonly Color ActiveColor = SystemColors.InactiveCaption;
        #endregion


    }
}
