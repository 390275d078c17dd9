namespace DradeVia.Action.Controls
{
    partial class TriggerSelector
    {
        #region Component Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerSelector));
            this.btnEdit = new System.Windows.Forms.Button();
            this.cbTrigger = new System.Windows.Forms.ComboBox();
            this.gbTrigger = new System.Windows.Forms.GroupBox();
            this.lblCondition2 = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblCondition1 = new System.Windows.Forms.Label();
            this.lblNodeValue = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.btnNewTrigger = new System.Windows.Forms.Button();
            this.lblTriggerBack = new System.Windows.Forms.Label();
            this.gbTrigger.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
            this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
            this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
            this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
            this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
            this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
            this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
            this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
            this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
            this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
            this.btnEdit.Text = resources.GetString("btnEdit.Text");
            this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
            this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cbTrigger
            // 
            this.cbTrigger.AccessibleDescription = resources.GetString("cbTrigger.AccessibleDescription");
            this.cbTrigger.AccessibleName = resources.GetString("cbTrigger.AccessibleName");
            this.cbTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbTrigger.Anchor")));
            this.cbTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbTrigger.BackgroundImage")));
            this.cbTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbTrigger.Dock")));
            this.cbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrigger.Enabled = ((bool)(resources.GetObject("cbTrigger.Enabled")));
            this.cbTrigger.Font = ((System.Drawing.Font)(resources.GetObject("cbTrigger.Font")));
            this.cbTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbTrigger.ImeMode")));
            this.cbTrigger.IntegralHeight = ((bool)(resources.GetObject("cbTrigger.IntegralHeight")));
            this.cbTrigger.ItemHeight = ((int)(resources.GetObject("cbTrigger.ItemHeight")));
            this.cbTrigger.Location = ((System.Drawing.Point)(resources.GetObject("cbTrigger.Location")));
            this.cbTrigger.MaxDropDownItems = ((int)(resources.GetObject("cbTrigger.MaxDropDownItems")));
            this.cbTrigger.MaxLength = ((int)(resources.GetObject("cbTrigger.MaxLength")));
            this.cbTrigger.Name = "cbTrigger";
            this.cbTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbTrigger.RightToLeft")));
            this.cbTrigger.Size = ((System.Drawing.Size)(resources.GetObject("cbTrigger.Size")));
            this.cbTrigger.TabIndex = ((int)(resources.GetObject("cbTrigger.TabIndex")));
            this.cbTrigger.Text = resources.GetString("cbTrigger.Text");
            this.cbTrigger.Visible = ((bool)(resources.GetObject("cbTrigger.Visible")));
            this.cbTrigger.SelectedValueChanged += new System.EventHandler(this.cbTrigger_SelectedValueChanged);
            // 
            // gbTrigger
            // 
            this.gbTrigger.AccessibleDescription = resources.GetString("gbTrigger.AccessibleDescription");
            this.gbTrigger.AccessibleName = resources.GetString("gbTrigger.AccessibleName");
            this.gbTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbTrigger.Anchor")));
            this.gbTrigger.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.gbTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbTrigger.BackgroundImage")));
            this.gbTrigger.Controls.Add(this.lblCondition2);
            this.gbTrigger.Controls.Add(this.lblOperator);
            this.gbTrigger.Controls.Add(this.lblCondition1);
            this.gbTrigger.Controls.Add(this.lblNodeValue);
            this.gbTrigger.Controls.Add(this.lblNode);
            this.gbTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbTrigger.Dock")));
            this.gbTrigger.Enabled = ((bool)(resources.GetObject("gbTrigger.Enabled")));
            this.gbTrigger.Font = ((System.Drawing.Font)(resources.GetObject("gbTrigger.Font")));
            this.gbTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbTrigger.ImeMode")));
            this.gbTrigger.Location = ((System.Drawing.Point)(resources.GetObject("gbTrigger.Location")));
            this.gbTrigger.Name = "gbTrigger";
            this.gbTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbTrigger.RightToLeft")));
            this.gbTrigger.Size = ((System.Drawing.Size)(resources.GetObject("gbTrigger.Size")));
            this.gbTrigger.TabIndex = ((int)(resources.GetObject("gbTrigger.TabIndex")));
            this.gbTrigger.TabStop = false;
            this.gbTrigger.Text = resources.GetString("gbTrigger.Text");
            this.gbTrigger.Visible = ((bool)(resources.GetObject("gbTrigger.Visible")));
            // 
            // lblCondition2
            // 
            this.lblCondition2.AccessibleDescription = resources.GetString("lblCondition2.AccessibleDescription");
            this.lblCondition2.AccessibleName = resources.GetString("lblCondition2.AccessibleName");
            this.lblCondition2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCondition2.Anchor")));
            this.lblCondition2.AutoSize = ((bool)(resources.GetObject("lblCondition2.AutoSize")));
            this.lblCondition2.BackColor = System.Drawing.SystemColors.Control;
            this.lblCondition2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCondition2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCondition2.Dock")));
            this.lblCondition2.Enabled = ((bool)(resources.GetObject("lblCondition2.Enabled")));
            this.lblCondition2.Font = ((System.Drawing.Font)(resources.GetObject("lblCondition2.Font")));
            this.lblCondition2.Image = ((System.Drawing.Image)(resources.GetObject("lblCondition2.Image")));
            this.lblCondition2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition2.ImageAlign")));
            this.lblCondition2.ImageIndex = ((int)(resources.GetObject("lblCondition2.ImageIndex")));
            this.lblCondition2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCondition2.ImeMode")));
            this.lblCondition2.Location = ((System.Drawing.Point)(resources.GetObject("lblCondition2.Location")));
            this.lblCondition2.Name = "lblCondition2";
            this.lblCondition2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCondition2.RightToLeft")));
            this.lblCondition2.Size = ((System.Drawing.Size)(resources.GetObject("lblCondition2.Size")));
            this.lblCondition2.TabIndex = ((int)(resources.GetObject("lblCondition2.TabIndex")));
            this.lblCondition2.Text = resources.GetString("lblCondition2.Text");
            this.lblCondition2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition2.TextAlign")));
            this.lblCondition2.Visible = ((bool)(resources.GetObject("lblCondition2.Visible")));
            // 
            // lblOperator
            // 
            this.lblOperator.AccessibleDescription = resources.GetString("lblOperator.AccessibleDescription");
            this.lblOperator.AccessibleName = resources.GetString("lblOperator.AccessibleName");
            this.lblOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOperator.Anchor")));
            this.lblOperator.AutoSize = ((bool)(resources.GetObject("lblOperator.AutoSize")));
            this.lblOperator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOperator.Dock")));
            this.lblOperator.Enabled = ((bool)(resources.GetObject("lblOperator.Enabled")));
            this.lblOperator.Font = ((System.Drawing.Font)(resources.GetObject("lblOperator.Font")));
            this.lblOperator.Image = ((System.Drawing.Image)(resources.GetObject("lblOperator.Image")));
            this.lblOperator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOperator.ImageAlign")));
            this.lblOperator.ImageIndex = ((int)(resources.GetObject("lblOperator.ImageIndex")));
            this.lblOperator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOperator.ImeMode")));
            this.lblOperator.Location = ((System.Drawing.Point)(resources.GetObject("lblOperator.Location")));
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOperator.RightToLeft")));
            this.lblOperator.Size = ((System.Drawing.Size)(resources.GetObject("lblOperator.Size")));
            this.lblOperator.TabIndex = ((int)(resources.GetObject("lblOperator.TabIndex")));
            this.lblOperator.Text = resources.GetString("lblOperator.Text");
            this.lblOperator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOperator.TextAlign")));
            this.lblOperator.Visible = ((bool)(resources.GetObject("lblOperator.Visible")));
            // 
            // lblCondition1
            // 
            this.lblCondition1.AccessibleDescription = resources.GetString("lblCondition1.AccessibleDescription");
            this.lblCondition1.AccessibleName = resources.GetString("lblCondition1.AccessibleName");
            this.lblCondition1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCondition1.Anchor")));
            this.lblCondition1.AutoSize = ((bool)(resources.GetObject("lblCondition1.AutoSize")));
            this.lblCondition1.BackColor = System.Drawing.SystemColors.Control;
            this.lblCondition1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCondition1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCondition1.Dock")));
            this.lblCondition1.Enabled = ((bool)(resources.GetObject("lblCondition1.Enabled")));
            this.lblCondition1.Font = ((System.Drawing.Font)(resources.GetObject("lblCondition1.Font")));
            this.lblCondition1.Image = ((System.Drawing.Image)(resources.GetObject("lblCondition1.Image")));
            this.lblCondition1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition1.ImageAlign")));
            this.lblCondition1.ImageIndex = ((int)(resources.GetObject("lblCondition1.ImageIndex")));
            this.lblCondition1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCondition1.ImeMode")));
            this.lblCondition1.Location = ((System.Drawing.Point)(resources.GetObject("lblCondition1.Location")));
            this.lblCondition1.Name = "lblCondition1";
            this.lblCondition1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCondition1.RightToLeft")));
            this.lblCondition1.Size = ((System.Drawing.Size)(resources.GetObject("lblCondition1.Size")));
            this.lblCondition1.TabIndex = ((int)(resources.GetObject("lblCondition1.TabIndex")));
            this.lblCondition1.Text = resources.GetString("lblCondition1.Text");
            this.lblCondition1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition1.TextAlign")));
            this.lblCondition1.Visible = ((bool)(resources.GetObject("lblCondition1.Visible")));
            // 
            // lblNodeValue
            // 
            this.lblNodeValue.AccessibleDescription = resources.GetString("lblNodeValue.AccessibleDescription");
            this.lblNodeValue.AccessibleName = resources.GetString("lblNodeValue.AccessibleName");
            this.lblNodeValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNodeValue.Anchor")));
            this.lblNodeValue.AutoSize = ((bool)(resources.GetObject("lblNodeValue.AutoSize")));
            this.lblNodeValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblNodeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNodeValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNodeValue.Dock")));
            this.lblNodeValue.Enabled = ((bool)(resources.GetObject("lblNodeValue.Enabled")));
            this.lblNodeValue.Font = ((System.Drawing.Font)(resources.GetObject("lblNodeValue.Font")));
            this.lblNodeValue.Image = ((System.Drawing.Image)(resources.GetObject("lblNodeValue.Image")));
            this.lblNodeValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeValue.ImageAlign")));
            this.lblNodeValue.ImageIndex = ((int)(resources.GetObject("lblNodeValue.ImageIndex")));
            this.lblNodeValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNodeValue.ImeMode")));
            this.lblNodeValue.Location = ((System.Drawing.Point)(resources.GetObject("lblNodeValue.Location")));
            this.lblNodeValue.Name = "lblNodeValue";
            this.lblNodeValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNodeValue.RightToLeft")));
            this.lblNodeValue.Size = ((System.Drawing.Size)(resources.GetObject("lblNodeValue.Size")));
            this.lblNodeValue.TabIndex = ((int)(resources.GetObject("lblNodeValue.TabIndex")));
            this.lblNodeValue.Text = resources.GetString("lblNodeValue.Text");
            this.lblNodeValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeValue.TextAlign")));
            this.lblNodeValue.Visible = ((bool)(resources.GetObject("lblNodeValue.Visible")));
            // 
            // lblNode
            // 
            this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
            this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
            this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
            this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
            this.lblNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNode.Dock")));
            this.lblNode.Enabled = ((bool)(resources.GetObject("lblNode.Enabled")));
            this.lblNode.Font = ((System.Drawing.Font)(resources.GetObject("lblNode.Font")));
            this.lblNode.Image = ((System.Drawing.Image)(resources.GetObject("lblNode.Image")));
            this.lblNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.ImageAlign")));
            this.lblNode.ImageIndex = ((int)(resources.GetObject("lblNode.ImageIndex")));
            this.lblNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNode.ImeMode")));
            this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
            this.lblNode.Name = "lblNode";
            this.lblNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNode.RightToLeft")));
            this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
            this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
            this.lblNode.Text = resources.GetString("lblNode.Text");
            this.lblNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.TextAlign")));
            this.lblNode.Visible = ((bool)(resources.GetObject("lblNode.Visible")));
            // 
            // btnNewTrigger
            // 
            this.btnNewTrigger.AccessibleDescription = resources.GetString("btnNewTrigger.AccessibleDescription");
            this.btnNewTrigger.AccessibleName = resources.GetString("btnNewTrigger.AccessibleName");
            this.btnNewTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNewTrigger.Anchor")));
            this.btnNewTrigger.BackColor = System.Drawing.SystemColors.Control;
            this.btnNewTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewTrigger.BackgroundImage")));
            this.btnNewTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNewTrigger.Dock")));
            this.btnNewTrigger.Enabled = ((bool)(resources.GetObject("btnNewTrigger.Enabled")));
            this.btnNewTrigger.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNewTrigger.FlatStyle")));
            this.btnNewTrigger.Font = ((System.Drawing.Font)(resources.GetObject("btnNewTrigger.Font")));
            this.btnNewTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTrigger.Image")));
            this.btnNewTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewTrigger.ImageAlign")));
            this.btnNewTrigger.ImageIndex = ((int)(resources.GetObject("btnNewTrigger.ImageIndex")));
            this.btnNewTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNewTrigger.ImeMode")));
            this.btnNewTrigger.Location = ((System.Drawing.Point)(resources.GetObject("btnNewTrigger.Location")));
            this.btnNewTrigger.Name = "btnNewTrigger";
            this.btnNewTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNewTrigger.RightToLeft")));
            this.btnNewTrigger.Size = ((System.Drawing.Size)(resources.GetObject("btnNewTrigger.Size")));
            this.btnNewTrigger.TabIndex = ((int)(resources.GetObject("btnNewTrigger.TabIndex")));
            this.btnNewTrigger.Text = resources.GetString("btnNewTrigger.Text");
            this.btnNewTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNewTrigger.TextAlign")));
            this.btnNewTrigger.Visible = ((bool)(resources.GetObject("btnNewTrigger.Visible")));
            this.btnNewTrigger.Click += new System.EventHandler(this.btnNewTrigger_Click);
            // 
            // lblTriggerBack
            // 
            this.lblTriggerBack.AccessibleDescription = resources.GetString("lblTriggerBack.AccessibleDescription");
            this.lblTriggerBack.AccessibleName = resources.GetString("lblTriggerBack.AccessibleName");
            this.lblTriggerBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTriggerBack.Anchor")));
            this.lblTriggerBack.AutoSize = ((bool)(resources.GetObject("lblTriggerBack.AutoSize")));
            this.lblTriggerBack.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblTriggerBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTriggerBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTriggerBack.Dock")));
            this.lblTriggerBack.Enabled = ((bool)(resources.GetObject("lblTriggerBack.Enabled")));
            this.lblTriggerBack.Font = ((System.Drawing.Font)(resources.GetObject("lblTriggerBack.Font")));
            this.lblTriggerBack.Image = ((System.Drawing.Image)(resources.GetObject("lblTriggerBack.Image")));
            this.lblTriggerBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerBack.ImageAlign")));
            this.lblTriggerBack.ImageIndex = ((int)(resources.GetObject("lblTriggerBack.ImageIndex")));
            this.lblTriggerBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTriggerBack.ImeMode")));
            this.lblTriggerBack.Location = ((System.Drawing.Point)(resources.GetObject("lblTriggerBack.Location")));
            this.lblTriggerBack.Name = "lblTriggerBack";
            this.lblTriggerBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTriggerBack.RightToLeft")));
            this.lblTriggerBack.Size = ((System.Drawing.Size)(resources.GetObject("lblTriggerBack.Size")));
            this.lblTriggerBack.TabIndex = ((int)(resources.GetObject("lblTriggerBack.TabIndex")));
            this.lblTriggerBack.Text = resources.GetString("lblTriggerBack.Text");
            this.lblTriggerBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerBack.TextAlign")));
            this.lblTriggerBack.Visible = ((bool)(resources.GetObject("lblTriggerBack.Visible")));
            // 
            // TriggerSelector
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.cbTrigger);
            this.Controls.Add(this.gbTrigger);
            this.Controls.Add(this.btnNewTrigger);
            this.Controls.Add(this.lblTriggerBack);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TriggerSelector";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.gbTrigger.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ComboBox cbTrigger;
        private System.Windows.Forms.GroupBox gbTrigger;
        private System.Windows.Forms.Label lblCondition2;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label lblCondition1;
        private System.Windows.Forms.Label lblNodeValue;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Button btnNewTrigger;
        private System.Windows.Forms.Label lblTriggerBack;
        private System.ComponentModel.Container components;
    }
}
