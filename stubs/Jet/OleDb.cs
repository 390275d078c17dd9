// Stand-in for System.Data.OleDb with the Jet 4.0 provider ("Provider=Microsoft.Jet.OLEDB.4.0"), which
// Mono does not have. It keeps the class and member names NPJDb calls and hands every call on to SQLite
// (Mono.Data.Sqlite): a project file (.npx/.npj) is an SQLite file here. Jet's error codes are kept where
// the callers read them: -2147467259 when a file cannot be opened, -2147217865 when a table is missing.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
	public sealed class OleDbException : DbException
	{
		/// <summary>E_FAIL: the file is missing or is not a database.</summary>
		internal const int E_FAIL = -2147467259;
		/// <summary>DB_E_NOTABLE: the statement names a table the file does not have.</summary>
		internal const int DB_E_NOTABLE = -2147217865;
		/// <summary>DB_E_PARAMNOTOPTIONAL: Jet's answer to a column name it does not know.</summary>
		internal const int DB_E_PARAMNOTOPTIONAL = -2147217904;

		internal OleDbException(string message, int errorCode, Exception inner)
			: base(message, inner)
		{
			HResult = errorCode;
		}

		public override int ErrorCode
		{
			get { return HResult; }
		}

		/// <summary>
		/// The SQLite error as Jet would have reported it.
		/// </summary>
		internal static OleDbException From(SqliteException e)
		{
			int code = E_FAIL;
			if (e.Message.IndexOf("no such table", StringComparison.OrdinalIgnoreCase) >= 0)
				code = DB_E_NOTABLE;
			else if (e.Message.IndexOf("no such column", StringComparison.OrdinalIgnoreCase) >= 0)
				code = DB_E_PARAMNOTOPTIONAL;
			return new OleDbException(e.Message, code, e);
		}
	}

	public sealed class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Inner;
		private readonly string m_path;

		/// <summary>
		/// Takes the Jet connection string; only its Data Source (the file) matters here. Jet's share
		/// modes have no counterpart: SQLite locks the file itself while it writes.
		/// </summary>
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
			jet.ConnectionString = connectionString;
			m_path = jet.ContainsKey("Data Source") ? (string)jet["Data Source"] : "";
			// Jet takes Windows paths; SQLite opens the file natively, outside Mono's path mapping.
			if (Path.DirectorySeparatorChar == '/')
				m_path = m_path.Replace('\\', '/');

			SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
			sqlite.DataSource = m_path;
			Inner = new SqliteConnection(sqlite.ToString());
		}

		/// <summary>
		/// Jet opens only an existing database file. SQLite would create a missing one and notice a
		/// foreign file only at the first statement, so both are checked here.
		/// </summary>
		public void Open()
		{
			if (!File.Exists(m_path))
				throw new OleDbException("Could not find file '" + m_path + "'.", OleDbException.E_FAIL, null);
			try
			{
				Inner.Open();
				using (SqliteCommand probe = new SqliteCommand("SELECT count(*) FROM sqlite_master", Inner))
					probe.ExecuteScalar();
			}
			catch (SqliteException e)
			{
				Inner.Close();
				throw new OleDbException("Unrecognized database format '" + m_path + "'.", OleDbException.E_FAIL, e);
			}
		}

		public void Close()
		{
			Inner.Close();
		}

		public void Dispose()
		{
			Inner.Dispose();
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		internal readonly SqliteCommand Inner;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			Inner = new SqliteCommand(cmdText, connection.Inner);
		}

		internal OleDbCommand(SqliteCommand inner)
		{
			Inner = inner;
		}

		public void Dispose()
		{
			Inner.Dispose();
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		internal readonly SqliteDataAdapter Inner = new SqliteDataAdapter();
		private OleDbCommand m_select, m_insert, m_update, m_delete;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public OleDbCommand SelectCommand
		{
			get { return m_select; }
			set { m_select = value; Inner.SelectCommand = value == null ? null : value.Inner; }
		}

		public OleDbCommand InsertCommand
		{
			get { return m_insert; }
			set { m_insert = value; Inner.InsertCommand = value == null ? null : value.Inner; }
		}

		public OleDbCommand UpdateCommand
		{
			get { return m_update; }
			set { m_update = value; Inner.UpdateCommand = value == null ? null : value.Inner; }
		}

		public OleDbCommand DeleteCommand
		{
			get { return m_delete; }
			set { m_delete = value; Inner.DeleteCommand = value == null ? null : value.Inner; }
		}

		public int Fill(DataTable dataTable)
		{
			try { return Inner.Fill(dataTable); }
			catch (SqliteException e) { throw OleDbException.From(e); }
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			try { return Inner.Fill(dataSet, srcTable); }
			catch (SqliteException e) { throw OleDbException.From(e); }
		}

		/// <summary>The MaxLength Jet's schema gives a Memo column.</summary>
		private const int JetMemoLength = 536870910;

		/// <summary>
		/// A Jet AutoNumber is a 32-bit Long; SQLite's autoincrement key reads as a 64-bit integer, so
		/// such a column gets Jet's type before any row is loaded. A Text column's MaxLength is the
		/// length its type declares (TEXT(n)), as SQLite's schema gives it; a text column declared
		/// without one is a Memo, which SQLite gives int.MaxValue and Jet its Memo length.
		/// </summary>
		public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
		{
			DataTable table;
			try { table = Inner.FillSchema(dataTable, schemaType); }
			catch (SqliteException e) { throw OleDbException.From(e); }

			if (table.Rows.Count == 0)
			{
				foreach (DataColumn column in table.Columns)
				{
					if (column.AutoIncrement && column.DataType == typeof(long))
						column.DataType = typeof(int);
					else if (column.DataType == typeof(string) && column.MaxLength == int.MaxValue)
						column.MaxLength = JetMemoLength;
				}
			}
			return table;
		}

		public int Update(DataSet dataSet, string srcTable)
		{
			try { return Inner.Update(dataSet, srcTable); }
			catch (SqliteException e) { throw OleDbException.From(e); }
		}

		public void Dispose()
		{
			Inner.Dispose();
		}
	}

	/// <summary>
	/// Builds the insert, update and delete statements from the adapter's current select statement,
	/// keyed on the table's primary key, as the OLE DB builder does.
	/// </summary>
	public sealed class OleDbCommandBuilder : IDisposable
	{
		private readonly SqliteCommandBuilder m_inner;

		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			m_inner = new SqliteCommandBuilder(adapter.Inner);
		}

		public OleDbCommand GetDeleteCommand()
		{
			return new OleDbCommand(m_inner.GetDeleteCommand());
		}

		public OleDbCommand GetInsertCommand()
		{
			return new OleDbCommand(m_inner.GetInsertCommand());
		}

		public OleDbCommand GetUpdateCommand()
		{
			return new OleDbCommand(m_inner.GetUpdateCommand());
		}

		public void Dispose()
		{
			m_inner.Dispose();
		}
	}
}
