using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DradeVia.Thema.Controls
{
	/// <summary>
	/// One report kind of the report type list (ReoprtItems): a choice with its title, an
	/// explanation and a picture, and the scenario file it stands for.
	/// </summary>
	public class ReportItem : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RadioButton rbTitle;
		private System.Windows.Forms.Label lblExplanation;
		private System.Windows.Forms.PictureBox pbImage;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string m_sImageFileName = "";
		private string m_sScenarioFileName = "";

		/// <summary>
		/// Raised when this item becomes the chosen one (not when it is cleared).
		/// </summary>
		public event EventHandler CheckedChanged;

		/// <summary>
		/// Raised when the item has shown its picture.
		/// </summary>
		public event EventHandler PictShowed;

		public ReportItem()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (pbImage.Image != null)
				{
					pbImage.Image.Dispose();
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportItem));
			this.rbTitle = new System.Windows.Forms.RadioButton();
			this.lblExplanation = new System.Windows.Forms.Label();
			this.pbImage = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// rbTitle
			// 
			this.rbTitle.Location = ((System.Drawing.Point)(resources.GetObject("rbTitle.Location")));
			this.rbTitle.Name = "rbTitle";
			this.rbTitle.Size = ((System.Drawing.Size)(resources.GetObject("rbTitle.Size")));
			this.rbTitle.TabIndex = ((int)(resources.GetObject("rbTitle.TabIndex")));
			this.rbTitle.Text = resources.GetString("rbTitle.Text");
			this.rbTitle.CheckedChanged += new System.EventHandler(this.rbTitle_CheckedChanged);
			// 
			// lblExplanation
			// 
			this.lblExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lblExplanation.Location")));
			this.lblExplanation.Name = "lblExplanation";
			this.lblExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lblExplanation.Size")));
			this.lblExplanation.TabIndex = ((int)(resources.GetObject("lblExplanation.TabIndex")));
			this.lblExplanation.Text = resources.GetString("lblExplanation.Text");
			// 
			// pbImage
			// 
			this.pbImage.Location = ((System.Drawing.Point)(resources.GetObject("pbImage.Location")));
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = ((System.Drawing.Size)(resources.GetObject("pbImage.Size")));
			this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbImage.TabIndex = ((int)(resources.GetObject("pbImage.TabIndex")));
			this.pbImage.TabStop = false;
			// 
			// ReportItem
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.pbImage);
			this.Controls.Add(this.lblExplanation);
			this.Controls.Add(this.rbTitle);
			this.Name = "ReportItem";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 報告の名前
		/// </summary>
		public string Title
		{
			get { return rbTitle.Text; }
			set { rbTitle.Text = value; }
		}

		/// <summary>
		/// 報告の説明
		/// </summary>
		public string Explanation
		{
			get { return lblExplanation.Text; }
			set { lblExplanation.Text = value; }
		}

		/// <summary>
		/// 報告の見本画像 (起動フォルダからの相対パス)
		/// </summary>
		public string ImageFileName
		{
			get { return m_sImageFileName; }
			set { m_sImageFileName = value; }
		}

		/// <summary>
		/// 報告のシナリオファイル (起動フォルダからの相対パス)
		/// </summary>
		public string ScenarioFileName
		{
			get { return m_sScenarioFileName; }
			set { m_sScenarioFileName = value; }
		}

		/// <summary>
		/// 選ばれているか
		/// </summary>
		public bool IsSelect
		{
			get { return rbTitle.Checked; }
			set { rbTitle.Checked = value; }
		}

		private void rbTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the item that becomes chosen reports it: the list then clears the others, and
			// their clearing must not clear this one again.
			if (!rbTitle.Checked)
			{
				return;
			}
			if (CheckedChanged != null)
			{
				CheckedChanged(this, e);
			}
			ShowPicture();
		}

		/// <summary>
		/// The chosen item shows its picture; a missing picture file leaves the box empty.
		/// </summary>
		private void ShowPicture()
		{
			string path = Path.Combine(APSTEnv.APSTApplicationInfo.GetStartUpPath(), m_sImageFileName);
			if (pbImage.Image != null || m_sImageFileName == "" || !File.Exists(path))
			{
				return;
			}
			pbImage.Image = Image.FromFile(path);
			if (PictShowed != null)
			{
				PictShowed(this, EventArgs.Empty);
			}
		}
	}
}
