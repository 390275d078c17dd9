/*
 * Every method ignores its arguments and returns the same instance, so calls can be chained;
 * Commit and Assert carry Conditional("DEBUG"), so calls to them are left out of builds without
 * DEBUG defined.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace EasyCalcDialog.BraleRix
{
	public class LwBuffer
	{
		public string m_class_name = "";
		private StringBuilder sb = new StringBuilder(150);

		public LwBuffer(string msg)
		{
		}

		public LwBuffer()
		{
		}

		public LwBuffer StackTrace()
		{
			return this;
		}

		public LwBuffer StackTrace(Exception e)
		{
			return this;
		}

		public LwBuffer Add(object o)
		{
			return this;
		}

		public LwBuffer SpanTime(DateTime start_time)
		{
			return this;
		}

		[Conditional("DEBUG")]
		public void Commit()
		{
		}

		[Conditional("DEBUG")]
		public void Assert()
		{
		}
	}
}
