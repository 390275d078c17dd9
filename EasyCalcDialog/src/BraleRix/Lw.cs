/*
 * Lw is a debug tracer. Every trace call builds a new LwBuffer, stamps it with the class name
 * given at construction and adds a message to it. MethodInT and MethodOutT work as a pair:
 * MethodInT pushes the current time, and MethodOutT pops it to add the elapsed span. Calls to the
 * DEBUG methods are compiled only when DEBUG is defined, and calls to the unmanaged-API methods
 * only when UNMANAGETRACE is defined. WriteFunction.Write appends one timestamped line to a text
 * file, with tabs chosen by the length of the class name.
 */
using System;
using System.Collections;
using System.Text;
using System.Diagnostics;
using System.IO;

using EasyCalcDialog.Define;

namespace EasyCalcDialog.BraleRix{
    /// <summary>
    /// Debug tracer tagged with a class name; each call builds an LwBuffer carrying that name.
    /// </summary>
    public class Lw
	{   private string m_class_name = "";
        /// <summary>
        /// Start times are paired last-in-first-out, so nested MethodInT A, MethodInT B, MethodOutT
        /// B, MethodOutT A gives each out call its own start time. The capacity of 20 is only the
        /// starting size.
        /// </summary>
        private Stack method_in_time_stack = new Stack( 20 );
        
        /// <summary>
        /// The name is copied into every buffer this instance creates, and is the tag that tells
        /// one class's trace lines from another's.
        /// </summary>
        public Lw( string class_name )
        {   m_class_name = class_name;}
        
		// 使用されていない引数をなくす
		public static void Dummy( System.Exception e )
		{}
		/// <summary>
		/// With Conditional, calls and the evaluation of their arguments vanish from builds without
		/// DEBUG.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")] 
		public void MethodInT( string method_name )
        {   method_in_time_stack.Push( DateTime.Now );
            // This reassigns only the local parameter, so the caller's string is unchanged.
            method_name = method_name + " method in";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( method_name );
        }
		[System.Diagnostics.Conditional("DEBUG")] 
		public void MethodOutT( string method_name )
        {   method_name = method_name + " method out";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( method_name );
            // MethodOutT needs an earlier unmatched MethodInT on the same instance, because Pop on
            // an empty stack throws InvalidOperationException.
            TimeSpan time = DateTime.Now - (DateTime)method_in_time_stack.Pop();
            // TimeSpan.ToString already carries fractional seconds, so 1.5 s reads
            // "00:00:01.5000000.500".
            string span_time = time.ToString() + "." + time.Milliseconds.ToString();
            bufLW.Add( " span_time:" ).Add( span_time );
        }

		// UT用
		[System.Diagnostics.Conditional("DEBUG")] 
		public void SpanTime( System.DateTime start_time )
        {   BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            // The caller supplies the start. For example, a start at 10:00:00.000 and a now of
            // 10:00:02.250 give a span of 2.25 s, and Milliseconds is 250.
            TimeSpan time = DateTime.Now - start_time;
            // Milliseconds is not zero-padded, so 5 ms is added as ".5", not ".005".
            string span_time = time.ToString() + "." + time.Milliseconds.ToString();
            bufLW.Add( " span_time:" ).Add( span_time );
}

		[System.Diagnostics.Conditional("DEBUG")] 
		public void MethodIn( string method_name ) 
		{   method_name = method_name + " method in";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( method_name );
        }

		[System.Diagnostics.Conditional("DEBUG")] 
		public void MethodOut( string method_name )
        {   method_name = method_name + " method out";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( method_name );
        }

		/// <summary>
		/// Compiled only when UNMANAGETRACE is defined, independent of DEBUG.
		/// </summary>
		[System.Diagnostics.Conditional("UNMANAGETRACE")] 
		public void UnManagedAPICallIn( string api_function_name ) 
		{   api_function_name = api_function_name + " unmanged api in";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( api_function_name );
        }
        
        [System.Diagnostics.Conditional("UNMANAGETRACE")] 
		public void UnManagedAPICallOut( string api_function_name )
		{   api_function_name = api_function_name + " unmanged api out";
            BraleRix.LwBuffer bufLW = new EasyCalcDialog.BraleRix.LwBuffer();
            bufLW.m_class_name = this.m_class_name;
            bufLW.Add( api_function_name );
        }
        
		/// <summary>
		/// Returns a new LwBuffer and sets no class name on it, unlike the trace methods.
		/// </summary>
		public LwBuffer StackTrace()
		{
			return new LwBuffer();
		}

		public LwBuffer Add( Object o )
		{
			return new LwBuffer();
		} 
  }

	class WriteFunction
    {
		/// <summary>
		/// The Conditional attribute applies to this static method as well, so calls to Write are
		/// dropped from builds without DEBUG.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")] 
        public static void Write( StringBuilder sb_msg, String class_name ) 
        {   try
            {   
            // Appends to EasyDiaLog.txt in the startup path using Shift_JIS; any failure to open
            // or write is swallowed, so tracing never throws into the caller.
            String filename = APSTApplicationInfo.GetStartUpPath() + "\\" +"EasyDiaLog.txt";        

                // With append set to true, the file is created if it is missing, and existing
                // lines are kept.
                using( StreamWriter sw = new StreamWriter( filename, true
                    , System.Text.Encoding.GetEncoding( "Shift_JIS" ) ) )
                {
                    String message_out = sb_msg.ToString();
                    // The millisecond part is not zero-padded, so a time 7 ms past the second ends
                    // in ".7".
                    string now_time = DateTime.Now.ToString() + "." + DateTime.Now.Millisecond.ToString();
                    // Tab count aligns the message column by name length: over 24 chars one tab,
                    // 17 to 24 two, 16 or fewer three.
                    if( class_name.Length > 24 )
                    {   sw.WriteLine( now_time + " " + class_name +
                            "\t" + message_out );
                    }
                    else if( class_name.Length > 16 )
                    {   sw.WriteLine( now_time + "\t " + class_name +
                            "\t\t" + message_out );
                    }
                    else
                    {   sw.WriteLine( now_time + "\t " + class_name +
                            "\t\t\t" + message_out );
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
            catch(  System.Exception )
            {
            }

        }
    }
}
