/*
 * Puts a localized explanatory label above a DataSelectorEX and passes everything through to it.
 * Row, OrderRow, InputLimitation, IsValidate and both ErrorCheckAndFocus overloads read or write
 * the inner selector directly, so the panel keeps no state of its own. The inner selector's
 * InputValueChanged is raised again by this panel, with the panel as sender. The constructor
 * builds the controls first and then sets the label text from StringManager.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// The data selector (DataSelectorEX) with an explanation above it, as
	/// ExecNodeSelectorWithInfo is for the execution node.
	/// </summary>
	public class DataSelectorWithInfoEX : System.Windows.Forms.UserControl
	{
		public event EventHandler InputValueChanged;

		private System.Windows.Forms.Label lblInfo;
		private DradeVia.Action.Controls.DataSelectorEX ucDataSelector;
		private System.ComponentModel.Container components = null;

		public DataSelectorWithInfoEX()
		{
			InitializeComponent();
			// Has to run after InitializeComponent, because lblInfo is created there. The
			// StringManager text then replaces the text loaded from the resources.
			InitializeString();
		}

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

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataSelectorWithInfoEX));
			this.lblInfo = new System.Windows.Forms.Label();
			this.ucDataSelector = new DradeVia.Action.Controls.DataSelectorEX();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			// 
			// ucDataSelector
			// 
			this.ucDataSelector.Location = ((System.Drawing.Point)(resources.GetObject("ucDataSelector.Location")));
			this.ucDataSelector.Name = "ucDataSelector";
			this.ucDataSelector.Size = ((System.Drawing.Size)(resources.GetObject("ucDataSelector.Size")));
			this.ucDataSelector.TabIndex = ((int)(resources.GetObject("ucDataSelector.TabIndex")));
			this.ucDataSelector.InputValueChanged += new System.EventHandler(this.InputValueCheck);
			// 
			// DataSelectorWithInfoEX
			// 
			this.Controls.Add(this.ucDataSelector);
			this.Controls.Add(this.lblInfo);
			this.Name = "DataSelectorWithInfoEX";
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Re-raises the inner selector's change with this panel as sender.
		/// </summary>
		private void InputValueCheck(object sender, EventArgs e)
		{
			// If nobody has subscribed, the change is dropped and nothing is raised.
			if (InputValueChanged != null)
				InputValueChanged(this, e);
		}

		/// <summary>
		/// The CommandList row being edited, held by the inner selector.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Data.DataRow Row
		{
			get { return ucDataSelector.Row; }
			set { ucDataSelector.Row = value; }
		}

		/// <summary>
		/// The OrderList row whose trigger node the data comes from.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Data.DataRow OrderRow
		{
			get { return ucDataSelector.OrderRow; }
			set { ucDataSelector.OrderRow = value; }
		}

		/// <summary>
		/// Gives callers the inner control itself, for the members this panel does not pass
		/// through.
		/// </summary>
		public DradeVia.Action.Controls.DataSelectorEX Selector
		{
			get { return ucDataSelector; }
		}

		public DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation InputLimitation
		{
			get { return ucDataSelector.InputLimitation; }
			set { ucDataSelector.InputLimitation = value; }
		}

		public bool IsValidate
		{
			get { return ucDataSelector.IsValidate; }
		}

		public bool ErrorCheckAndFocus(KeyString CaptionKey)
		{
			return ucDataSelector.ErrorCheckAndFocus(CaptionKey);
		}

		public bool ErrorCheckAndFocus(KeyString CaptionKey, bool bShowErrorMessage)
		{
			return ucDataSelector.ErrorCheckAndFocus(CaptionKey, bShowErrorMessage);
		}

		#region ローカライズ対応
		private void InitializeString()
		{
			lblInfo.Text = StringManager.GetString("DradeVia.Action.Controls.DataSelectorWithInfoEX.lblInfo.Text");
		}
		#endregion
	}
}
