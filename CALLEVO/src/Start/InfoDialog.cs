using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;

namespace CALLEVO.Start
{
	/// <summary>
	/// Shows one of the Start page's information texts (a rich-text document) until closed.
	/// </summary>
	public class InfoDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RichTextBox rtbInfo;
		private System.Windows.Forms.Button btnOK;

		public InfoDialog()
		{
			InitializeComponent();
			btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
		}

		private void InitializeComponent()
		{
			this.rtbInfo = new System.Windows.Forms.RichTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.rtbInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rtbInfo.Location = new Point(8, 8);
			this.rtbInfo.Name = "rtbInfo";
			this.rtbInfo.ReadOnly = true;
			this.rtbInfo.Size = new Size(476, 300);
			this.rtbInfo.TabIndex = 1;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(409, 316);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(492, 347);
			this.Controls.Add(this.rtbInfo);
			this.Controls.Add(this.btnOK);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "InfoDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The text shown: a rich-text document, or plain text (the empty text the Start page gives
		/// when its file could not be read).
		/// </summary>
		public string InfoString
		{
			get { return rtbInfo.Rtf; }
			set
			{
				if (value.StartsWith(@"{\rtf"))
					rtbInfo.Rtf = value;
				else
					rtbInfo.Text = value;
			}
		}
	}
}
