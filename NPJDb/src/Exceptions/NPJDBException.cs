using System;
using System.IO;
using APSTEnv;

namespace NPJDb.Exceptions
{
	/// <summary>
	/// Any failure of the project database. MessageManager_Key names the message shown for it (one MMK
	/// key per exception class); the caller formats that message with the file name.
	/// </summary>
	public class NPJDBException : Exception
	{
		// Win32 error codes, in the low word of a Windows IOException's HResult.
		private const int ERROR_WRITE_PROTECT = 19;
		private const int ERROR_NOT_READY = 21;
		private const int ERROR_HANDLE_DISK_FULL = 39;
		private const int ERROR_DISK_FULL = 112;
		// errno values, the HResult of an IOException from a Unix file call.
		private const int ENOSPC = 28;
		private const int EROFS = 30;

		public NPJDBException()
		{
		}

		public NPJDBException(string message)
			: base(message)
		{
		}

		public NPJDBException(string message, Exception inner)
			: base(message, inner)
		{
		}

		public virtual KeyString MessageManager_Key
		{
			get { return MMK.NPJDBException; }
		}

		/// <summary>
		/// Throws the database exception for a file error: a full disk, a write-protected medium and a
		/// drive that is not ready get their own exception, any other error the plain one.
		/// </summary>
		public static void IOExceptionToNPJDBException(IOException x)
		{
			int code;
			if ((x.HResult & 0xFFFF0000) == 0x80070000)
			{
				code = x.HResult & 0xFFFF;
			}
			else
			{
				switch (x.HResult)
				{
					case ENOSPC: code = ERROR_DISK_FULL; break;
					case EROFS: code = ERROR_WRITE_PROTECT; break;
					default: code = 0; break;
				}
			}

			switch (code)
			{
				case ERROR_HANDLE_DISK_FULL:
				case ERROR_DISK_FULL:
					throw new NPJDBDiskFullException("", x);
				case ERROR_WRITE_PROTECT:
					throw new NPJDBWriteProtectException("", x);
				case ERROR_NOT_READY:
					throw new NPJDBDiskNotReadyException("", x);
				default:
					throw new NPJDBException("", x);
			}
		}
	}

	public class NPJDBOperationException : NPJDBException
	{
		public NPJDBOperationException(string message) : base(message) { }
		public NPJDBOperationException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBOperationException; } }
	}

	public class NPJDBInvalidTableException : NPJDBException
	{
		public NPJDBInvalidTableException(string message) : base(message) { }
		public NPJDBInvalidTableException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBInvalidTableException; } }
	}

	public class NPJDBInvalidDataException : NPJDBException
	{
		public NPJDBInvalidDataException() { }
		public NPJDBInvalidDataException(string message) : base(message) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBInvalidDataException; } }
	}

	public class NPJDBInvalidFilePathException : NPJDBException
	{
		public NPJDBInvalidFilePathException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBInvalidFilePathException; } }
	}

	public class NPJDBAccessDeniedException : NPJDBException
	{
		public NPJDBAccessDeniedException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBAccessDeniedException; } }
	}

	public class NPJDBFileNotFoundException : NPJDBException
	{
		public NPJDBFileNotFoundException() { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBFileNotFoundException; } }
	}

	public class NPJDBDiskFullException : NPJDBException
	{
		public NPJDBDiskFullException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBDiskFullException; } }
	}

	public class NPJDBWriteProtectException : NPJDBException
	{
		public NPJDBWriteProtectException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBWriteProtectException; } }
	}

	public class NPJDBDiskNotReadyException : NPJDBException
	{
		public NPJDBDiskNotReadyException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJDBDiskNotReadyException; } }
	}

	public class NPJV4ConvertErrorException : NPJDBException
	{
		public NPJV4ConvertErrorException() { }
		public override KeyString MessageManager_Key { get { return MMK.NPJV4ConvertErrorException; } }
	}

	public class NPJUndoException : NPJDBException
	{
		public NPJUndoException(string message) : base(message) { }
		public NPJUndoException(string message, Exception inner) : base(message, inner) { }
		public override KeyString MessageManager_Key { get { return MMK.NPJUndoException; } }
	}

	/// <summary>
	/// The file's compatibility table answers something other than plain support for this program
	/// version. With the *_PART_OF_FUNC answers the project is loaded all the same (LoadAborted is
	/// false); with the others nothing is loaded.
	/// </summary>
	public class NPJDBImCompatibilityException : NPJDBException
	{
		private readonly Compatibility.eCompativlitySupportValue m_value;

		public NPJDBImCompatibilityException(int compatibility_support_value)
		{
			m_value = (Compatibility.eCompativlitySupportValue)compatibility_support_value;
		}

		public bool LoadAborted
		{
			get
			{
				return m_value != Compatibility.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC
					&& m_value != Compatibility.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC;
			}
		}

		public override KeyString MessageManager_Key
		{
			get
			{
				switch (m_value)
				{
					case Compatibility.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC:
						return SMK.NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC;
					case Compatibility.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC:
						return SMK.NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC;
					case Compatibility.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT:
						return SMK.NPJDB_Compatibility_DFV_CA_OLD_UNSUPPORT;
					case Compatibility.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT:
						return SMK.NPJDB_Compatibility_DFV_CA_NEW_UNSUPPORT;
					default:
						return SMK.NPJDB_Compatibility_DFV_CA_SPECIAL_SUPPORT;
				}
			}
		}
	}
}
