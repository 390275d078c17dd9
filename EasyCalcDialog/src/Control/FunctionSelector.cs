/*
 * A two-button mode switch in which clicking either button sets Mode. Setting Mode restyles both
 * buttons: the active one becomes flat, highlighted and removed from the tab order, and the other
 * becomes a standard, tab-stoppable button that takes focus. ModeChanged is raised only from the
 * click handlers, and only when the mode really changed, so setting Mode from code restyles
 * without raising the event. The control starts in CalcMode, which matches the designer styling
 * given to btnCalcMode.
 */
namespace EasyCalcDialog.Control{
	/// <summary>
	/// Summary description for FunctionSelector.
	/// </summary>
	public class FunctionSelector : System.Windows.Forms.UserControl{
		private System.Windows.Forms.Button btnCalcMode;
		private System.Windows.Forms.Button btnSymbolSelectMode;
		private System.ComponentModel.Container components = null;
		public FunctionSelector(){
			InitializeComponent();
		}
		/// <summary>
		/// The container is disposed only on an explicit dispose; the two buttons sit in Controls
		/// and are released by the base class.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager res_mgr = new System.Resources.ResourceManager(typeof(FunctionSelector));
			this.btnCalcMode = new System.Windows.Forms.Button();
			this.btnSymbolSelectMode = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnCalcMode
			// 
			this.btnCalcMode.BackColor = System.Drawing.SystemColors.HighlightText;
			this.btnCalcMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCalcMode.Image = ((System.Drawing.Image)(res_mgr.GetObject("btnCalcMode.Image")));
			this.btnCalcMode.Location = new System.Drawing.Point(8, 0);
			this.btnCalcMode.Name = "btnCalcMode";
			this.btnCalcMode.Size = new System.Drawing.Size(48, 32);
			this.btnCalcMode.TabIndex = 0;
			this.btnCalcMode.TabStop = false;
			this.btnCalcMode.Click += new System.EventHandler(this.btnCalcMode_Click);
			// 
			// btnSymbolSelectMode
			// 
			this.btnSymbolSelectMode.Image = ((System.Drawing.Image)(res_mgr.GetObject("btnSymbolSelectMode.Image")));
			this.btnSymbolSelectMode.Location = new System.Drawing.Point(56, 0);
			this.btnSymbolSelectMode.Name = "btnSymbolSelectMode";
			this.btnSymbolSelectMode.Size = new System.Drawing.Size(48, 32);
			this.btnSymbolSelectMode.TabIndex = 1;
			this.btnSymbolSelectMode.Click += new System.EventHandler(this.btnSymbolSelectMode_Click);
			// 
			// FunctionSelector
			// 
			this.Controls.Add(this.btnSymbolSelectMode);
			this.Controls.Add(this.btnCalcMode);
			this.Name = "FunctionSelector";
			this.Size = new System.Drawing.Size(248, 32);
			this.ResumeLayout(false);
		}
		#endregion
		public enum FunctionMode{ CalcMode, SymbolSelectMode }
		/// <summary>
		/// Starts as CalcMode, so assigning CalcMode before any click hits the setter's early
		/// return and changes nothing.
		/// </summary>
		FunctionMode m_dialog_function_mode = FunctionMode.CalcMode;
		private event System.EventHandler m_mode_changed_EventHandler = null;
		/// <summary>
		/// Add and remove are synchronized on the instance so concurrent subscriptions do not lose
		/// handlers from the private delegate.
		/// </summary>
		public event System.EventHandler ModeChanged{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add{
				m_mode_changed_EventHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove{
				m_mode_changed_EventHandler -= value;
			}
		}
		/// <summary>
		/// Reading Mode before and after means a click on the already-active button raises nothing;
		/// the button's sender and args are passed on unchanged, so subscribers read Mode for the
		/// new state.
		/// </summary>
		private void btnCalcMode_Click(object sender, System.EventArgs e) {
			FunctionMode old_mode = this.Mode;
			this.Mode = FunctionMode.CalcMode;
			if( old_mode != this.Mode ){
				if( m_mode_changed_EventHandler != null ){
					m_mode_changed_EventHandler( sender, e );
				}
			}
		}
		/// <summary>
		/// Mirrors the CalcMode handler with the other target mode.
		/// </summary>
		private void btnSymbolSelectMode_Click(object sender, System.EventArgs e) {
			FunctionMode old_mode = this.Mode;
			this.Mode = FunctionMode.SymbolSelectMode;
			if( old_mode != this.Mode ){
				if( m_mode_changed_EventHandler != null ){
					m_mode_changed_EventHandler( sender, e );
				}
			}
		}
		public FunctionMode Mode{
			get{
				return m_dialog_function_mode;
			}
			set{
				// Returning early avoids restyling and refocusing when the same mode is assigned
				// again.
				if( m_dialog_function_mode == value ){
					return;
				}
				m_dialog_function_mode = value;
				switch( m_dialog_function_mode ){
					case FunctionMode.CalcMode:
						this.btnCalcMode.BackColor = System.Drawing.SystemColors.HighlightText;
						this.btnCalcMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						this.btnCalcMode.TabStop = false;

						this.btnSymbolSelectMode.BackColor = System.Drawing.SystemColors.Control;
						this.btnSymbolSelectMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						this.btnSymbolSelectMode.TabStop = true;
						// Focus goes to the now-inactive button, the only one left with TabStop,
						// so the keyboard can switch back.
						this.btnSymbolSelectMode.Focus();
						break;
					case FunctionMode.SymbolSelectMode:
						this.btnCalcMode.BackColor = System.Drawing.SystemColors.Control;
						this.btnCalcMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
						this.btnCalcMode.TabStop = true;
						// Same focus rule as above, with the roles of the buttons swapped.
						this.btnCalcMode.Focus();
						this.btnSymbolSelectMode.BackColor = System.Drawing.SystemColors.HighlightText;
						this.btnSymbolSelectMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
						this.btnSymbolSelectMode.TabStop = false;
						break;
				}
			}
		}
	}
}
