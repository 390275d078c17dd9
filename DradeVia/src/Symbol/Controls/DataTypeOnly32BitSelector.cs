/*
 * Shows a small grid of five clickable labels, one per 32-bit data type, and returns the chosen
 * type code through DataType. Each label's Tag holds its type code (6 to 10), and every handler
 * finds "its" label by matching Tag against m_iDataType. Clicking a type label stores its code and
 * closes with OK; arrow keys move the highlighted choice to the neighbouring label by position.
 * The DataType setter owns the colouring: it clears the old highlight and paints the new one, so
 * hover handlers leave the active label alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Controls;

namespace DradeVia.Symbol.Controls {

public class DataTypeOnly32BitSelector : ObsaTia.Controls.SelectorDialog {

	/// <summary>
	/// Current type code; 0 matches no label's Tag, so nothing is highlighted until a type is
	/// chosen.
	/// </summary>
	private short	m_iDataType	= 0;
	
	/// <summary>
	/// The five type labels in one array; lblCancel is left out, so it is never selected, hovered
	/// or highlighted.
	/// </summary>
	private Label[]	al_Label;

	private System.Windows.Forms.Label lblCancel;
	private System.Windows.Forms.Label lbl32BitBCD;
	private System.Windows.Forms.Label lbl32BitHex;
	private System.Windows.Forms.Label lbl32BitUnSigned;
	private System.Windows.Forms.Label lbl32BitSigned;
	private System.Windows.Forms.Label lblFloat;
	private System.ComponentModel.Container components;

#region Colors
	private readonly Color DefaultColor	= SystemColors.ControlLight;
	private readonly Color SelectColor	= SystemColors.ControlLightLight;
	private readonly Color ActiveColor	= SystemColors.InactiveCaption;
#endregion Colors

	// =========================================================================
	#region Construct & Destroy
	public DataTypeOnly32BitSelector() {
		InitializeComponent();
		InitializeControls();
		InitializeStrings();
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.lblCancel		= new System.Windows.Forms.Label();
		this.lbl32BitBCD	= new System.Windows.Forms.Label();
		this.lbl32BitHex	= new System.Windows.Forms.Label();
		this.lbl32BitUnSigned	= new System.Windows.Forms.Label();
		this.lbl32BitSigned	= new System.Windows.Forms.Label();
		this.lblFloat		= new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// lblCancel
		// 
		this.lblCancel.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lblCancel.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblCancel.Enabled		= false;
		this.lblCancel.Location		= new System.Drawing.Point(106, 32);
		this.lblCancel.Name		= "lblCancel";
		this.lblCancel.Size		= new System.Drawing.Size(106, 16);
		this.lblCancel.TabIndex		= 1;
		this.lblCancel.TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;
		this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
		this.lblCancel.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lblCancel.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// lbl32BitBCD
		// 
		this.lbl32BitBCD.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lbl32BitBCD.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbl32BitBCD.Location	= new System.Drawing.Point(0, 16);
		this.lbl32BitBCD.Name		= "lbl32BitBCD";
		this.lbl32BitBCD.Size		= new System.Drawing.Size(106, 16);
		this.lbl32BitBCD.TabIndex	= 9;
		this.lbl32BitBCD.TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
		this.lbl32BitBCD.Click += new System.EventHandler(this.DataTypeClick);
		this.lbl32BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lbl32BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// lbl32BitHex
		// 
		this.lbl32BitHex.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lbl32BitHex.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbl32BitHex.Location	= new System.Drawing.Point(106, 16);
		this.lbl32BitHex.Name		= "lbl32BitHex";
		this.lbl32BitHex.Size		= new System.Drawing.Size(106, 16);
		this.lbl32BitHex.TabIndex	= 8;
		this.lbl32BitHex.TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
		this.lbl32BitHex.Click += new System.EventHandler(this.DataTypeClick);
		this.lbl32BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lbl32BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// lbl32BitUnSigned
		// 
		this.lbl32BitUnSigned.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lbl32BitUnSigned.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbl32BitUnSigned.Location	= new System.Drawing.Point(106, 0);
		this.lbl32BitUnSigned.Name	= "lbl32BitUnSigned";
		this.lbl32BitUnSigned.Size	= new System.Drawing.Size(106, 16);
		this.lbl32BitUnSigned.TabIndex	= 7;
		this.lbl32BitUnSigned.TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
		this.lbl32BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
		this.lbl32BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lbl32BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// lbl32BitSigned
		// 
		this.lbl32BitSigned.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lbl32BitSigned.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lbl32BitSigned.Location	= new System.Drawing.Point(0, 0);
		this.lbl32BitSigned.Name	= "lbl32BitSigned";
		this.lbl32BitSigned.Size	= new System.Drawing.Size(106, 16);
		this.lbl32BitSigned.TabIndex	= 6;
		this.lbl32BitSigned.TextAlign	= System.Drawing.ContentAlignment.MiddleLeft;
		this.lbl32BitSigned.Click += new System.EventHandler(this.DataTypeClick);
		this.lbl32BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lbl32BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// lblFloat
		// 
		this.lblFloat.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lblFloat.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblFloat.Location		= new System.Drawing.Point(0, 32);
		this.lblFloat.Name		= "lblFloat";
		this.lblFloat.Size		= new System.Drawing.Size(106, 16);
		this.lblFloat.TabIndex		= 11;
		this.lblFloat.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;
		this.lblFloat.Click += new System.EventHandler(this.DataTypeClick);
		this.lblFloat.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lblFloat.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		// 
		// DataTypeOnly32BitSelector
		// 
		this.AutoScaleBaseSize	= new System.Drawing.Size(5, 12);
		this.ClientSize	= new System.Drawing.Size(212, 48);
		this.Controls.Add(this.lblFloat);
		this.Controls.Add(this.lbl32BitBCD);
		this.Controls.Add(this.lbl32BitHex);
		this.Controls.Add(this.lbl32BitUnSigned);
		this.Controls.Add(this.lbl32BitSigned);
		this.Controls.Add(this.lblCancel);
		this.FormBorderStyle	= System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox	= false;
		this.MinimizeBox = false;
		this.Name	= "DataTypeOnly32BitSelector";
		this.Text	= "DataTypeSelector";
		this.ResumeLayout(false);
	}
	#endregion  Construct & Destroy

#region Event
	protected override void OnKeyDown(KeyEventArgs e) {
		base .OnKeyDown (e);
		Label CurrentControl	= null;
		foreach(Label label in al_Label) {
			if((short)label.Tag == m_iDataType) {
				CurrentControl	= label;
				break;
			}
		}
		// With DataType 0 no label is current, so arrow keys do nothing until a type is set.
		if(CurrentControl == null) return;
		Control NextControl	= null;
		switch(e.KeyCode) {
		// Each arrow case probes one pixel past the current label's edge. For example, Right from
		// Signed at (0,0) with width 106 probes (107,0) and lands on UnSigned; Down from Float
		// probes y 49, outside the 48-pixel client area, so it returns null.
		case Keys.Up:
			NextControl	= GetChildAtPoint(new Point(CurrentControl.Left,
								CurrentControl.Top - 1));
			break;
		case Keys.Down:
			NextControl	= GetChildAtPoint(new Point(CurrentControl.Left,
								CurrentControl.Bottom + 1));
			break;
		case Keys.Left:
			NextControl	= GetChildAtPoint(new Point(CurrentControl.Left - 1,
								CurrentControl.Top));
			break;
		case Keys.Right:
			NextControl	= GetChildAtPoint(new Point(CurrentControl.Right + 1,
								CurrentControl.Top));
			break;
		}
		// Down from Hex reaches lblCancel, which is excluded here so arrows never leave the type
		// labels.
		if(NextControl != null && !NextControl.Equals(lblCancel)) {
			for(int i=0; i<al_Label.Length; i++)
			if(NextControl.Equals(al_Label[i])) {
				this.DataType	= (short)al_Label[i].Tag;
				break;
			}
		}
	}
	/// <summary>
	/// lblCancel Label Click Event
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void lblCancel_Click(object sender, System.EventArgs e) {
		base .DialogResult	= DialogResult.Cancel;
	}
	private void DataTypeClick(object sender, System.EventArgs e) {
		foreach(Label label in al_Label) {
			if(label.Equals(sender)) {
				this.DataType	= (short)label.Tag;
				break;
			}
		}
		// Setting DialogResult on a modally shown form closes it, returning OK to the caller.
		base .DialogResult	= DialogResult.OK;
	}
	private void Label_MouseEnter(object sender, System.EventArgs e) {
		foreach(Label label in al_Label) {
			// The active label keeps ActiveColor; only other labels take the hover colour.
			if(label.Equals(sender) && (short)label.Tag != m_iDataType) {
				label.BackColor	= SelectColor;
			}
		}
	}
	private void Label_MouseLeave(object sender, System.EventArgs e) {
		foreach(Label label in al_Label) {
			if(label.Equals(sender) && (short)label.Tag != m_iDataType) {
				label.BackColor	= this.DefaultColor;
			}
		}
	}
#endregion Event

#region P-Item(s)
	/// <summary>
	/// The index argument is not read; this returns the label whose Tag equals DataType, or null
	/// when none does, such as DataType 0.
	/// </summary>
	public Label this[int index] {
		get {
			foreach(Label label in al_Label) {
				if((short)label.Tag == m_iDataType) {
					return (Label)label;
				}
			}
			return null;
		}
	}
	public short DataType {
		get { return m_iDataType; }
		set {
			foreach(Label label in al_Label) {
				if((short)label.Tag == m_iDataType) {
					label.BackColor	= this.DefaultColor;
				}
			}
			// A value of 1 is not stored; the previous code stays and its label is repainted
			// active.
			if(value != 1) {
				m_iDataType	= value;
			}
			foreach(Label label in al_Label) {
				if((short)label.Tag == m_iDataType) {
					label.BackColor	= this.ActiveColor;
				}
			}
		}
	}
#endregion P-Item(s)

#region Methods
	private void InitializeControls() {
		// Array and Tags must be set before DataType is assigned, because the setter walks
		// al_Label and casts each Tag to short.
		this .al_Label			= new Label[] {
				this.lbl32BitSigned,
				this.lbl32BitUnSigned,
				this.lbl32BitHex,
				this.lbl32BitBCD,
				this.lblFloat};

		this.lbl32BitUnSigned.Text= T_Symbol.DataTypeName[6];
		this.lbl32BitSigned .Text	= T_Symbol.DataTypeName[7];
		this.lbl32BitBCD	.Text	= T_Symbol.DataTypeName[8];
		this.lbl32BitHex	.Text	= T_Symbol.DataTypeName[9];
		this.lblFloat		.Text	= T_Symbol.DataTypeName[10];

		// Tags mirror the DataTypeName indices used for each label's text, so DataType returns
		// those same codes.
		this.lbl32BitUnSigned.Tag		= (short)6;
		this.lbl32BitSigned .Tag		= (short)7;
		this.lbl32BitBCD	.Tag		= (short)8;
		this.lbl32BitHex	.Tag		= (short)9;
		this.lblFloat		.Tag		= (short)10;

		this.DataType	= 0;
	}

	/// <summary>
	/// StringManager
	/// </summary>
	private void InitializeStrings() {
		this .Text	= StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);
	}
#endregion Methods

}
}
