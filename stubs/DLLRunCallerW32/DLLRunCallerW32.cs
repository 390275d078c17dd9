// Stand-in for the native remote-dialog DLL of the VeldaLor proxy (DLLRunCallerW32), which is not
// here. That DLL activated the COM class with ProgId "VeldaLor.StubDialogControl" in the running
// program, handed it the request bytes (PShowDialog), and gave back the answer's length, then the
// answer itself (GetResponseDataLen / GetResponseData). This stand-in does the same in the same
// process: it finds the class carrying [ProgId("VeldaLor.StubDialogControl")] among the loaded
// assemblies, or among the assemblies beside the program that reference this one, and calls it.
// Compiled into the VeldaLor assembly.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VeldaLor.W32
{
	public class DLLRunCallerW32
	{
		const string STUB_PROGID = "VeldaLor.StubDialogControl";
		/// <summary>
		/// REGDB_E_CLASSNOTREG: no class with the ProgId was found.
		/// </summary>
		const uint CLASS_NOT_REGISTERED = 0x80040154;

		static Type stub_type;
		static object stub;

		/// <summary>
		/// Sends the request to a new stub object and waits for it (the stub shows the dialog).
		/// Gives 0 and the answer's length in response_length, or a COM error code.
		/// </summary>
		public static unsafe uint InvokeRemoteDialog(uint kind, IntPtr data, uint length, uint* response_length)
		{
			stub = null;
			if(stub_type == null)
			{
				stub_type = FindStubType();
				if(stub_type == null)
				{
					return CLASS_NOT_REGISTERED;
				}
			}
			try
			{
				object created = Activator.CreateInstance(stub_type);
				stub_type.GetMethod("PShowDialog", new Type[]{typeof(IntPtr), typeof(uint)}).Invoke(created, new object[]{data, length});
				*response_length = (uint)stub_type.GetMethod("GetResponseDataLen", Type.EmptyTypes).Invoke(created, null);
				stub = created;
				return 0;
			}
			catch(TargetInvocationException e)
			{
				return (uint)Marshal.GetHRForException(e.InnerException);
			}
		}

		/// <summary>
		/// Copies the answer of the last InvokeRemoteDialog into buffer, which holds length bytes.
		/// </summary>
		public static void InvoeRemoteDialogGetResponseData(IntPtr buffer, uint length)
		{
			if(stub == null)
			{
				throw new InvalidOperationException(STUB_PROGID);
			}
			try
			{
				stub_type.GetMethod("GetResponseData", new Type[]{typeof(IntPtr)}).Invoke(stub, new object[]{buffer});
			}
			catch(TargetInvocationException e)
			{
				throw e.InnerException;
			}
			finally
			{
				stub = null;
			}
		}

		static Type FindStubType()
		{
			foreach(Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = FindStubType(assembly);
				if(type != null)
				{
					return type;
				}
			}

			// Not loaded yet: look at the assemblies beside the program and beside this one that
			// reference this assembly (the stub is built against it).
			string own_name = typeof(DLLRunCallerW32).Assembly.GetName().Name;
			string[] folders = new string[]{AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(typeof(DLLRunCallerW32).Assembly.Location)};
			foreach(string folder in folders)
			{
				foreach(string file in Directory.GetFiles(folder, "*.dll"))
				{
					Assembly assembly;
					try
					{
						AssemblyName.GetAssemblyName(file);
						assembly = Assembly.LoadFrom(file);
					}
					catch(BadImageFormatException)
					{
						continue;
					}
					catch(FileLoadException)
					{
						continue;
					}
					bool references_own = false;
					foreach(AssemblyName name in assembly.GetReferencedAssemblies())
					{
						if(name.Name == own_name)
						{
							references_own = true;
						}
					}
					if(references_own)
					{
						Type type = FindStubType(assembly);
						if(type != null)
						{
							return type;
						}
					}
				}
			}
			return null;
		}

		static Type FindStubType(Assembly assembly)
		{
			Type[] types;
			try
			{
				types = assembly.GetTypes();
			}
			catch(ReflectionTypeLoadException e)
			{
				types = e.Types;
			}
			catch(NotSupportedException)
			{
				return null;
			}
			foreach(Type type in types)
			{
				if(type == null)
				{
					continue;
				}
				ProgIdAttribute progid = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
				if(progid != null && progid.Value == STUB_PROGID)
				{
					return type;
				}
			}
			return null;
		}
	}
}
