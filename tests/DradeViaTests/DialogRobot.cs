using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.DradeViaTests
{
	/// <summary>
	/// Answers the modal windows a page opens: every form that comes up while the robot runs is
	/// passed once to the handler, which works it as a user would (fills fields, presses a button).
	/// The message boxes' texts are kept.
	/// </summary>
	class DialogRobot : IDisposable
	{
		readonly Timer m_timer = new Timer();
		readonly HashSet<Form> m_done = new HashSet<Form>();
		readonly Func<Form, bool> m_handler;
		public readonly List<string> Messages = new List<string>();
		public Exception Failure;

		public DialogRobot(Func<Form, bool> handler)
		{
			foreach (Form f in Application.OpenForms) m_done.Add(f);
			m_handler = handler;
			m_timer.Interval = 100;
			m_timer.Tick += Tick;
			m_timer.Start();
		}

		void Tick(object sender, EventArgs e)
		{
			foreach (Form f in new List<Form>(CopyOpenForms()))
			{
				if (m_done.Contains(f) || !f.Visible) continue;
				m_done.Add(f);
				string text = MessageText(f);
				if (text != null) Messages.Add(text);
				// The handler runs after this tick returns: what it presses may open another modal
				// window, and the timer must be free to answer that one too.
				Form form = f;
				form.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						if (!m_handler(form)) m_done.Remove(form);
					}
					catch (Exception ex)
					{
						Failure = ex;
					}
				});
			}
		}

		static IEnumerable<Form> CopyOpenForms()
		{
			List<Form> list = new List<Form>();
			foreach (Form f in Application.OpenForms) list.Add(f);
			return list;
		}

		/// <summary>The text of a message box, null for other forms.</summary>
		public static string MessageText(Form f)
		{
			FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return field == null ? null : (string)field.GetValue(f);
		}

		public static bool Has(Form f, string text)
		{
			foreach (Control c in All(f))
				if (c is Button && c.Text.Replace("&", "") == text) return true;
			return false;
		}

		public static void Press(Form f, string text)
		{
			foreach (Control c in All(f))
			{
				Button b = c as Button;
				if (b != null && b.Text.Replace("&", "") == text) { b.PerformClick(); return; }
			}
			throw new InvalidOperationException("no button " + text + " on " + f.Text);
		}

		/// <summary>A mouse click on a control that has no PerformClick (a label).</summary>
		public static void Click(Control c)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
		}

		/// <summary>Opens a combo box's list and picks an item, as a user does with the mouse.</summary>
		public static void Choose(ComboBox box, int index)
		{
			typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
			box.SelectedIndex = index;
		}

		public static T Find<T>(Control root, string name) where T : Control
		{
			foreach (Control c in All(root))
				if (c.Name == name && c is T) return (T)c;
			throw new InvalidOperationException("no " + name + " in " + root.Name);
		}

		public static IEnumerable<Control> All(Control root)
		{
			foreach (Control c in root.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		public void Dispose()
		{
			m_timer.Stop();
			m_timer.Dispose();
			if (Failure != null) throw new Exception("dialog robot", Failure);
		}
	}
}
