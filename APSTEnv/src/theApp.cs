/*
 * Holds the main form statically and enables or disables it by nesting count. Each Disable
 * increments the counter and disables the form, and Enable re-enables it only once the counter is
 * back to zero. The three typed properties cast the same form and throw InvalidCastException if it
 * is another type.
 */
using System;
using System.Windows.Forms;

namespace APSTEnv
{
	/// <summary>
	/// theApp();
	/// èàóùÇ…ìféøÇ™Ç»Ç˘ÇÃÇ≈ÅAÇªÇÃçHïóÇÃÇΩÇﬂÇÃÉNÉâÉXÅB
	/// 041105	GP2ëŒâû	
	/// </summary>
	public class theApp
	{
		static private Form m_MainForm;

		static public Form MainForm
		{
			get{ return m_MainForm; }
			set{ m_MainForm = value; }
		}

		static private int m_DisableCounter;
		static public void Enable()
		{
			// Extra Enable calls do not drive the counter below zero, so a later Disable still
			// takes effect.
			if(m_DisableCounter > 0)
				m_DisableCounter--;
			if(m_DisableCounter == 0 && m_MainForm != null)
			{
				try{
					m_MainForm.Enabled = true;
				}catch(Exception){}
			}
		}

		static public void Disable()
		{
			m_DisableCounter++;
			if(m_MainForm != null)
			{
				try{
					m_MainForm.Enabled = false;
				}catch(Exception){}
			}
		}

		static public SaveNPJFrame SaveMainForm
		{
			get{ return (SaveNPJFrame)(m_MainForm); }
		}

		static public DeviceMonitorFrame DeviceMonitorForm
		{
			get{ return (DeviceMonitorFrame)(m_MainForm); }
		}

		static public OpenNPJFrame OpenMainForm
		{
			get{ return (OpenNPJFrame)(m_MainForm); }
		}
	}
}
