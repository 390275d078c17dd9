/*
 * Shows a fixed-size modal dialog for picking a string language from a drop-down list, and keeps
 * the choice as a short index. The caller sets LanguageSetting before showing the dialog, and Load
 * preselects that index. OK stores the selected index and closes with DialogResult.OK. Cancel or
 * Escape closes with DialogResult.Cancel and leaves the stored value unchanged.
 */
using System.Timers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.Interface;
namespace BradeVel.Drivers.TELRINIA
{
    public class FrmOption : System.Windows.Forms.Form
    {
        /// <summary>
        /// Members are numbered 0 to 4 in the same order as the drop-down items, so Max equals 5.
        /// </summary>
        public enum en_StrLang:int
        {
            Japanese = 0,
            English,
            Taiwan,
            Chinese,
            Korean,
            Max
        };
        public const en_StrLang EN_STRLANG_DEFAULT = en_StrLang.Japanese;

        private System.Windows.Forms.Label lbStrLang;
        private System.Windows.Forms.ComboBox cbStrLang;
        private System.Windows.Forms.Label lbStrLangNote;
        private System.Windows.Forms.Button btEnter;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Starts at 0, the Japanese entry, until a caller or the OK button changes it.
        /// </summary>
        private short m_iStrLanguage = 0;

        public FrmOption()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing){
            if(disposing){
                if (components != null){
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts, layout and the five list items come from the form's resources.
        /// DropDownList style limits the choice to those items.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOption));
            this.lbStrLang = new System.Windows.Forms.Label();
            this.cbStrLang = new System.Windows.Forms.ComboBox();
            this.lbStrLangNote = new System.Windows.Forms.Label();
            this.btEnter = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbStrLang
            // 
            resources.ApplyResources(this.lbStrLang, "lbStrLang");
            this.lbStrLang.Name = "lbStrLang";
            // 
            // cbStrLang
            // 
            resources.ApplyResources(this.cbStrLang, "cbStrLang");
            this.cbStrLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrLang.Items.AddRange(new object[] {
            resources.GetString("cbStrLang.Items"),
            resources.GetString("cbStrLang.Items1"),
            resources.GetString("cbStrLang.Items2"),
            resources.GetString("cbStrLang.Items3"),
            resources.GetString("cbStrLang.Items4")});
            this.cbStrLang.Name = "cbStrLang";
            // 
            // lbStrLangNote
            // 
            resources.ApplyResources(this.lbStrLangNote, "lbStrLangNote");
            this.lbStrLangNote.Name = "lbStrLangNote";
            // 
            // btEnter
            // 
            resources.ApplyResources(this.btEnter, "btEnter");
            this.btEnter.Name = "btEnter";
            this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FrmOption
            // 
            this.AcceptButton = this.btEnter;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEnter);
            this.Controls.Add(this.lbStrLangNote);
            this.Controls.Add(this.cbStrLang);
            this.Controls.Add(this.lbStrLang);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmOption";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.ResumeLayout(false);
        }
        public short LanguageSetting
        {
            get { return m_iStrLanguage; }
            set 
            {
                // Values at or above Max are ignored and the previous setting is kept. Max only
                // counts the languages.
                if( value < (short)en_StrLang.Max)
                    m_iStrLanguage = value; 
            }
        }

        private void btEnter_Click(object sender, System.EventArgs e)
        {
            // The list index is stored as is, so the item order in the resources must match the
            // en_StrLang order.
            m_iStrLanguage = (short)cbStrLang.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Load runs before the first display, so any LanguageSetting assigned before showing the
        /// dialog is what gets selected.
        /// </summary>
        private void FrmOption_Load(object sender, System.EventArgs e)
        {
            // Preselects the current setting so OK without a change returns it.
            cbStrLang.SelectedIndex = m_iStrLanguage;

            // Switching TopMost on and then off brings the dialog to the front once without
            // leaving it pinned above other windows.
            TopMost = true;
            TopMost = false;
        }
    }
}
