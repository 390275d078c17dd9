/*
 * A small picker with two clickable cells, none and bit, plus a disabled cancel cell. al_Label
 * ties each clickable label to its data type through its Tag. The DataType setter paints the
 * matching label ActiveColor and every other one DefaultColor. Hovering paints a label
 * SelectColor, except the label of the current type, which keeps ActiveColor. A click sets
 * DataType and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Controls;

namespace DradeVia.Symbol.Controls {

/// <summary>
/// The data-type picker of a row inside a bit array: no type or bit. It works as the other
/// pickers (DataTypeOnly32BitSelector): a click on a type selects it and closes with OK, the
/// disabled cancel cell leaves the type as it was.
/// </summary>
public class BitDataTypeSelector : ObsaTia.Controls.SelectorDialog {

	private short	m_iDataType	= 0;

	/// <summary>
	/// Holds only lblNone and lblBit. lblCancel has no Tag, so leaving it out keeps the (short)Tag
	/// casts in the loops from failing.
	/// </summary>
	private Label[]	al_Label;

	private System.Windows.Forms.Label lblNone;
	private System.Windows.Forms.Label lblBit;
	private System.Windows.Forms.Label lblCancel;
	private System.ComponentModel.Container components;

#region Colors
	private readonly Color DefaultColor	= SystemColors.ControlLight;
	private readonly Color SelectColor	= SystemColors.ControlLightLight;
	private readonly Color ActiveColor	= SystemColors.InactiveCaption;
#endregion Colors

	#region Construct & Destroy
	public BitDataTypeSelector() {
		InitializeComponent();
		// Must come before anything reads DataType or handles a mouse event, since al_Label is
		// built here and the setter loops over it.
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
		this.lblNone	= new System.Windows.Forms.Label();
		this.lblBit		= new System.Windows.Forms.Label();
		this.lblCancel	= new System.Windows.Forms.Label();
		this.SuspendLayout();
		this.lblNone.BackColor		= System.Drawing.SystemColors.ControlLight;
		this.lblNone.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblNone.Location		= new System.Drawing.Point(0, 0);
		this.lblNone.Name			= "lblNone";
		this.lblNone.Size			= new System.Drawing.Size(106, 16);
		this.lblNone.TabIndex		= 0;
		this.lblNone.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;
		this.lblNone.Click += new System.EventHandler(this.DataTypeClick);
		this.lblNone.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lblNone.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		this.lblBit.BackColor		= System.Drawing.SystemColors.ControlLight;
		this.lblBit.BorderStyle		= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblBit.Location		= new System.Drawing.Point(106, 0);
		this.lblBit.Name			= "lblBit";
		this.lblBit.Size			= new System.Drawing.Size(106, 16);
		this.lblBit.TabIndex		= 1;
		this.lblBit.TextAlign		= System.Drawing.ContentAlignment.MiddleLeft;
		this.lblBit.Click += new System.EventHandler(this.DataTypeClick);
		this.lblBit.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
		this.lblBit.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
		this.lblCancel.BackColor	= System.Drawing.SystemColors.ControlLight;
		this.lblCancel.BorderStyle	= System.Windows.Forms.BorderStyle.FixedSingle;
		this.lblCancel.Enabled		= false;
		this.lblCancel.Location		= new System.Drawing.Point(106, 16);
		this.lblCancel.Name			= "lblCancel";
		this.lblCancel.Size			= new System.Drawing.Size(106, 16);
		this.lblCancel.TabIndex		= 2;
		this.lblCancel.TextAlign	= System.Drawing.ContentAlignment.MiddleCenter;
		this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
		this.AutoScaleBaseSize	= new System.Drawing.Size(5, 12);
		this.ClientSize	= new System.Drawing.Size(212, 32);
		this.Controls.Add(this.lblCancel);
		this.Controls.Add(this.lblBit);
		this.Controls.Add(this.lblNone);
		this.FormBorderStyle	= System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox	= false;
		this.MinimizeBox	= false;
		this.Name	= "BitDataTypeSelector";
		this.Text	= "DataTypeSelector";
		this.ResumeLayout(false);
	}
	#endregion  Construct & Destroy

#region Event
	private void lblCancel_Click(object sender, System.EventArgs e) {
		// Closes without touching m_iDataType, so the type stays as it was.
		base .DialogResult	= DialogResult.Cancel;
	}
	private void DataTypeClick(object sender, System.EventArgs e) {
		foreach(Label label in al_Label) {
			if(label.Equals(sender)) {
				// Unboxing to short works only because InitializeControls stores the Tags as short
				// values.
				this.DataType	= (short)label.Tag;
				break;
			}
		}
		base .DialogResult	= DialogResult.OK;
	}
	private void Label_MouseEnter(object sender, System.EventArgs e) {
		foreach(Label label in al_Label) {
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
	public short DataType {
		get { return m_iDataType; }
		set {
			foreach(Label label in al_Label) {
				// Setting BIT, for example, paints lblBit ActiveColor and lblNone DefaultColor.
				label.BackColor	= ((short)label.Tag == value) ? this.ActiveColor : this.DefaultColor;
			}
			m_iDataType	= value;
		}
	}
#endregion P-Item(s)

#region Methods
	private void InitializeControls() {
		this.al_Label	= new Label[] { this.lblNone, this.lblBit };

		this.lblNone.Text	= T_Symbol.DataTypeName[(short)DataTypeNumber.NONE];
		this.lblBit.Text	= T_Symbol.DataTypeName[(short)DataTypeNumber.BIT];

		this.lblNone.Tag	= (short)DataTypeNumber.NONE;
		this.lblBit.Tag		= (short)DataTypeNumber.BIT;

		// Goes through the setter rather than the field, so the label colours match the starting
		// type.
		this.DataType	= (short)DataTypeNumber.NONE;
	}

	private void InitializeStrings() {
		this.Text			= StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);
		// Replaces the text set for lblNone in InitializeControls. lblBit keeps its T_Symbol name.
		this.lblNone.Text	= StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_None);
	}
#endregion Methods

}
}
