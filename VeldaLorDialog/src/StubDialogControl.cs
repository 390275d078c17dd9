/*
 * Receives a serialized request from unmanaged memory through COM, runs it, and keeps the
 * serialized reply until the caller collects it. PShowDialog copies and deserializes the buffer. A
 * Hashtable opens the dialog class it names and serializes that dialog's response, while a
 * DataTable is dispatched by its table name. The caller then calls GetResponseDataLen to size a
 * buffer and GetResponseData to fill it; response_buffer is the state shared by these three calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Data.OleDb;

using VeldaLor.CommonIF;
using VeldaLor.Interface;
using VeldaLor.Serializer;
using VeldaLor.UtilStr;

using APSTLw;

namespace VeldaLor
{
	[ProgId("VeldaLor.StubDialogControl")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class StubDialogControl : IStubDialog
	{
		protected Hashtable current_parameter = new Hashtable();
		protected DataTable current_table = new DataTable();
		/// <summary>
		/// Holds the reply between PShowDialog and the two getters, and keeps its old contents when
		/// a call produces no new reply.
		/// </summary>
		protected byte[] response_buffer;
		private APSTLw.Lw lw = new Lw("StubDialogControl");

		public StubDialogControl()
		{
		}

		#region IStubDialog ƒƒ“ƒo

		public void PShowDialog(IntPtr recv_buf, uint buffer_size)
		{
			byte[] temp_buffer;
			uint i;

			try
			{
				temp_buffer = new byte[buffer_size];

				for(i=0;i<buffer_size;i++)
				{
					temp_buffer[i] = Marshal.ReadByte(recv_buf,(int)i);
				}

				current_parameter = HSerializer.ToObject(temp_buffer);

				// A null result means the bytes are not a Hashtable, so they are read as a
				// DataTable instead.
				if(current_parameter == null)
				{
					current_table = DSerializer.ToObject(temp_buffer);

					string ShowDialogName = current_table.TableName;
					switch(ShowDialogName)
					{
						case "RunOrderListCommand":

							RunOrderListStub ros = new RunOrderListStub( current_table );
							ros.InvokeRunOrderListManager();
							if( ros.GetResponseDataTable() != null)
							{
								response_buffer = DSerializer.ToByteBuffer(
									ros.GetResponseDataTable());
							}
							else
							{
								response_buffer
									= DSerializer.ToByteBuffer(
									current_table);
							}
							;
							break;
						default:
							// An unknown table name raises ArgumentException, which the general
							// catch below handles.
							throw new System.ArgumentException();
					}
				}
				else
				{
					if(!current_parameter.ContainsKey(ICBProxyStub.DialogClassName))
					{
						// After this message, a missing key leaves ClassName null, and
						// Type.GetType then throws ArgumentNullException.
						MessageBox.Show(RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog"));
					}

					string ClassName = (string)current_parameter[ICBProxyStub.DialogClassName];


					RBasicForm dialog = null;
					// An unknown class gives null, which Activator.CreateInstance rejects with
					// ArgumentNullException; a type that is found must derive from RBasicForm.
					Type dialogType = Type.GetType(ClassName);
					if( dialogType != null && !typeof(RBasicForm).IsAssignableFrom(dialogType) )
					{
						throw new System.InvalidCastException();
					}
					dialog = (RBasicForm)Activator.CreateInstance( dialogType );
       
					dialog.SetParameter( current_parameter );
					dialog.ShowDialog();
					
					// Only the listed return values store a response; any other value leaves
					// response_buffer unchanged.
					switch( dialog.GetDialogReturn() )
					{
						case VeldaLor.DIALOG_RTN.Sure:
						case VeldaLor.DIALOG_RTN.Cansell:
						case VeldaLor.DIALOG_RTN.Yes:
						case VeldaLor.DIALOG_RTN.No:
						case VeldaLor.DIALOG_RTN.List:
						case VeldaLor.DIALOG_RTN.UpdateNthLine:
						case VeldaLor.DIALOG_RTN.UpdateAndDeleteNthNLine:
							response_buffer = HSerializer.ToByteBuffer( dialog.GetResponseParameter() );
							break;
					}
					
					dialog.Dispose();
					dialog = null;
				}
			}
			catch (TypeLoadException el)
			{
				string msg = RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog" ,el.Source) ;
				MessageBox.Show( msg );
				// Each handler shows the message and rethrows it to the caller as a
				// RemotingException.
				throw new RemotingException(msg);
			}
			catch (System.ArgumentNullException ex)
			{
				string msg = RemoteStringManager.GetString("VeldaLor.StubDialogControl.InvalidDialog" ,ex.Source) ;
				MessageBox.Show( msg );
				throw new RemotingException(msg);
			}
			catch (System.Exception ex)
			{
				string msg = RemoteStringManager.GetString("VeldaLor.CriticalError2" ,
					RemoteStringManager.GetString("VeldaLor.InvalidOCXTable"),ex.Source) ;
				MessageBox.Show(msg);
				throw new RemotingException(msg);
			}
		}

		public uint GetResponseDataLen()
		{
			return (uint)response_buffer.Length;
		}

		/// <summary>
		/// Copies exactly GetResponseDataLen bytes, so the target must be at least that large.
		/// </summary>
		public void GetResponseData(IntPtr um_response_ptr)
		{
			int loop;

			for(loop=0;loop<response_buffer.Length;loop++)
			{
				Marshal.WriteByte(um_response_ptr,loop,response_buffer[loop]);
			}
			System.GC.Collect();
		}

		#endregion
	}
}
