/*
 * Shows a relation code as short text and never lets the user type into it. Return, Insert,
 * Delete, printable keys and a left mouse press raise SelectorShowRequest instead, leaving the
 * owner to pick a value and assign Relation.
 */
using System;
using System.Windows.Forms;

namespace DradeVia.Symbol.Controls {
	/// <summary>
	/// RelationTextBox
	/// </summary>
	public class RelationTextBox : ObsaTia.Controls.Base.BaseTextBox {
		private short	m_shRelation	= 0;
		private System.ComponentModel.Container components;

		public event EventHandler SelectorShowRequest;

		// =====================================================================
		#region Constructor - Destructor
		public RelationTextBox() {
			InitializeComponent();
			InitializeControls();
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion Constructor - Destructor

		// =====================================================================
		#region Associated with Event
		protected override void OnKeyDown(KeyEventArgs e) {
			// Marking these keys handled keeps the text box from acting on them before the request
			// is raised.
			if(e.KeyData == Keys.Return ||
				e.KeyData == Keys.Insert ||
				e.KeyData == Keys.Delete)
			{
				e.Handled = true;
				if(SelectorShowRequest != null) {
					SelectorShowRequest(this, new EventArgs());
				}
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			// Printable ASCII characters are swallowed rather than inserted, and each raises the
			// request.
			if(e.KeyChar >= 32 && e.KeyChar <= 126) {
				e.Handled = true;
				if(this.SelectorShowRequest != null) {
					SelectorShowRequest(this, new EventArgs());
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if(e.Button == MouseButtons.Left) {
				if(SelectorShowRequest != null) {
					SelectorShowRequest(this, new EventArgs());
				}
			}
		}
		#endregion // Associated with Event
		// =================================================================================
		#region Property
		public short Relation {
			get { return m_shRelation; }
			set {
				m_shRelation = value;
				// 0 shows blank and 1 shows "+"; other codes show code minus 100 as two digits, so
				// 105 gives "05" and 99 gives "-01".
				if(m_shRelation == 0) {
					this.Text = "";
				} else if(m_shRelation == 1) {
					this.Text = "+";
				} else {
					this.Text = ((short)(m_shRelation - 100)).ToString("00");
				}
			}
		}

		/// <summary>
		/// Hides the base property with a getter only, so code using this type cannot make the box
		/// editable.
		/// </summary>
		new public bool ReadOnly {
			get { return base.ReadOnly; }
		}
		#endregion // Property

		// =================================================================================
		#region Private Member function
		private void InitializeControls() {
			base.ReadOnly	= true;
			// An empty menu replaces the standard right-click edit menu, so text cannot be pasted
			// in.
			this .ContextMenu	= new ContextMenu();
		}
		#endregion // Private Member function
	}
}
