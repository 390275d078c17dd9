/*
 * Process-wide static holder for the main form used at design-run time. A counter lets nested
 * callers disable that form, and it is re-enabled only when the last caller releases it. The typed
 * properties cast the same stored form to one of three frame types, so which one is valid depends
 * on what was assigned to MainForm.
 */
namespace EasyCalcDialog.Define {
	/// <summary>
	/// theApp の概要の説明です。
	/// </summary>
	public class theApp {
		public theApp() {
		}

		//
		// デザイン実行時に使用したメインフォーム
		//
		static private System.Windows.Forms.Form m_MainForm = null;
		static public System.Windows.Forms.Form MainForm {
			get {
				return m_MainForm;
			}
			set {
				m_MainForm = value;
			}
		}

		//
		// デザイン実行時画面の Enable 設定
		//
		static private int m_DisableCounter = 0;
		/// <summary>
		/// Counts down but never below zero, so two Disable calls need two Enable calls; a call at
		/// zero still sets Enabled true, and exceptions from that are swallowed.
		/// </summary>
		static public void Enable() {
			if( m_DisableCounter > 0 ) m_DisableCounter--;
			if( m_DisableCounter == 0 && m_MainForm != null ) {
				try{
					m_MainForm.Enabled = true;
				}
				catch( System.Exception ) {}
			}
		}

		//
		// デザイン実行時画面の Disable 設定
		//
		static public void Disable() {
			// Counts even when no form is set, so the count stays balanced if MainForm is assigned
			// later.
			m_DisableCounter++;
			if( m_MainForm != null ) {
				try {
					m_MainForm.Enabled = false;
				}
				catch( System.Exception ) {}
			}
		}
		
		//
		// 保存画面 Form
		//
		static public SaveNPJFrame SaveMainForm {
			get {
				// Gives null when no form is set and throws InvalidCastException if the stored
				// form is another type.
				return (SaveNPJFrame)m_MainForm;
			}
		}

		//
		// 転送モニタ画面 Form
		//
		static public DeviceMonitorFrame DeviceMonitorForm {
			get {
				// Same cast rule as SaveMainForm.
				return (DeviceMonitorFrame)m_MainForm;
			}
		}


		//
		// 開く画面 Form
		//
		static public OpenNPJFrame OpenMainForm {
			get {
				// Same cast rule as SaveMainForm.
				return (OpenNPJFrame)m_MainForm;
			}
		}
	}
}
