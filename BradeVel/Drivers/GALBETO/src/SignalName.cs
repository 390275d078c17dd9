/*
 * A form that lists the signal entries for the device type chosen on a DeviceControl and writes
 * the chosen entry's address into that control's EditAddress box. The constructor saves the
 * current address and then calls ControlInitialize. ControlInitialize reads the lines between the
 * type's start and end tags in the signal file, pads them and preselects a match. Each selection
 * change pushes the address to the control at once. Select applies the selection again and closes,
 * and Cancel restores the saved address. ReferenceSizeChange moves the bottom controls and resizes
 * the list by the size change since the last baseline, which OnLoad sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.GALBETO
{
	/// <summary>
	/// The form returns nothing to its caller: it edits the passed control's EditAddress and
	/// repaints that control directly.
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
        #region
        private System.Windows.Forms.ListBox lbSignalName;
        /// <summary>
        /// The address the control showed when the form was built; btCancle_Click writes it back.
        /// </summary>
        private string oldstrAddress;
        public System.Resources.ResourceManager m_resxString;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Button btCancle;
        /// <summary>
        /// Set only when loading and preselection succeed, and cleared by the first paint.
        /// </summary>
        private bool bRePaint = false;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Baseline size for resizing, updated by ControlInitialize, OnLoad and each
        /// ReferenceSizeChange.
        /// </summary>
        private int iWindowWidth = 0;
        private int iWindowHeight = 0;
        /// <summary>
        /// Minimum vertical gap between the list's bottom edge and the Select button.
        /// </summary>
        private int iFixedDistance = 0;       
        /// <summary>
        /// Stays false until OnLoad, so size changes before then are not followed.
        /// </summary>
        private bool bLoaded = false;
        /// <summary>
        /// This instance is replaced by the constructor's argument.
        /// </summary>
        private DeviceControl CtlDevice = new DeviceControl();
        #endregion
        public SignalName(DeviceControl Ctl)
		{
			InitializeComponent();           
            // The signal file's columns (code, name, range) are tab-separated; fixed tab stops
            // line them up (offsets first: Mono takes them when they are switched on).
            this.lbSignalName.CustomTabOffsets.AddRange(new int[] { 40, 200 });
            this.lbSignalName.UseCustomTabOffsets = true;
            this.CtlDevice = Ctl;
            // Captured before ControlInitialize, because preselecting an item there writes a new
            // value into EditAddress through lb_SelectedIndexChange.
            this.oldstrAddress = CtlDevice.EditAddress.Text;
            // Supplies the message and title texts that btSearch_Click shows.
            m_resxString = new System.Resources.ResourceManager("BradeVel.Drivers.GALBETO.String",
                System.Reflection.Assembly.GetExecutingAssembly());
            ControlInitialize();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Every property comes from the form's resources, so layout and texts change there. Enter
        /// maps to Select and Escape to Cancel through AcceptButton and CancelButton. The paint
        /// handler is attached to the form's Paint event, not the list's.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SignalName));
            this.lbSignalName = new System.Windows.Forms.ListBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.btSelect = new System.Windows.Forms.Button();
            this.btCancle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSignalName
            // 
            this.lbSignalName.AccessibleDescription = ((string)(resources.GetObject("lbSignalName.AccessibleDescription")));
            this.lbSignalName.AccessibleName = ((string)(resources.GetObject("lbSignalName.AccessibleName")));
            this.lbSignalName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSignalName.Anchor")));
            this.lbSignalName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbSignalName.BackgroundImage")));
            this.lbSignalName.ColumnWidth = ((int)(resources.GetObject("lbSignalName.ColumnWidth")));
            this.lbSignalName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSignalName.Dock")));
            this.lbSignalName.Enabled = ((bool)(resources.GetObject("lbSignalName.Enabled")));
            this.lbSignalName.Font = ((System.Drawing.Font)(resources.GetObject("lbSignalName.Font")));
            this.lbSignalName.HorizontalExtent = ((int)(resources.GetObject("lbSignalName.HorizontalExtent")));
            this.lbSignalName.HorizontalScrollbar = ((bool)(resources.GetObject("lbSignalName.HorizontalScrollbar")));
            this.lbSignalName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSignalName.ImeMode")));
            this.lbSignalName.IntegralHeight = ((bool)(resources.GetObject("lbSignalName.IntegralHeight")));
            this.lbSignalName.ItemHeight = ((int)(resources.GetObject("lbSignalName.ItemHeight")));
            this.lbSignalName.Location = ((System.Drawing.Point)(resources.GetObject("lbSignalName.Location")));
            this.lbSignalName.Name = "lbSignalName";
            this.lbSignalName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSignalName.RightToLeft")));
            this.lbSignalName.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbSignalName.ScrollAlwaysVisible")));
            this.lbSignalName.Size = ((System.Drawing.Size)(resources.GetObject("lbSignalName.Size")));
            this.lbSignalName.TabIndex = ((int)(resources.GetObject("lbSignalName.TabIndex")));
            this.lbSignalName.Visible = ((bool)(resources.GetObject("lbSignalName.Visible")));
            this.lbSignalName.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
            this.lbSignalName.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChange);
            // 
            // tbSearch
            // 
            this.tbSearch.AccessibleDescription = ((string)(resources.GetObject("tbSearch.AccessibleDescription")));
            this.tbSearch.AccessibleName = ((string)(resources.GetObject("tbSearch.AccessibleName")));
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSearch.Anchor")));
            this.tbSearch.AutoSize = ((bool)(resources.GetObject("tbSearch.AutoSize")));
            this.tbSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSearch.BackgroundImage")));
            this.tbSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSearch.Dock")));
            this.tbSearch.Enabled = ((bool)(resources.GetObject("tbSearch.Enabled")));
            this.tbSearch.Font = ((System.Drawing.Font)(resources.GetObject("tbSearch.Font")));
            this.tbSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSearch.ImeMode")));
            this.tbSearch.Location = ((System.Drawing.Point)(resources.GetObject("tbSearch.Location")));
            this.tbSearch.MaxLength = ((int)(resources.GetObject("tbSearch.MaxLength")));
            this.tbSearch.Multiline = ((bool)(resources.GetObject("tbSearch.Multiline")));
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.PasswordChar = ((char)(resources.GetObject("tbSearch.PasswordChar")));
            this.tbSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSearch.RightToLeft")));
            this.tbSearch.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSearch.ScrollBars")));
            this.tbSearch.Size = ((System.Drawing.Size)(resources.GetObject("tbSearch.Size")));
            this.tbSearch.TabIndex = ((int)(resources.GetObject("tbSearch.TabIndex")));
            this.tbSearch.Text = resources.GetString("tbSearch.Text");
            this.tbSearch.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSearch.TextAlign")));
            this.tbSearch.Visible = ((bool)(resources.GetObject("tbSearch.Visible")));
            this.tbSearch.WordWrap = ((bool)(resources.GetObject("tbSearch.WordWrap")));
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // btSearch
            // 
            this.btSearch.AccessibleDescription = ((string)(resources.GetObject("btSearch.AccessibleDescription")));
            this.btSearch.AccessibleName = ((string)(resources.GetObject("btSearch.AccessibleName")));
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSearch.Anchor")));
            this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
            this.btSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSearch.Dock")));
            this.btSearch.Enabled = ((bool)(resources.GetObject("btSearch.Enabled")));
            this.btSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSearch.FlatStyle")));
            this.btSearch.Font = ((System.Drawing.Font)(resources.GetObject("btSearch.Font")));
            this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
            this.btSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.ImageAlign")));
            this.btSearch.ImageIndex = ((int)(resources.GetObject("btSearch.ImageIndex")));
            this.btSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSearch.ImeMode")));
            this.btSearch.Location = ((System.Drawing.Point)(resources.GetObject("btSearch.Location")));
            this.btSearch.Name = "btSearch";
            this.btSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSearch.RightToLeft")));
            this.btSearch.Size = ((System.Drawing.Size)(resources.GetObject("btSearch.Size")));
            this.btSearch.TabIndex = ((int)(resources.GetObject("btSearch.TabIndex")));
            this.btSearch.Text = resources.GetString("btSearch.Text");
            this.btSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.TextAlign")));
            this.btSearch.Visible = ((bool)(resources.GetObject("btSearch.Visible")));
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btSelect
            // 
            this.btSelect.AccessibleDescription = ((string)(resources.GetObject("btSelect.AccessibleDescription")));
            this.btSelect.AccessibleName = ((string)(resources.GetObject("btSelect.AccessibleName")));
            this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSelect.Anchor")));
            this.btSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSelect.BackgroundImage")));
            this.btSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSelect.Dock")));
            this.btSelect.Enabled = ((bool)(resources.GetObject("btSelect.Enabled")));
            this.btSelect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSelect.FlatStyle")));
            this.btSelect.Font = ((System.Drawing.Font)(resources.GetObject("btSelect.Font")));
            this.btSelect.Image = ((System.Drawing.Image)(resources.GetObject("btSelect.Image")));
            this.btSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.ImageAlign")));
            this.btSelect.ImageIndex = ((int)(resources.GetObject("btSelect.ImageIndex")));
            this.btSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSelect.ImeMode")));
            this.btSelect.Location = ((System.Drawing.Point)(resources.GetObject("btSelect.Location")));
            this.btSelect.Name = "btSelect";
            this.btSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSelect.RightToLeft")));
            this.btSelect.Size = ((System.Drawing.Size)(resources.GetObject("btSelect.Size")));
            this.btSelect.TabIndex = ((int)(resources.GetObject("btSelect.TabIndex")));
            this.btSelect.Text = resources.GetString("btSelect.Text");
            this.btSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.TextAlign")));
            this.btSelect.Visible = ((bool)(resources.GetObject("btSelect.Visible")));
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // btCancle
            // 
            this.btCancle.AccessibleDescription = ((string)(resources.GetObject("btCancle.AccessibleDescription")));
            this.btCancle.AccessibleName = ((string)(resources.GetObject("btCancle.AccessibleName")));
            this.btCancle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancle.Anchor")));
            this.btCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancle.BackgroundImage")));
            this.btCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancle.Dock")));
            this.btCancle.Enabled = ((bool)(resources.GetObject("btCancle.Enabled")));
            this.btCancle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancle.FlatStyle")));
            this.btCancle.Font = ((System.Drawing.Font)(resources.GetObject("btCancle.Font")));
            this.btCancle.Image = ((System.Drawing.Image)(resources.GetObject("btCancle.Image")));
            this.btCancle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.ImageAlign")));
            this.btCancle.ImageIndex = ((int)(resources.GetObject("btCancle.ImageIndex")));
            this.btCancle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancle.ImeMode")));
            this.btCancle.Location = ((System.Drawing.Point)(resources.GetObject("btCancle.Location")));
            this.btCancle.Name = "btCancle";
            this.btCancle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancle.RightToLeft")));
            this.btCancle.Size = ((System.Drawing.Size)(resources.GetObject("btCancle.Size")));
            this.btCancle.TabIndex = ((int)(resources.GetObject("btCancle.TabIndex")));
            this.btCancle.Text = resources.GetString("btCancle.Text");
            this.btCancle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.TextAlign")));
            this.btCancle.Visible = ((bool)(resources.GetObject("btCancle.Visible")));
            this.btCancle.Click += new System.EventHandler(this.btCancle_Click);
            // 
            // SignalName
            // 
            this.AcceptButton = this.btSelect;
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btCancle;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btCancle);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.lbSignalName);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "SignalName";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ControlBox = false;
            this.SizeChanged += new System.EventHandler(this.ReferenceSizeChange);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.lbSignalName_Paint);
            this.ResumeLayout(false);

        }
        #endregion       
        /// <summary>
        /// Any exception inside the try ends loading quietly, for example a missing file. The list
        /// keeps whatever was added before the failure.
        /// </summary>
        public void ControlInitialize()
        {
            // These values are a first baseline. OnLoad overwrites them with the size the form is
            // shown at.
            this.iWindowWidth = this.Width;
            this.iWindowHeight = this.Height;

            Point lbPoint = this.lbSignalName.Location;
            Point btnPoint = this.btSelect.Location;
            // This is the gap between the list bottom and the Select button, which
            // ReferenceSizeChange preserves.
            this.iFixedDistance = btnPoint.Y - lbPoint.Y - this.lbSignalName.Height;
            try
            {
                // The signal file path comes from the device control.
                StreamReader objReader = File.OpenText(this.CtlDevice.path);
                string beginTag;
                string strLine , printString;
                string slaveName;
                string endTag;
                int index, tmpIndex;
                int i;
            
                // For a device type "AB", the section runs from the line "[AB-SigData]" to
                // "[AB-SigDataEnd]". Both must match a whole line exactly.
                slaveName = "[" + CtlDevice.ComboDeviceType.Text + "-SigData]";
                endTag = "[" + CtlDevice.ComboDeviceType.Text + "-SigDataEnd]";

                // Lines are skipped until one exactly equals the section header. Reaching end of
                // file leaves the list empty.
                while((beginTag = objReader.ReadLine()) != slaveName)
                {                    
                    if (beginTag == null)
                    {
                        objReader.Close();
                        return;
                    }
                }
                // If the end tag is missing, ReadLine returns null and IndexOf throws. The catch
                // then ends loading and keeps the lines already added, but skips the preselection.
                while((strLine = objReader.ReadLine())!= endTag)
                {
                    tmpIndex = 0;
                    while((index=strLine.IndexOf("\t",tmpIndex))>=0)
                    {
                        // Each tab adds 9 - (gap % 9) pairs of spaces to the end of the line,
                        // where gap is the distance from the previous tab. For example, a tab at
                        // index 5 after start 0 adds 4 pairs, which is 8 spaces. Only spaces are
                        // added, so the scan ends.
                        for(i = 9-(index-tmpIndex)%9 ; i>0 ; i-- )  
                        {
                            strLine += "  ";
                        }
                        // The next gap is measured from the character after this tab.
                        tmpIndex = index + 1;
                    }
                    // The item keeps its tabs, which the custom tab offsets set in the constructor
                    // align.
                    this.lbSignalName.Items.Add(strLine);                    
                }
                objReader.Close();

                // For type "D" and address "12", the key is "D12". SearchIdentifer compares it
                // against the first 4 characters of each item.
                string strKeyWord = CtlDevice.ComboDeviceType.Text + CtlDevice.EditAddress.Text;
                if (this.CtlDevice.BitFlag)
                {
                    // Bit addresses look like "xx.yy", and only the part before '.' is searched.
                    // Without a '.', Substring(0, -1) throws and the preselection is skipped.
                    strKeyWord = CtlDevice.ComboDeviceType.Text + CtlDevice.EditAddress.Text.Substring(0,CtlDevice.EditAddress.Text.IndexOf('.'));
                }
                // With bInit true, the search starts at the first item and makes a single pass.
                if (!this.SearchIdentifer(strKeyWord, true))
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, so opening the dialog can
                    // replace EditAddress even when nothing matched. With an empty list this
                    // throws, and the catch below swallows it.
                    this.lbSignalName.SelectedIndex = 0;
                }
                this.bRePaint = true;                
            }
            catch
            {
            }           
        }
        /// <summary>
        /// Runs on every selection change, including programmatic ones, so the device control
        /// follows the list live. The address is taken from the item text by position, so an item
        /// shorter than 3 characters throws here.
        /// </summary>
        private void lb_SelectedIndexChange(object sender, System.EventArgs e)
        {
            if (this.lbSignalName.SelectedItem == null)
            {
                return;
            }
            string identifer = this.lbSignalName.SelectedItem.ToString();
            string strAddr = string.Empty;
            if (this.CtlDevice.BitFlag)
            {
                // The address is always characters 1 and 2 of the item. In bit mode the bit part
                // is reset to ".00", so an item like "X12..." gives "12.00".
                strAddr = identifer.Substring(1, 2) + ".00";
            }
            else
            {
                strAddr = identifer.Substring(1, 2);
            }
            // Invalidate followed by Update repaints the device control right away, so it shows
            // the new address while this form is open.
            this.CtlDevice.EditAddress.Text = strAddr;
            this.CtlDevice.Invalidate();
            this.CtlDevice.Update();
        }
        /// <summary>
        /// Also reached through AcceptButton and through a double-click on an item.
        /// </summary>
        private void btSelect_Click(object sender, System.EventArgs e)
        {
            // The current selection is applied again before closing. With no selection, the
            // address is left unchanged.
            lb_SelectedIndexChange(sender,e);    
            this.Close();               
        }

        /// <summary>
        /// An empty search box shows a warning. Otherwise the search starts after the current
        /// selection, and on no hit an information message appears while the selection stays where
        /// it was.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            if (tbSearch.Text.Length != 0)
            {
                bool bResult = this.SearchIdentifer(tbSearch.Text, false);
                if (!bResult)
                {
                    MessageBox.Show(this, this.m_resxString.GetString("SearchNone"), this.m_resxString.GetString("TitleInfo"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(this, this.m_resxString.GetString("WarnInput"), this.m_resxString.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }		
        }

        /// <summary>
        /// Undoes every address written by selection changes while the form was open, including the
        /// preselection.
        /// </summary>
        private void btCancle_Click(object sender, System.EventArgs e)
        {		
            this.CtlDevice.EditAddress.Text = oldstrAddress;
            this.CtlDevice.Invalidate();
            this.CtlDevice.Update();
            this.Close();
		}

        private void tbSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btSearch_Click(sender, e); 
            }            
        }	
		
		/// <summary>
		/// The cursor's screen position is converted to list coordinates, so only a double-click on
		/// an actual item selects and closes.
		/// </summary>
		private void lb_DoubleClick(object sender, System.EventArgs e)
		{
           
            try
            {
                //双击有效
                System.Drawing.Point mousePoint = this.lbSignalName.PointToClient(MousePosition);
                int iIndex = this.lbSignalName.IndexFromPoint(mousePoint);
                // Double-clicking empty space below the items does nothing.
                if (iIndex != ListBox.NoMatches)
                {
                    this.btSelect_Click(sender, e);                
                }
            }
            catch
            {
            }         
		}

        /// <summary>
        /// The search is case-insensitive. Unless bInit is set, it starts after the current
        /// selection and wraps once to the top. With bInit, only each item's first 4 characters are
        /// compared, and an item shorter than that throws.
        /// </summary>
        private bool SearchIdentifer(string strKeyWord, bool bInit)
        {
            // iCounter counts visited items, and the do-while ends once it reaches the item count.
            // For example, with 5 items and item 2 selected, the first pass checks 3 and 4 (count
            // 2). After wrapping, the second pass checks 0 to 4 (count 7), and the loop stops.
            int iCounter = 0;
            int iStart = -1;
            if (!bInit)
            {
                iStart = lbSignalName.SelectedIndex;
            }

            //找到的个数（符合模块的不同通道）
            int iResultCounter = 0;
            //符合模块的不同通道（需要重新定位）
            int iFitItem = 0;
            string strIdentifier;
            do
            {
                for (int i = iStart + 1; i < this.lbSignalName.Items.Count; i++)
                {
                    iCounter++;
                    strIdentifier = this.lbSignalName.Items[i].ToString();
                    strIdentifier = strIdentifier.ToUpper();
                    // The keyword is upper-cased again on each item, which gives the same result
                    // every time.
                    strKeyWord = strKeyWord.ToUpper();
                    if (bInit)
                    {
                        strIdentifier = strIdentifier.Substring(0, 4);
                    }
                    if (strIdentifier.IndexOf(strKeyWord) != -1)
                    {
                        // Selecting here also updates the device address through
                        // SelectedIndexChanged.
                        this.lbSignalName.SetSelected(i, true);
                        return true;
                    }
                    //找到符合模块并且不符合标识符
                    if (this.CtlDevice.BitFlag)
                    { 
                        // Counts items whose first 4 characters equal the keyword's first 4.
                        // iFitItem keeps the index of the last such item visited.
                        if (strKeyWord.Length >= 4 && strIdentifier.Length >= 4 && strKeyWord.Substring(0, 4) == strIdentifier.Substring(0, 4))
                        {
                            iFitItem = i;
                            iResultCounter++;
                        }
                    }
                    
                }
                // Later passes start from the top of the list.
                iStart = -1;
            } while (iCounter < this.lbSignalName.Items.Count);
            
            // In bit mode, with no substring hit, an item is taken only when the match count on
            // the first 4 characters is exactly 1.
            if(iResultCounter == 1)
            {
                this.lbSignalName.SetSelected(iFitItem, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The size the form is shown at (after Mono's scaling) is the baseline for resizing.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.iWindowWidth = this.Width;
            this.iWindowHeight = this.Height;
            // The flag is set before base.OnLoad raises Load, so size changes made by Load
            // handlers are followed.
            this.bLoaded = true;
            base.OnLoad(e);
        }

        private void lbSignalName_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // On the first paint after loading, the preselected item is scrolled to the top.
            if (bRePaint)
            {
                // Scrolls so the preselected item is the first visible row.
                this.lbSignalName.TopIndex = this.lbSignalName.SelectedIndex;
                bRePaint = false;
            }
        }

        /// <summary>
        /// Each control is moved by the size change since the last call; the thisPoint terms
        /// cancel. For example, if the form grows 40 pixels taller, the bottom controls move down
        /// 40 and the list grows 40. The right-hand buttons also follow the width change.
        /// </summary>
        private void ReferenceSizeChange(object sender, System.EventArgs e)
        {
            // Mono scales the form and its controls to the font before Load: no resize to follow.
            if (!this.bLoaded)
            {
                return;
            }
            Point thisPoint = this.Location;

            Point changePoint = tbSearch.Location;
            // The X coordinate is unchanged. Y moves down by the height change since the baseline.
            Point tbPoint = new Point((thisPoint.X + changePoint.X - thisPoint.X), (thisPoint.Y + changePoint.Y - thisPoint.Y + this.Height - this.iWindowHeight));
            this.tbSearch.Location = tbPoint;

            changePoint = btSelect.Location;
            tbPoint = new Point(thisPoint.X + changePoint.X - thisPoint.X, thisPoint.Y + changePoint.Y - thisPoint.Y + this.Height - this.iWindowHeight);
            this.btSelect.Location = tbPoint;

            changePoint = btSearch.Location;
            tbPoint = new Point(thisPoint.X + changePoint.X - thisPoint.X + this.Width - this.iWindowWidth, thisPoint.Y + changePoint.Y - thisPoint.Y + this.Height - this.iWindowHeight);
            this.btSearch.Location = tbPoint;

            changePoint = btCancle.Location;
            tbPoint = new Point(thisPoint.X + changePoint.X - thisPoint.X + this.Width - this.iWindowWidth, thisPoint.Y + changePoint.Y - thisPoint.Y + this.Height - this.iWindowHeight);
            this.btCancle.Location = tbPoint;

            // The list absorbs the whole width and height change before the gap check below.
            this.lbSignalName.Width = this.lbSignalName.Width + this.Width - this.iWindowWidth;
            this.lbSignalName.Height = this.lbSignalName.Height + this.Height - this.iWindowHeight;

            changePoint = lbSignalName.Location;
            tbPoint = btSelect.Location;
            // The gap now left between the list bottom and the Select button, which has already
            // moved.
            int iTmp = tbPoint.Y - changePoint.Y - this.lbSignalName.Height;
            {
                // This clamp stops the list from growing into the gap above the buttons.
                if (iTmp < this.iFixedDistance)
                {
                    this.lbSignalName.Height = tbPoint.Y - changePoint.Y - this.iFixedDistance;
                }
            }

            // The new size becomes the baseline, so the next call applies only its own change.
            this.iWindowWidth = this.Width;
            this.iWindowHeight = this.Height;
            // Repaints the form after the controls have moved.
            this.Invalidate();
        }
    }
}
