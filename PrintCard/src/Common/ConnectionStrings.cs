namespace PrintCard.Common {
	using System.Data;
	using System.Data.SQLite;

	/// <summary>
	/// Represents the helpers for the SQLite databases.
	/// </summary>
	public static class ConnectionStrings {
		/// <summary>
		/// Gets the connection string of the SQLite database file; ReadOnly opens it for reading only.
		/// </summary>
		public static string GetSQLiteConnectionString(string Path, bool ReadOnly) {
			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
			builder.DataSource = Path;
			builder.ReadOnly = ReadOnly;
			return builder.ConnectionString;
		}

		/// <summary>
		/// Runs the query and returns its rows.
		/// </summary>
		public static DataTable GetSQLiteResult(string Sql, SQLiteConnection Connection) {
			DataTable result = new DataTable();
			using(SQLiteDataAdapter adapter = new SQLiteDataAdapter(Sql, Connection)) {
				adapter.Fill(result);
			}
			return result;
		}

		/// <summary>
		/// Says whether the database has a table of that name.
		/// </summary>
		public static bool IsTableExistsInSQLiteDB(SQLiteConnection Connection, string Table) {
			using(SQLiteCommand command = Connection.CreateCommand()) {
				command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @name";
				command.Parameters.AddWithValue("@name", Table);
				return System.Convert.ToInt32(command.ExecuteScalar()) > 0;
			}
		}
	}
}
