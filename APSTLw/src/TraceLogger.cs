/*
 * Lw is a per-class trace helper that keeps the caller's class name and tags each log entry with
 * it. wr sends text straight to WriteFunction.Write, while the method-entry, method-exit and span
 * helpers build an LwBuffer tagged with the class name. MethodInT and MethodOutT share a timestamp
 * stack, so timed calls must pair in last-in, first-out order. Calls are compiled in only when the
 * calling build defines DEBUG or UNMANAGETRACE.
 */
using System;
using System.Diagnostics;
using System.Collections;
using APSTEnv;

namespace APSTLw
{
	public class Lw
	{
		string m_class_name = "";
		/// <summary>
		/// Each MethodInT pushes its entry time and the matching MethodOutT pops it, so nested
		/// timed methods are paired innermost first; 20 is only the starting capacity.
		/// </summary>
		Stack method_in_time_stack = new Stack(20);
		public Lw(string class_name)
		{
			this.m_class_name = class_name;
		}

		public static void Dummy(Exception e)
		{}

		/// <summary>
		/// Writes one line to the trace log as it stands (DEBUG builds only).
		/// </summary>
		[Conditional("DEBUG")]
		public void wr(string msg)
		{
			// WriteFunction.Write takes a StringBuilder, so the message is wrapped, and the class
			// name is passed along for its column layout.
			WriteFunction.Write(new System.Text.StringBuilder(msg), this.m_class_name);
		}

		//--------------------------------
		//--------------------------------
		// MethodInT and MethodOut Timer State
		//
		[Conditional("DEBUG")]
		public void MethodInT(string method_name)
		{
			// The time is pushed first, so the measured span runs from method entry.
			this.method_in_time_stack.Push(DateTime.Now);
			method_name = method_name + " method in";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(method_name);
		}

		[Conditional("DEBUG")]
		public void MethodOutT(string method_name)
		{
			method_name = method_name + " method out";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(method_name);
			
			// Pop returns the most recent MethodInT time, cast from object because the Stack is
			// non-generic; calling this with no pending MethodInT throws
			// InvalidOperationException.
			TimeSpan time_span = DateTime.Now - (DateTime)this.method_in_time_stack.Pop();
			string time_str = time_span.ToString();
			lwb.Add(" span_time:").Add(time_str);
		}

		//--------------------------------
		//--------------------------------
		// Time measuring State
		//
		[Conditional("DEBUG")]
		public void SpanTime(DateTime start_time)
		{
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			TimeSpan time_span = DateTime.Now - start_time;

			string ms = "";
			ms = time_span.Milliseconds.ToString();
			// TimeSpan.ToString already includes fractional seconds when they are nonzero, so a
			// 1.5 s span becomes "00:00:01.5000000.500".
			string time_str = time_span.ToString() + "." + ms;
			lwb.Add(" span_time:").Add(time_str);
		}

		//--------------------------------
		//--------------------------------
		// MethodIn and MethodOut logic
		//
		[Conditional("DEBUG")]
		public void MethodIn(string method_name)
		{
			method_name = method_name + " method in";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(method_name);
		}

		[Conditional("DEBUG")]
		public void MethodOut(string method_name)
		{
			method_name = method_name + " method out";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(method_name);

		}

		//--------------------------------
		//--------------------------------
		// UnManagedAPICall and UnManagedAPIReturn loigc
		//
		[Conditional("UNMANAGETRACE")]
		public void UnManagedAPICallIn(string api_function_name)
		{
			// The unmanaged call markers depend on UNMANAGETRACE instead of DEBUG, so they can be
			// switched on separately.
			api_function_name = api_function_name + " unmanged api in";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(api_function_name);
		}

		[Conditional("UNMANAGETRACE")]
		public void UnManagedAPICallOut(string api_function_name)
		{
			api_function_name = api_function_name + " unmanged api out";
			LwBuffer lwb = new LwBuffer();
			lwb.m_class_name = this.m_class_name;
			lwb.Add(api_function_name);
		}

		public LwBuffer StackTrace()
		{
			// The returned buffer is new and has no class name set, unlike those built by the
			// methods above.
			return new LwBuffer();
		}

		public LwBuffer Add(object o)
		{
			return new LwBuffer();
		}


	}
}
