/*
 * A modal dialog with one check box. The caller sets NoDoubleControl before showing it and reads
 * it back after OK. Both buttons close by their DialogResult, so nothing here stores the value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.TELRINIA
{
    /// <summary>
    /// User option of the SIO page (shown only when TELRINIA.opt enables it): whether double
    /// control is suppressed in 1:N binary communication.
    /// </summary>
    public class FrmUserOption : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox ckNoDoubleControl;
        private System.Windows.Forms.Button btEnter;
        private System.Windows.Forms.Button btCancel;

        public FrmUserOption()
        {
            InitializeComponent();

            System.Resources.ResourceManager res = new System.Resources.ResourceManager(string.Format("{0}.String", GetType().Namespace), System.Reflection.Assembly.GetExecutingAssembly());
            // The title and check box text come from the String resources, while the button
            // captions stay as the designer code sets them.
            this.Text = res.GetString("UserOption");
            ckNoDoubleControl.Text = res.GetString("DuplicateOperation");
        }

        /// <summary>
        /// Double control is suppressed (the box is checked).
        /// </summary>
        public bool NoDoubleControl
        {
            // Reads the box itself, so after Cancel it still gives whatever the user left checked;
            // only the dialog result tells OK from Cancel.
            get { return ckNoDoubleControl.Checked; }
            set { ckNoDoubleControl.Checked = value; }
        }

        private void InitializeComponent()
        {
            this.ckNoDoubleControl = new System.Windows.Forms.CheckBox();
            this.btEnter = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckNoDoubleControl
            // 
            this.ckNoDoubleControl.Location = new System.Drawing.Point(12, 12);
            this.ckNoDoubleControl.Name = "ckNoDoubleControl";
            this.ckNoDoubleControl.Size = new System.Drawing.Size(234, 20);
            this.ckNoDoubleControl.TabIndex = 0;
            // 
            // btEnter
            // 
            this.btEnter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnter.Location = new System.Drawing.Point(90, 44);
            this.btEnter.Name = "btEnter";
            this.btEnter.Size = new System.Drawing.Size(75, 23);
            this.btEnter.TabIndex = 1;
            this.btEnter.Text = "OK";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(171, 44);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            // 
            // FrmUserOption
            // 
            this.AcceptButton = this.btEnter;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(258, 79);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEnter);
            this.Controls.Add(this.ckNoDoubleControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
