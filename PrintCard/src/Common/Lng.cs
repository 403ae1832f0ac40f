// LabelsSynchronizer reads Lng[...] without a qualifier.
global using static PrintCard.Common.Language;

namespace PrintCard.Common {
	using System.Collections.Generic;

	/// <summary>
	/// Represents the program's texts: messages, file names and the SQL of the labels database update.
	/// </summary>
	internal static class Language {
		/// <summary>
		/// The update copies the rows of every reference table into the table of the same name, matching
		/// rows on the builtin field: a matching row is replaced, the others are added, the user's own
		/// rows stay.
		/// </summary>
		internal static readonly Dictionary<string, string> Lng = new Dictionary<string, string> {
			{ "PrintCardReport.UpdateCopy", "Updating the labels database ..." },
			{ "PrintCardReport.DBVersionFileName", "druh_stit.ver" },
			{ "PrintCardReport.DBVersionFileNotFound1", "The labels database version file {0} is missing or empty." },
			{ "Server.FormMain.DBBackup_NewBackupFileName", "druh_stit_{0}-{1}-{2}_{3}-{4}-{5}.s3db" },
			{ "Common.ErrorInfo", "Error" },
			{ "Common.MainForm1", "Cannot copy {0} to {1}:{2}" },
			{ "CopyDBManager.DBCopyOrNot1", "The file {0} was not found." },
			{ "UpdateLabelDBManager.DBUpdateExec_SelectTablesName", "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'" },
			{ "UpdateLabelDBManager.DBUpdateExec_SQLiteKeys", "name" },
			{ "UpdateLabelDBManager.TableCopyData_SQLiteColumnsName", "SELECT * FROM \"{0}\"" },
			{ "UpdateLabelDBManager.TableCreate_CreateTable", "CREATE TABLE \"{0}\" (id INTEGER PRIMARY KEY, name TEXT, comment TEXT, across INTEGER, down INTEGER, state TEXT, image TEXT, builtin TEXT, fontsize INTEGER)" },
			{ "UpdateLabelDBManager.ColumnCopyData_Update", "SELECT id FROM \"{0}\" WHERE builtin = @Quantity" },
			{ "UpdateLabelDBManager.ColumnCopyData_Insert", "INSERT INTO \"{0}\" (name, comment, state, across, down, builtin, image, fontsize) VALUES (@Designator, @Disp_Position, @Name_Type, @WorkCode, @V_Position, @Quantity, @Format, @Rate)" },
			{ "UpdateLabelDBManager.ColumnCopyData_InsertInto", "INSERT OR REPLACE INTO \"{0}\" (id, name, comment, state, across, down, builtin, image, fontsize) VALUES (@Id, @Designator, @Disp_Position, @Name_Type, @WorkCode, @V_Position, @Quantity, @Format, @Rate)" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnKeys", "builtin" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumndfltValue", "name" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnSQL", "comment" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnType", "state" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnWorkCode", "across" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnV_Position", "down" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnFormat", "image" },
			{ "UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnRate", "fontsize" },
		};
	}
}
