/*
 * Builds the Status page: a menu docked on the left, a splitter, and a panel of labels set out as
 * a grid. The grid has a title, a header row for file and build, then one row for the project open
 * here and one for the project the server runtime has loaded. The constructor lays out the
 * controls and fills the fixed captions from StringManager. The file and build labels stay blank
 * until Reset is called, and each later Reset call refreshes both rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;

namespace CALLEVO.Status
{
	/// <summary>
	/// The Status page: the monitor menu, and the project open here beside the one the server
	/// runtime has loaded (the monitors work on the loaded one).
	/// </summary>
	public class StatusMain : System.Windows.Forms.UserControl
	{
		internal MenuBox ucMenuBox;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblFileTitle;
		private System.Windows.Forms.Label lblBuildTitle;
		private System.Windows.Forms.Label lblStudioProject;
		private System.Windows.Forms.Label lblStudioFile;
		private System.Windows.Forms.Label lblStudioBuild;
		private System.Windows.Forms.Label lblServerProject;
		private System.Windows.Forms.Label lblServerFile;
		private System.Windows.Forms.Label lblServerBuild;

		public StatusMain()
		{
			InitializeComponent();
			InitializeString();
		}

		private void InitializeComponent()
		{
			this.ucMenuBox = new CALLEVO.Status.MenuBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.lblTitle = NewLabel("lblTitle", 16, 16, 376);
			this.lblFileTitle = NewLabel("lblFileTitle", 160, 48, 400);
			this.lblBuildTitle = NewLabel("lblBuildTitle", 568, 48, 48);
			this.lblStudioProject = NewLabel("lblStudioProject", 16, 72, 136);
			this.lblStudioFile = NewLabel("lblStudioFile", 160, 72, 400);
			this.lblStudioBuild = NewLabel("lblStudioBuild", 568, 72, 48);
			this.lblServerProject = NewLabel("lblServerProject", 16, 120, 136);
			this.lblServerFile = NewLabel("lblServerFile", 160, 120, 400);
			this.lblServerBuild = NewLabel("lblServerBuild", 568, 120, 48);
			// A path wraps at its folders onto a second line.
			this.lblStudioFile.Height = this.lblServerFile.Height = 40;
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			this.ucMenuBox.Dock = DockStyle.Left;
			this.ucMenuBox.Name = "ucMenuBox";
			this.splitter1.Location = new Point(this.ucMenuBox.Width, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			this.pnlMain.Dock = DockStyle.Fill;
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Controls.AddRange(new Control[] {
				this.lblTitle, this.lblFileTitle, this.lblBuildTitle,
				this.lblStudioProject, this.lblStudioFile, this.lblStudioBuild,
				this.lblServerProject, this.lblServerFile, this.lblServerBuild });
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.ucMenuBox);
			this.Name = "StatusMain";
			this.Size = new Size(1000, 480);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every label is 20 pixels high, and x, y and width place it in one of the grid's columns,
		/// which start at 16, 160 and 568.
		/// </summary>
		private static Label NewLabel(string name, int x, int y, int width)
		{
			Label label = new Label();
			label.Name = name;
			label.Location = new Point(x, y);
			label.Size = new Size(width, 20);
			return label;
		}

		private void InitializeString()
		{
			lblTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblTitle_Text);
			lblFileTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblFileTitle_Text);
			lblBuildTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblBuildTitle_Text);
			lblStudioProject.Text = StringManager.GetString(SMK.APST_Status_StatusMain_ProStudioOpenProject);
			lblServerProject.Text = StringManager.GetString(SMK.APST_Status_StatusMain_ProServerLoadProject);
		}

		/// <summary>
		/// Shows the open project and its last logged build beside the project and build the
		/// server runtime has loaded (empty while it runs none).
		/// </summary>
		public void Reset()
		{
			lblStudioFile.Text = APSTManager.NpjFile;
			// The build shown is the last one in the project log, not one read from the file.
			lblStudioBuild.Text = T_NpjLog.GetLastNpjBuildNumber().ToString();

			string loaded_path;
			int loaded_build;
			// When no server runtime is running, both server labels are cleared so that an earlier
			// Reset does not leave a stale path or build on screen.
			if (UnManageDLLCaller.IsProServerRunning(out loaded_path, out loaded_build))
			{
				lblServerFile.Text = loaded_path;
				lblServerBuild.Text = loaded_build.ToString();
			}
			else
			{
				lblServerFile.Text = "";
				lblServerBuild.Text = "";
			}
		}
	}
}
