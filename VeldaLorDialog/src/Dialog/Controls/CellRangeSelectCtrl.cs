/*
 * Shows an Excel-style cell reference in a read-only text box and keeps it in step with a parent
 * ICellRangeCtrl. SetParentRangeCtrl must run first: it stores the parent and reads the parent's
 * reference string. AnalysisRangeString then splits off the sheet name and turns each cell part
 * into a 1-based point (X column, Y row) through AnalysysCellString, and CoordinateSize caps the
 * size. CreateCellString rebuilds the string, which goes to the text box, back to the parent and
 * out through OnChangeCellRange. ChangeRange later moves the stored points and repeats the rebuild
 * and write-back, and ConvertTable maps column letters to numbers and back.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using VeldaLor.OCXDefine;
using VeldaLor.Interface;
using VeldaLor.RunOrderList.ExcelManage;
using VeldaLor.UtilStr;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// The start and end points, the sheet name and the mode are shared state: the parser writes
	/// them, ChangeRange moves them and CreateCellString reads them, so together they must describe
	/// one reference.
	/// </summary>
	public class CellRangeSelectCtrl : System.Windows.Forms.UserControl, IVeldaLorDialogInit, ICellRangeSelectCtrl
	{
		private System.Windows.Forms.Label CellRangeLabel;
		private System.Windows.Forms.TextBox CellRangetextBox;
		private System.Windows.Forms.Button RangeSelectBtn;


		private string HashDataKey;



		/// <summary>
		/// Greedy, so it runs to the last '!'; the matched text with every '!' removed becomes the
		/// sheet name.
		/// </summary>
		private readonly string SheetNameRegEx = @".+!";
		/// <summary>
		/// A run of characters other than '!', '^' and ':' followed by a colon, such as the start
		/// cell of "$A$1:$B$2" together with its colon.
		/// </summary>
		private readonly string StartCellRegEx = @"[^!^:]+:";
		/// <summary>
		/// The same character class without the colon; it matches the end cell, or the only cell in
		/// Single mode.
		/// </summary>
		private readonly string EndCellRegEx = @"[^!^:]+";

		/// <summary>
		/// 1-based cell coordinates: X is the column number (A = 1) and Y is the row, and
		/// ChangeRange keeps both at least 1.
		/// </summary>
		private System.Drawing.Point StartPoint = new System.Drawing.Point(0,0);
		private System.Drawing.Point EndPoint = new System.Drawing.Point(0,0);

		/// <summary>
		/// Set only when the parsed string has a sheet prefix; when it is null or empty,
		/// CreateCellString writes no prefix.
		/// </summary>
		private string SheetName;

		/// <summary>
		/// When true, a mode change leaves the label text alone.
		/// </summary>
		private bool isStaticTitleByMode;

		private VeldaLor.Interface.CellSelectedMode Mode = VeldaLor.Interface.CellSelectedMode.Range;

		private VeldaLor.Interface.ICellRangeCtrl m_ipCellRangeCtrl;

		/// <summary>
		/// When true, the top-level window is hidden while the parent handles cell selection.
		/// </summary>
		private bool m_bDialogCloseWhenCellSelecting = false;

		/// <summary>
		/// Width and height count cells inclusively, so start (2,3) and end (4,7) give Rectangle(2,
		/// 3, 3, 5).
		/// </summary>
		public System.Drawing.Rectangle RangeRect
		{
			get
			{
				return new System.Drawing.Rectangle(
					StartPoint.X,
					StartPoint.Y,
					EndPoint.X - StartPoint.X + 1,
					EndPoint.Y - StartPoint.Y + 1
					);
			}
		}

		public bool DialogCloseWhenCellSelecting
		{
			get
			{
				return m_bDialogCloseWhenCellSelecting;
			}
			set
			{
				m_bDialogCloseWhenCellSelecting = value;
			}
		}

		private System.ComponentModel.Container components = null;

		public event VeldaLor.Dialog.Controls.SendStringEventHandler OnChangeCellRange;

		public CellRangeSelectCtrl()
		{
			// Mode is set before InitializeString because the label text depends on it.
			Mode = CellSelectedMode.Range;
			m_bDialogCloseWhenCellSelecting = false;

			InitializeComponent();

			InitializeString();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// The button's image is disposed before the button itself.
				if (RangeSelectBtn != null)
				{
					if (RangeSelectBtn.Image != null)
					{
						RangeSelectBtn.Image.Dispose();
					}
					RangeSelectBtn.Dispose();
				}

			}
			base.Dispose( disposing );
		}

		#region ƒRƒ“ƒ|[ƒlƒ“ƒg ƒfƒUƒCƒi¶¬‚³‚ꂽƒR[ƒh 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CellRangeSelectCtrl));
			this.CellRangeLabel = new System.Windows.Forms.Label();
			this.CellRangetextBox = new System.Windows.Forms.TextBox();
			this.RangeSelectBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// CellRangeLabel
			// 
			this.CellRangeLabel.AccessibleDescription = resources.GetString("CellRangeLabel.AccessibleDescription");
			this.CellRangeLabel.AccessibleName = resources.GetString("CellRangeLabel.AccessibleName");
			this.CellRangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeLabel.Anchor")));
			this.CellRangeLabel.AutoSize = ((bool)(resources.GetObject("CellRangeLabel.AutoSize")));
			this.CellRangeLabel.BackColor = System.Drawing.SystemColors.Control;
			this.CellRangeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeLabel.Dock")));
			this.CellRangeLabel.Enabled = ((bool)(resources.GetObject("CellRangeLabel.Enabled")));
			this.CellRangeLabel.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeLabel.Font")));
			this.CellRangeLabel.Image = ((System.Drawing.Image)(resources.GetObject("CellRangeLabel.Image")));
			this.CellRangeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellRangeLabel.ImageAlign")));
			this.CellRangeLabel.ImageIndex = ((int)(resources.GetObject("CellRangeLabel.ImageIndex")));
			this.CellRangeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeLabel.ImeMode")));
			this.CellRangeLabel.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeLabel.Location")));
			this.CellRangeLabel.Name = "CellRangeLabel";
			this.CellRangeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeLabel.RightToLeft")));
			this.CellRangeLabel.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeLabel.Size")));
			this.CellRangeLabel.TabIndex = ((int)(resources.GetObject("CellRangeLabel.TabIndex")));
			this.CellRangeLabel.Text = resources.GetString("CellRangeLabel.Text");
			this.CellRangeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellRangeLabel.TextAlign")));
			this.CellRangeLabel.Visible = ((bool)(resources.GetObject("CellRangeLabel.Visible")));
			// 
			// CellRangetextBox
			// 
			this.CellRangetextBox.AccessibleDescription = resources.GetString("CellRangetextBox.AccessibleDescription");
			this.CellRangetextBox.AccessibleName = resources.GetString("CellRangetextBox.AccessibleName");
			this.CellRangetextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangetextBox.Anchor")));
			this.CellRangetextBox.AutoSize = ((bool)(resources.GetObject("CellRangetextBox.AutoSize")));
			this.CellRangetextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangetextBox.BackgroundImage")));
			this.CellRangetextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangetextBox.Dock")));
			this.CellRangetextBox.Enabled = ((bool)(resources.GetObject("CellRangetextBox.Enabled")));
			this.CellRangetextBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangetextBox.Font")));
			this.CellRangetextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangetextBox.ImeMode")));
			this.CellRangetextBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangetextBox.Location")));
			this.CellRangetextBox.MaxLength = ((int)(resources.GetObject("CellRangetextBox.MaxLength")));
			this.CellRangetextBox.Multiline = ((bool)(resources.GetObject("CellRangetextBox.Multiline")));
			this.CellRangetextBox.Name = "CellRangetextBox";
			this.CellRangetextBox.PasswordChar = ((char)(resources.GetObject("CellRangetextBox.PasswordChar")));
			this.CellRangetextBox.ReadOnly = true;
			this.CellRangetextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangetextBox.RightToLeft")));
			this.CellRangetextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("CellRangetextBox.ScrollBars")));
			this.CellRangetextBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangetextBox.Size")));
			this.CellRangetextBox.TabIndex = ((int)(resources.GetObject("CellRangetextBox.TabIndex")));
			this.CellRangetextBox.Text = resources.GetString("CellRangetextBox.Text");
			this.CellRangetextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("CellRangetextBox.TextAlign")));
			this.CellRangetextBox.Visible = ((bool)(resources.GetObject("CellRangetextBox.Visible")));
			this.CellRangetextBox.WordWrap = ((bool)(resources.GetObject("CellRangetextBox.WordWrap")));
			// 
			// RangeSelectBtn
			// 
			this.RangeSelectBtn.AccessibleDescription = resources.GetString("RangeSelectBtn.AccessibleDescription");
			this.RangeSelectBtn.AccessibleName = resources.GetString("RangeSelectBtn.AccessibleName");
			this.RangeSelectBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RangeSelectBtn.Anchor")));
			this.RangeSelectBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RangeSelectBtn.BackgroundImage")));
			this.RangeSelectBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RangeSelectBtn.Dock")));
			this.RangeSelectBtn.Enabled = ((bool)(resources.GetObject("RangeSelectBtn.Enabled")));
			this.RangeSelectBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RangeSelectBtn.FlatStyle")));
			this.RangeSelectBtn.Font = ((System.Drawing.Font)(resources.GetObject("RangeSelectBtn.Font")));
			this.RangeSelectBtn.Image = ((System.Drawing.Image)(resources.GetObject("RangeSelectBtn.Image")));
			this.RangeSelectBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RangeSelectBtn.ImageAlign")));
			this.RangeSelectBtn.ImageIndex = ((int)(resources.GetObject("RangeSelectBtn.ImageIndex")));
			this.RangeSelectBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RangeSelectBtn.ImeMode")));
			this.RangeSelectBtn.Location = ((System.Drawing.Point)(resources.GetObject("RangeSelectBtn.Location")));
			this.RangeSelectBtn.Name = "RangeSelectBtn";
			this.RangeSelectBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RangeSelectBtn.RightToLeft")));
			this.RangeSelectBtn.Size = ((System.Drawing.Size)(resources.GetObject("RangeSelectBtn.Size")));
			this.RangeSelectBtn.TabIndex = ((int)(resources.GetObject("RangeSelectBtn.TabIndex")));
			this.RangeSelectBtn.Text = resources.GetString("RangeSelectBtn.Text");
			this.RangeSelectBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RangeSelectBtn.TextAlign")));
			this.RangeSelectBtn.Visible = ((bool)(resources.GetObject("RangeSelectBtn.Visible")));
			this.RangeSelectBtn.Click += new System.EventHandler(this.RangeSelectBtn_Click);
			// 
			// CellRangeSelectCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.RangeSelectBtn);
			this.Controls.Add(this.CellRangetextBox);
			this.Controls.Add(this.CellRangeLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CellRangeSelectCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Picks the label text from RemoteStringManager by Mode: one key for Single, the other for
		/// every other mode.
		/// </summary>
		public void InitializeString()
		{
			if(Mode == VeldaLor.Interface.CellSelectedMode.Single )
			{
				CellRangeLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndicationSinble");
			}
			else
			{
				CellRangeLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Controls.CellIndication");
			}



		}

		public void InitializeControls()
		{
			return ;
		}

		public void InitializeDataBindings()
		{
			return ;
		}

		/// <summary>
		/// Must run before ChangeRange or the button is used, since this is the only place the
		/// parent is stored. It passes the SheetName field by ref so the parser can write it, and
		/// any parse result other than 1 is reported as an invalid range indication. The rebuilt
		/// string then replaces the text box content, goes back to the parent and is raised through
		/// OnChangeCellRange when there are subscribers.
		/// </summary>
		public void SetParentRangeCtrl(VeldaLor.Interface.ICellRangeCtrl ipCellRangeCtrl)
		{
			m_ipCellRangeCtrl = ipCellRangeCtrl;

			if(AnalysisRangeString(m_ipCellRangeCtrl.GetCellRangeParameter(this),ref SheetName) != 1)
				VeldaLorErrMgr.ErrThrow("VeldaLor.InvalidCellRangeIndication", VeldaLorErrMgr.VeldaLorNG);

			string rangeString = CellRangetextBox.Text;

			CreateCellString(SheetName, StartPoint, EndPoint, ref rangeString);

			CellRangetextBox.Text = rangeString;

			m_ipCellRangeCtrl.SetCellRangeParameter(rangeString, this);

			if(OnChangeCellRange != null)
				OnChangeCellRange(this, new VeldaLor.Dialog.Controls.SendStringEventArgs(rangeString));


		}

		/// <summary>
		/// Moves one edge by Size cells and always returns 0; a negative Size shrinks the range.
		/// Widen, plus Single vertically and Paging horizontally, grows the end edge; if that would
		/// pass the sheet limit, the start edge moves back by Size instead. The other options add
		/// Size to the end edge only when the result stays above 0 and the range spans more than
		/// one cell on that axis.
		/// </summary>
		public int ChangeRange(int Size,RangeChangeDirection direct,RangeBaseOption option)
		{
			if (direct == RangeChangeDirection.Vartical)
			{
				switch(option)
				{
					case RangeBaseOption.Widen:
					case RangeBaseOption.Single:
						// With RowMax written as M, EndPoint.Y = M - 2 and Size = 5, the end would
						// pass M, so StartPoint.Y drops by 5 and the range grows upward instead.
						if ( EndPoint.Y + Size > ExcelVersionAbsolution.RowMax)
						{
							StartPoint.Y = StartPoint.Y - Size;
						}
						else
						{
							EndPoint.Y = EndPoint.Y + Size;
						}
						break;
					case RangeBaseOption.Shrink:
					case RangeBaseOption.Paging:
						if ((EndPoint.Y + Size > 0)
							&& (StartPoint.Y != EndPoint.Y))
						{
							EndPoint.Y = EndPoint.Y + Size;
						}
						break;
				}
			}
			else if (direct == RangeChangeDirection.Horizontal)
			{
				switch(option)
				{
					case RangeBaseOption.Widen:
					case RangeBaseOption.Paging:
						if ( EndPoint.X + Size > ExcelVersionAbsolution.ColumnMax)
						{
							StartPoint.X = StartPoint.X - Size;
						}
						else
						{
							EndPoint.X = EndPoint.X + Size;
						}
						break;
					case RangeBaseOption.Shrink:
					case RangeBaseOption.Single:
						if ((EndPoint.X + Size > 0 )
							&& (StartPoint.X != EndPoint.X))
						{
							EndPoint.X = EndPoint.X + Size;
						}
						break;
				}
			}


			// Clamp both points to at least 1, and the end point to at most ColumnMax and RowMax.
			if ( StartPoint.X <= 0 )
			{
				StartPoint.X = 1;
			}
			if ( EndPoint.X <= 0 )
			{
				EndPoint.X = 1;
			}
			if ( EndPoint.X > ExcelVersionAbsolution.ColumnMax)
			{
				EndPoint.X = ExcelVersionAbsolution.ColumnMax;
			}
			if ( StartPoint.Y <= 0 )
			{
				StartPoint.Y = 1;
			}
			if ( EndPoint.Y <= 0 )
			{
				EndPoint.Y = 1;
			}
			if ( EndPoint.Y > ExcelVersionAbsolution.RowMax)
			{
				EndPoint.Y = ExcelVersionAbsolution.RowMax;
			}

			// Cap the size again, then rebuild the string and push it to the text box and the
			// parent; OnChangeCellRange is not raised on this path.
			CoordinateSize();

			string rangeString = CellRangetextBox.Text;

			CreateCellString(SheetName, StartPoint, EndPoint, ref rangeString);

			CellRangetextBox.Text = rangeString;

			m_ipCellRangeCtrl.SetCellRangeParameter(rangeString, this);

			return 0;
		}

		public string GetRangeString()
		{
			return null;
		}

		/// <summary>
		/// Point is a value type, so the caller receives copies, and changing them does not move
		/// the range.
		/// </summary>
		public int GetRangeArea(out System.Drawing.Point start, out System.Drawing.Point end)
		{
			start = new System.Drawing.Point();
			end = new System.Drawing.Point();

			start = StartPoint;
			end = EndPoint;

			return 0;
		}

		/// <summary>
		/// Relabels only when IsStaticTitleText is false; the stored points are not reparsed for
		/// the new mode.
		/// </summary>
		public void SetCellSelectMode(CellSelectedMode mode)
		{
			Mode = mode;
			
			if(isStaticTitleByMode == false)
				InitializeString();
		}

		#region IUsHashDataSaveCtrl ƒƒ“ƒo

		public string DataKey
		{
			get
			{
				return HashDataKey;
			}
			set
			{
				HashDataKey = value;
			}
		}

		#endregion



		#region IVeldaLorDialogCtrl ƒƒ“ƒo

		public string TitleText
		{
			get
			{
				return CellRangeLabel.Text;
			}
			set
			{
				// A null value is ignored, so the current label text stays.
				if(value != null)
					CellRangeLabel.Text = value;
			}
		}

		public System.Drawing.Color TitleBackColor
		{
			get
			{
				return CellRangeLabel.BackColor;
			}
			set
			{
				CellRangeLabel.BackColor = value;
			}
		}

		public System.Drawing.Color TitleColor
		{
			get
			{
				return CellRangeLabel.ForeColor;
			}
			set
			{
				CellRangeLabel.ForeColor = value;
			}
		}

		public bool IsStaticTitleText
		{
			get
			{
				return isStaticTitleByMode;
			}
			set
			{
				isStaticTitleByMode = value;
			}
		}

		#endregion

		#region —‚¦Žè

		/// <summary>
		/// Passes the current text to the parent. With DialogCloseWhenCellSelecting set, the
		/// top-level window is hidden for the call and shown again once it returns.
		/// </summary>
		private void RangeSelectBtn_Click(object sender, System.EventArgs e)
		{
			if( m_bDialogCloseWhenCellSelecting )
				this.TopLevelControl.Visible = false;


			m_ipCellRangeCtrl.CloseDialogForCellSelect(
				CellRangetextBox.Text,
				this);

			if( m_bDialogCloseWhenCellSelecting )
				this.TopLevelControl.Visible = true;

		}
		#endregion


		#region ”ÍˆÍ‚ÌŒ`®‚©‚ç°¼‚ÌÝ’èˆ—ŒQ
		/// <summary>
		/// Returns 1 when the string parses; an error raised as VeldaLorException comes back as its
		/// ErrCode instead. The sheetname argument is written only when a sheet prefix is found, so
		/// otherwise it keeps its earlier value.
		/// </summary>
		private int AnalysisRangeString(string RangeString, ref string sheetname)
		{
			try
			{
				string startcelltext, endcelltext, cellstring;
			
				string Lastcelltext = "";

				Regex sheetnameregex = new Regex(SheetNameRegEx);
				//-------------------------------------------------------------------------------------
				Match matchcell = sheetnameregex.Match(RangeString);
				// For "Sheet1!$A$1:$B$2", the prefix "Sheet1!" gives sheetname "Sheet1" and leaves
				// "$A$1:$B$2".
				if(matchcell.Success == true)
				{
					sheetname = matchcell.Value.ToString().Replace("!","");
					RangeString = RangeString.Replace(matchcell.Value.ToString(), "");
				}

				string regcell;
				// Range mode looks for a start cell that ends in a colon, while Single mode takes
				// the first colon-free run as its only cell.
				if(this.Mode == VeldaLor.Interface.CellSelectedMode.Range)
					regcell = StartCellRegEx;
				else
					regcell = EndCellRegEx;

				Regex regulerexpresion = new Regex(regcell);
				//-------------------------------------------------------------------------------------
				matchcell = regulerexpresion.Match(RangeString);
				if(matchcell.Success == true)
				{
					startcelltext = matchcell.Value.ToString().Replace(":","");
					Lastcelltext = MySubStringUtils.MySubString(RangeString, ":",-1);
					// The matched "$A$1:" is cut out, which leaves "$B$2" for the end-cell match
					// below.
					RangeString = RangeString.Replace(matchcell.Value.ToString(), "");
				}
				else if(this.Mode == VeldaLor.Interface.CellSelectedMode.Range)
				{
					// A range string without a colon is read as one cell: the same text becomes
					// the start and also what remains for the end match, so "$C$3" yields equal
					// start and end points.
					regulerexpresion = new Regex(EndCellRegEx);
					//-------------------------------------------------------------------------------------
					matchcell = regulerexpresion.Match(RangeString);
					if(matchcell.Success == true)
					{
						RangeString = startcelltext = matchcell.Value.ToString().Replace(":","");
					}
					else
					{
						startcelltext = "";
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidCellRangeIndication",
							VeldaLorErrMgr.VeldaLorNG);
					}
				}
				else
				{
					startcelltext = "";
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.InvalidCellRangeIndication",
						VeldaLorErrMgr.VeldaLorNG);
				}
				// An empty second argument makes AnalysysCellString read the row-only and
				// column-only forms as the start side.
				AnalysysCellString(startcelltext, "", out StartPoint);

				if(this.Mode == VeldaLor.Interface.CellSelectedMode.Range)
				{
					regulerexpresion = new Regex(EndCellRegEx);
					//-------------------------------------------------------------------------------------
					matchcell = regulerexpresion.Match(RangeString);
					if(matchcell.Success == true)
					{
						endcelltext = matchcell.Value.ToString().Replace(":","");
					}
					else
					{
						endcelltext = "";
						VeldaLorErrMgr.ErrThrow(
							"VeldaLor.InvalidCellRangeIndication",
							VeldaLorErrMgr.VeldaLorNG);
					}
					
					// A non-empty Lastcelltext selects the end-side values for those forms.
					AnalysysCellString(endcelltext, Lastcelltext, out EndPoint);
				}

				// In Single mode EndPoint is not set during parsing and keeps its earlier value.
				CoordinateSize();


			}
			catch( VeldaLorException ex )
			{
				return ex.ErrCode;
			}
			return 1;
		}

		/// <summary>
		/// Tries four patterns from ExcelVersionAbsolution in order and uses the first that
		/// matches. The letter-and-row form and the R1C1 form must match the whole string, or a
		/// format error is reported; their groups named column and raw give the column and the row.
		/// For the other two forms, an empty Lastcelltext gives the start side (column 1 or row 1)
		/// and a non-empty one gives the end side (ColumnMax or RowMax).
		/// </summary>
		private void AnalysysCellString(string cellstring, string Lastcelltext, out System.Drawing.Point point)
		{
			point = new System.Drawing.Point(0,0);

			Regex regulerexpresion = new Regex(A1RefMethodRegEx);

			//--------------------------------------------------------------
			Match matchcell = regulerexpresion.Match(cellstring);
			Regex regulerexpresion2 = new Regex(R1C1RefMethodRegEx);
			//--------------------------------------------------------------
			Match matchcell2 = regulerexpresion2.Match(cellstring);
			Regex regulerexpresion3 = new Regex(A1RefNumMethodRegEx);

			Match matchcell3 = regulerexpresion3.Match(cellstring);

			Regex regulerexpresion4 = new Regex(A1RefNumOneMethodRegEx);

			Match matchcell4 = regulerexpresion4.Match(cellstring);

			if(matchcell.Success == true)
			{
				if(cellstring.CompareTo(matchcell.Value.ToString() ) == 0)
				{
					// The letters become the column number, so "AB" with row 12 gives Point(28,
					// 12).
					point = new System.Drawing.Point  (
						ConvertTable.NumberGetFromString(matchcell.Groups["column"].Value.ToString() + ""),
						int.Parse(matchcell.Groups["raw"].Value.ToString())
						);
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.InvalidCellRangeFormat",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
			else if(matchcell2.Success == true)
			{
				if(cellstring.CompareTo(matchcell2.Value.ToString() ) == 0)
				{
					point = new System.Drawing.Point(
						int.Parse(matchcell2.Groups["column"].Value),
						int.Parse(matchcell2.Groups["raw"].Value));
				}
				else
				{
					VeldaLorErrMgr.ErrThrow(
						"VeldaLor.InvalidCellRangeFormat",
						VeldaLorErrMgr.VeldaLorNG);
				}
			}
			else if(matchcell3.Success == true)
			{
				if(Lastcelltext == "")
				{
					// The row comes from the cell text, and column 1 starts the span.
					point = new System.Drawing.Point(1, int.Parse(MySubStringUtils.MySubString(cellstring, "$",-1)));
				}
				else if(Lastcelltext != "")
				{
					// The row comes from Lastcelltext and the column is ColumnMax, so the range
					// covers the full width.
					point = new System.Drawing.Point(ExcelVersionAbsolution.ColumnMax, int.Parse(MySubStringUtils.MySubString(Lastcelltext, "$",-1)));
				}
			}
			else if(matchcell4.Success == true)
			{
				if(Lastcelltext == "")
				{
					// The column comes from the letters and the row is 1; the end side below uses
					// RowMax, which covers the full height.
					point = new System.Drawing.Point(
						ConvertTable.NumberGetFromString(matchcell4.Groups["column"].Value.ToString() + ""),
						1);
				}
				else if(Lastcelltext != "")
				{
					point = new System.Drawing.Point(
						ConvertTable.NumberGetFromString(matchcell4.Groups["column"].Value.ToString() + ""),
						ExcelVersionAbsolution.RowMax);
				}
				
			}
			else
			{
				VeldaLorErrMgr.ErrThrow(
					"VeldaLor.InvalidCellRangeFormat",
					VeldaLorErrMgr.VeldaLorNG);
			}
		}

		/// <summary>
		/// The incoming cellstring value is ignored and replaced. In Range mode, start (1,1), end
		/// (3,5) and sheet "Data" give "Data!$A$1:$C$5"; Single mode or equal points give only
		/// "$A$1".
		/// </summary>
		private void CreateCellString(string sheetname, System.Drawing.Point startpoint, System.Drawing.Point endpoint, ref string cellstring)
		{

			cellstring = string.Format("${0}${1}",ConvertTable.StringGetFromNumber(startpoint.X), startpoint.Y);
			if (this.Mode == VeldaLor.Interface.CellSelectedMode.Range && startpoint != endpoint)			
			{
				string cellstringTemp = string.Format("${0}${1}",ConvertTable.StringGetFromNumber(endpoint.X), endpoint.Y);

				cellstring += @":" + cellstringTemp;
			}
			if(sheetname != null && sheetname.Length != 0)
			{
				cellstring = sheetname + "!" + cellstring;
			}
		}

		/// <summary>
		/// Pulls EndPoint back toward StartPoint so the inclusive height and width stay within the
		/// OCXRangeData maximums; StartPoint never moves here.
		/// </summary>
		private void CoordinateSize()
		{
			if(EndPoint.Y - StartPoint.Y + 1 > OCXRangeData.MAXIMUMOCXHEIGHT)
			{
				EndPoint.Y = StartPoint.Y + OCXRangeData.MAXIMUMOCXHEIGHT - 1;
			}
			if(EndPoint.X - StartPoint.X + 1 > OCXRangeData.MAXIMUMOCXWIDTH)
			{
				EndPoint.X = StartPoint.X + OCXRangeData.MAXIMUMOCXWIDTH - 1;
			}
		}
		#endregion


		#region A1Œ^¼Þ²ÝÎÞÙ
		private string A1RefMethodRegEx
		{
			get
			{
				return VeldaLor.RunOrderList.ExcelManage.ExcelVersionAbsolution.A1RefMethodRegEx;
			}
		}
		#endregion

		#region R1C1Œ^¼Þ²ÝÎÞÙ
		private string R1C1RefMethodRegEx
		{
			get
			{
				return VeldaLor.RunOrderList.ExcelManage.ExcelVersionAbsolution.R1C1RefMethodRegEx;
			}			
		}
		#endregion

		#region ‘SŒ^$1$0
		private string A1RefNumMethodRegEx
		{
			get
			{
				return VeldaLor.RunOrderList.ExcelManage.ExcelVersionAbsolution.A1RefNumMethodRegEx;
			}
		}
		#endregion

		#region ÀŒ^$0$0
		private string A1RefNumOneMethodRegEx
		{
			get
			{
				return VeldaLor.RunOrderList.ExcelManage.ExcelVersionAbsolution.A1RefNumOneMethodRegEx;
			}
		}
		#endregion
	}


	/// <summary>
	/// Converts between column letters and 1-based column numbers in base 26 without a zero digit;
	/// the private constructor leaves only the static methods.
	/// </summary>
	public class ConvertTable
	{
		#region Í°À²¯ÄÙæª¸²
		private const int AlaphabetCount	= 26;
		#endregion
		#region ¼½½À°ÝŽÀÀ
		private ConvertTable()
		{

		}
		#endregion

		#region private
		private static int IntGetFromChar(char c)
		{
			// 'A' (65) gives 1 and 'Z' gives 26.
			return c + 1 - 65;
		}
		#endregion
		#region public
		/// <summary>
		/// Reads the letters right to left with weight 26^j after upper-casing, so "AB" is 2*1 +
		/// 1*26 = 28.
		/// </summary>
		public static int NumberGetFromString(string NumStr)
		{
			int rtnInt = 0;

			int NumStrLength = NumStr.Length;
			NumStr = NumStr.ToUpper();
			for (int i = NumStrLength - 1, j = 0; i >= 0 ; --i, ++j)
			{
				rtnInt += IntGetFromChar(NumStr[i]) * (int)Math.Pow(AlaphabetCount, j);
			}
			return rtnInt;

		}

		/// <summary>
		/// Subtracts 1 before each division so that 26 maps to "Z" rather than carrying. The
		/// letters come out least significant first and are then reversed. For 28, 27 gives 'B'
		/// with 1 left over, then 0 gives 'A', so "BA" reverses to "AB".
		/// </summary>
		public static string StringGetFromNumber(int Num)
		{
			System.Diagnostics.StackTrace stack = new System.Diagnostics.StackTrace();

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			int m = 0;

			do
			{
				Num--;
				m = Num % AlaphabetCount;
				
				Num = Num / AlaphabetCount;

				sb.Append(CharGetFromInt[m]);
			}
			while( Num != 0 );

			System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
			for( int i = sb.Length; i > 0 ; i--)
			{
				sb2.Append(sb[i-1]);
			}

			return sb2.ToString();
		}
		#endregion


		#region static“à•”ŠÖ”

		private static char[] CharGetFromInt =
			new char[] {'A','B','C','D','E','F','G','H','I','J','K','L','M',
						   'N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
		#endregion


	}
}
