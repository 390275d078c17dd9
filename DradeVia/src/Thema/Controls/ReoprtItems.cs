/*
 * Builds a vertical list of report items from a tab-separated file in the application start-up
 * folder and keeps at most one of them selected. Each line with exactly four fields becomes a
 * ReportItem (title, image file, explanation with literal "\n" turned into line breaks, scenario
 * file), stacked top to bottom on an inner panel whose height becomes the sum of the item heights.
 * The first item starts selected; when an item's checked state changes, all the others are
 * deselected, and SelectedItem returns the first selected one or null. Showing an item's picture
 * scrolls it into view, and resizing keeps the panel clear of the vertical scroll bar.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ObsaTia;
using ObsaTia.Class;

namespace DradeVia.Thema.Controls
{
	/// <summary>
	/// ReoprtItems の概要の説明です。
	/// </summary>
	public class ReoprtItems : System.Windows.Forms.UserControl
	{
		///////////////////////////////////////////////////////////////////
		//
		//	インスタンス変数
		//
		///////////////////////////////////////////////////////////////////
		private System.Windows.Forms.Panel pnlItem;
		///// <summary>
		///// 必要なデザイナ変数です。
		///// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the ReportItem controls in file order; the same objects are also children of
		/// pnlItem.
		/// </summary>
		private ArrayList m_alItems		= new ArrayList();

		///////////////////////////////////////////////////////////////////
		//
		//	メソッド
		//
		///////////////////////////////////////////////////////////////////
		public ReoprtItems()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeControls();
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReoprtItems));
			this.pnlItem = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlItem
			// 
			this.pnlItem.AccessibleDescription = resources.GetString("pnlItem.AccessibleDescription");
			this.pnlItem.AccessibleName = resources.GetString("pnlItem.AccessibleName");
			this.pnlItem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlItem.Anchor")));
			this.pnlItem.AutoScroll = ((bool)(resources.GetObject("pnlItem.AutoScroll")));
			this.pnlItem.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlItem.AutoScrollMargin")));
			this.pnlItem.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlItem.AutoScrollMinSize")));
			this.pnlItem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlItem.BackgroundImage")));
			this.pnlItem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlItem.Dock")));
			this.pnlItem.Enabled = ((bool)(resources.GetObject("pnlItem.Enabled")));
			this.pnlItem.Font = ((System.Drawing.Font)(resources.GetObject("pnlItem.Font")));
			this.pnlItem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlItem.ImeMode")));
			this.pnlItem.Location = ((System.Drawing.Point)(resources.GetObject("pnlItem.Location")));
			this.pnlItem.Name = "pnlItem";
			this.pnlItem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlItem.RightToLeft")));
			this.pnlItem.Size = ((System.Drawing.Size)(resources.GetObject("pnlItem.Size")));
			this.pnlItem.TabIndex = ((int)(resources.GetObject("pnlItem.TabIndex")));
			this.pnlItem.Text = resources.GetString("pnlItem.Text");
			this.pnlItem.Visible = ((bool)(resources.GetObject("pnlItem.Visible")));
			// 
			// ReoprtItems
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlItem);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ReoprtItems";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region override や イベントハンドラ
		///////////////////////////////////////////////////////////////////
		//
		//	override や イベントハンドラ
		//
		///////////////////////////////////////////////////////////////////
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// Leaves room for the vertical scroll bar so the panel does not cover it.
			pnlItem.Width = this.Width - SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>
		/// Radio-style behaviour: every item other than the sender is deselected, whatever the
		/// sender's own new state.
		/// </summary>
		private void ItemSelectedChanged(object sender, System.EventArgs e)
		{
			for ( int i = 0; i < m_alItems.Count; i++)
			{
				if (!sender.Equals(m_alItems[i]))
				{
					((ReportItem)m_alItems[i]).IsSelect = false;
				}
			}
		}

		#endregion

		#region public プロパティ
		///////////////////////////////////////////////////////////////////
		//
		//	public プロパティ
		//
		///////////////////////////////////////////////////////////////////
		public ReportItem SelectedItem
		{
			get
			{
				// Returns the first selected item in file order, or null when none is selected.
				for ( int i = 0; i < m_alItems.Count; i++)
				{
					if (((ReportItem)m_alItems[i]).IsSelect)
					{
						return (ReportItem)m_alItems[i];
					}
				}

				return null;
			}
		}
		#endregion

		#region private メソッド
		///////////////////////////////////////////////////////////////////
		//
		//	private メソッド
		//
		///////////////////////////////////////////////////////////////////
		private void InitializeControls()
		{
			string fileName = APSTEnv.APSTApplicationInfo.GetStartUpPath() + "\\" + APSTDef.REPORT_FILE;
			// A missing file leaves the list empty.
			if(File.Exists(fileName))
			{
				try
				{
					using ( System.IO.StreamReader sr = File.OpenText(fileName) )                
					{
						
						int iPos = 0;
						string s;
						while ( (s = sr.ReadLine ()) != null ) 
						{
							string[] ar = s.Split(new char[]{'\t'});
							// Lines without exactly four tab-separated fields are skipped.
							if (  ar.Length==4)
							{
								ar[2] = ar[2].Replace(@"\n", "\n");

								// The index returned by Add is used both for access and to select
								// only the first item (index 0).
								int idx = this.m_alItems.Add(new ReportItem());
								((ReportItem)m_alItems[idx]).Title = ar[0];
								((ReportItem)m_alItems[idx]).ImageFileName = ar[1];
								((ReportItem)m_alItems[idx]).Explanation = ar[2];
								((ReportItem)m_alItems[idx]).ScenarioFileName = ar[3];
								((ReportItem)m_alItems[idx]).IsSelect = idx==0?true:false;
								((ReportItem)m_alItems[idx]).Top = iPos;
								// Each item's top is the running total of the heights before it;
								// e.g. items 40 and 60 high are placed at 0 and 40, and the panel
								// ends up 100 high.
								iPos += ((ReportItem)m_alItems[idx]).Height;
								((ReportItem)m_alItems[idx]).Width = this.pnlItem.Width;
								((ReportItem)m_alItems[idx]).Anchor = ( System.Windows.Forms.AnchorStyles.Top | 
									System.Windows.Forms.AnchorStyles.Left | 
									System.Windows.Forms.AnchorStyles.Right );
								((ReportItem)m_alItems[idx]).CheckedChanged += new System.EventHandler(this.ItemSelectedChanged);
								((ReportItem)m_alItems[idx]).PictShowed += new System.EventHandler(this.PictShowed);
								this.pnlItem.Controls.Add((ReportItem)m_alItems[idx]);
							}
						}
						// Setting the panel height to the total lets the control's auto-scroll
						// cover all items.
						this.pnlItem.Height = iPos;
					} 
				}
				catch
				{
				}
			}	
		}
		# endregion イベントハンドラ
		/// <summary>
		/// Scrolls the control so the item whose picture was shown becomes visible.
		/// </summary>
		private void PictShowed(object sender, EventArgs e)
		{
			ReportItem ri = (ReportItem)sender;
			this.ScrollControlIntoView(ri);
		}
	}
}
