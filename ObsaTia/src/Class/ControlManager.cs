using System.Windows.Forms;

namespace ObsaTia.Class
{
	/// <summary>
	/// ControlManager の概要の説明です。
	/// </summary>
	public class ControlManager
	{
		public ControlManager()
		{
		}

		/// <param name="control"></param>
		public static void ResumeBinding(Control control)
		{
			ResumeBinding(control,true);
		}

		/// <param name="control"></param>
		/// <param name="reflexive"></param>
		public static void ResumeBinding(Control control,bool reflexive)
		{
			// Controls without a window handle are skipped together with all their children.
			if(control.IsHandleCreated)
			{
				for(int i=0;i<control.DataBindings.Count;i++)
				{
					if(control.DataBindings[i].BindingManagerBase!=null)
					{
						control.DataBindings[i].BindingManagerBase.ResumeBinding();
						// Mono's manager of a binding to a plain object does not push its values
						// on resuming, as .NET's does: they are read here.
						control.DataBindings[i].ReadValue();
					}
				}

				if(reflexive)
				{
					for(int i=0;i<control.Controls.Count;i++)
					{
						// Children are always walked recursively, even when only the top call
						// asked for reflexive.
						ResumeBinding(control.Controls[i],true);
					}
				}
			}
		}
	}
}
