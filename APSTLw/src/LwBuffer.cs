/*
 * Each chaining method returns the same LwBuffer instance, so calls such as Add(a).Add(b) can be
 * strung together, while Commit and Assert carry the DEBUG condition, so the compiler drops calls
 * to them from builds without that symbol.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace APSTLw
{
	/// <summary>
	/// Summary description for LwBuffer.
	/// </summary>
	public class LwBuffer
	{
		public string m_class_name = "";
		StringBuilder sb = new StringBuilder(150);

		public LwBuffer(string msg)
		{
		}

		public LwBuffer()
		{}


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
		{}

	}

}
