namespace PrintCard {
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the layouts of the labels database for one module prefix: the table named by the
	/// prefix.
	/// </summary>
	internal sealed class ReportChannel {
		private SQLiteConnection _Connection;
		private string _Table;
		private int _Id;
		private DataTable _Layout;

		public ReportChannel(SQLiteConnection Connection, string ModulePrefix) {
			this._Connection = Connection;
			this._Table = "\"" + ModulePrefix + "\"";
		}

		/// <summary>
		/// Lists the layouts, with the column names ReportPickerForm reads. Returns 0 on success.
		/// </summary>
		public int LoadLayouts(out DataTable Items) {
			Items = null;
			try {
				Items = Common.ConnectionStrings.GetSQLiteResult("SELECT id, name, comment, across, down, state, image, builtin, fontsize FROM " + this._Table + " ORDER BY id", this._Connection);
			}
			catch(SQLiteException) {
				return -1;
			}
			Items.Columns["id"].ColumnName = ResourceStrings.Lookup(-1333306427);
			Items.Columns["name"].ColumnName = ResourceStrings.Lookup(-1333306446);
			Items.Columns["comment"].ColumnName = ResourceStrings.Lookup(-1333306455);
			Items.Columns["across"].ColumnName = ResourceStrings.Lookup(-1333306484);
			Items.Columns["down"].ColumnName = ResourceStrings.Lookup(-1333306497);
			Items.Columns["state"].ColumnName = ResourceStrings.Lookup(-1333306514);
			Items.Columns["image"].ColumnName = ResourceStrings.Lookup(-1333306529);
			Items.Columns["builtin"].ColumnName = ResourceStrings.Lookup(-1333298827);
			return 0;
		}

		/// <summary>
		/// Names the layout to work on.
		/// </summary>
		public void SetId(int Id) {
			this._Id = Id;
		}

		/// <summary>
		/// Loads the layout; says whether it exists.
		/// </summary>
		public bool LoadLayout() {
			using(SQLiteCommand command = new SQLiteCommand("SELECT * FROM " + this._Table + " WHERE id = @id", this._Connection)) {
				command.Parameters.AddWithValue("@id", this._Id);
				this._Layout = new DataTable("layout");
				this._Layout.Load(command.ExecuteReader());
			}
			return this._Layout.Rows.Count > 0;
		}

		/// <summary>
		/// Deletes the layout.
		/// </summary>
		public void DeleteLayout() {
			using(SQLiteCommand command = new SQLiteCommand("DELETE FROM " + this._Table + " WHERE id = @id", this._Connection)) {
				command.Parameters.AddWithValue("@id", this._Id);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Exports the loaded layout to an XML file, with the program that wrote it.
		/// </summary>
		public int ExportLayout(string File, string ProgramVersion, string ProgramName) {
			DataTable layout = this._Layout.Copy();
			layout.Columns.Add("program");
			layout.Columns.Add("version");
			layout.Rows[0]["program"] = ProgramName;
			layout.Rows[0]["version"] = ProgramVersion;
			try {
				layout.WriteXml(File, XmlWriteMode.WriteSchema);
			}
			catch(Exception e) {
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Imports a layout file as a new layout and returns 0 with its id. Outside ServiceMode the
		/// imported layout is the user's own, not a built-in one.
		/// </summary>
		public int ImportLayout(string File, out int Id, bool ServiceMode) {
			Id = -1;
			DataTable layout = new DataTable();
			try {
				layout.ReadXml(File);
			}
			catch(Exception e) {
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			DataRow row = layout.Rows[0];
			using(SQLiteCommand command = new SQLiteCommand("INSERT INTO " + this._Table + " (name, comment, across, down, state, image, builtin, fontsize) VALUES (@name, @comment, @across, @down, @state, @image, @builtin, @fontsize); SELECT last_insert_rowid();", this._Connection)) {
				command.Parameters.AddWithValue("@name", row["name"]);
				command.Parameters.AddWithValue("@comment", row["comment"]);
				command.Parameters.AddWithValue("@across", row["across"]);
				command.Parameters.AddWithValue("@down", row["down"]);
				command.Parameters.AddWithValue("@state", row["state"]);
				command.Parameters.AddWithValue("@image", row["image"]);
				command.Parameters.AddWithValue("@builtin", ServiceMode ? row["builtin"] : string.Empty);
				command.Parameters.AddWithValue("@fontsize", row["fontsize"]);
				Id = Convert.ToInt32(command.ExecuteScalar());
			}
			return 0;
		}
	}
}
