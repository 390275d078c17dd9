using System;
using System.IO;
using NPJDb.Exceptions;

namespace NPJDb.Util
{
	/// <summary>
	/// File operations that report their failures as project database exceptions.
	/// </summary>
	public class FileIO
	{
		/// <summary>
		/// Copies source to dest, replacing dest if it exists; errors are mapped as a save maps them.
		/// </summary>
		public static void Copy(string source, string dest)
		{
			try
			{
				File.Copy(source, dest, true);
			}
			catch (UnauthorizedAccessException x)
			{
				throw new NPJDBAccessDeniedException("", x);
			}
			catch (ArgumentException x)
			{
				throw new NPJDBInvalidFilePathException("", x);
			}
			catch (DirectoryNotFoundException x)
			{
				throw new NPJDBInvalidFilePathException("", x);
			}
			catch (FileNotFoundException x)
			{
				throw new NPJDBException("", x);
			}
			catch (IOException x)
			{
				NPJDBException.IOExceptionToNPJDBException(x);
			}
			catch (Exception x)
			{
				throw new NPJDBException("", x);
			}
		}
	}
}
