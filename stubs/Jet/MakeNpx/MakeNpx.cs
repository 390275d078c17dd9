// Build-time tool of the Jet stand-in: writes a new project file (an SQLite file) from a schema script.
// Usage: mono MakeNpx.exe SCHEMA.sql OUTPUT.npx
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
	static class MakeNpx
	{
		static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("usage: MakeNpx SCHEMA.sql OUTPUT.npx");
				return 1;
			}
			string sql = File.ReadAllText(args[0]);
			string output = Path.GetFullPath(args[1]);
			Directory.CreateDirectory(Path.GetDirectoryName(output));
			string temp = output + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".tmp";
			File.Delete(temp);

			SqliteConnectionStringBuilder cs = new SqliteConnectionStringBuilder();
			cs.DataSource = temp;
			using (SqliteConnection connection = new SqliteConnection(cs.ToString()))
			{
				connection.Open();
				using (SqliteCommand command = new SqliteCommand(sql, connection))
					command.ExecuteNonQuery();
			}
			File.Delete(output);
			File.Move(temp, output);
			return 0;
		}
	}
}
