using PrintCard;
using PrintCard.Common;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

internal sealed class LabelsSynchronizer
{
	private PrintCardReport m_report;
	private SQLiteConnection m_labelConnection;
	private SQLiteConnection m_etalonConnection;

	public LabelsSynchronizer(PrintCardReport report)
	{
		m_report = report;
	}

	// Предоставляет метод, с помощью которого базы данных Печати карт обновляются при изменении их версии.
	public int Synchronize()
	{
		int result = -1;

		// With no labels database, the reference template is copied in as the new database. No
		// backup is made, since there is nothing to keep.
		if (!File.Exists(m_report.LabelsPath + m_report.LabelsDBName))
		{//if (обновляемая БД отсутствует)
			Progress.Show(Lng["PrintCardReport.UpdateCopy"], false);
			if (DBCopy(false) != 0)
				return result;
			if (ProgramVersionCopy() != 0)
				return result;

			result = 0;
			return result;
		}

		// The true flag reads the version file in the program directory. An empty or missing file
		// shows an error dialog there, and Synchronize returns -1 without touching the database.
		string progVersion = FileLabelVersionRead(true);

		if (string.IsNullOrEmpty(progVersion))
			return result;

		// The false flag reads the version file in the labels directory. A missing or empty file
		// gives an empty string, which never matches the program version, so the update runs.
		string labelVersion = FileLabelVersionRead(false);
		// The comparison is an exact string match of the whole file contents, so a difference in
		// trailing newline or whitespace alone also triggers an update.
		if (progVersion != labelVersion)
		{
			Progress.Show(Lng["PrintCardReport.UpdateCopy"], false);
			if (DBUpdateExec() != 0)
				return result;
			// The version marker is copied only after the database step succeeds. After a failed
			// update the versions still differ, and the next run tries again.
			if (ProgramVersionCopy() != 0)
				return result;
			result = 0;
		}
		else
			result = 0;

		return result;
	}

	// Выполняет обновление БД Печати карт.
	private int DBUpdateExec()
	{
		int result = -1;

		// Создание бекапа БД.
		if (LabelDBBackup() != 0)
			return result;
		// Копируется пустая БД без изменений.
		if (DBCopy(true) != 0)
			return result;

		// DBCopy(true) has just placed the reference file in the labels directory, so this opens
		// that copy and not the one in the program directory.
		m_etalonConnection = new SQLiteConnection(ConnectionStrings.GetSQLiteConnectionString(m_report.LabelsPath + m_report.EtalonDBName, false));
		m_etalonConnection.Open();
		m_labelConnection = new SQLiteConnection(ConnectionStrings.GetSQLiteConnectionString(m_report.LabelsPath + m_report.LabelsDBName, false));
		m_labelConnection.Open();

		string sql = Lng["UpdateLabelDBManager.DBUpdateExec_SelectTablesName"];

		// Здесь перебираем все строки с именами таблиц в БД-эталоне и копируем из старой БД в новую данные, имеющие одинаковые колонки.
		using (DataTable tablesName = ConnectionStrings.GetSQLiteResult(sql, m_etalonConnection))
		{
			foreach (DataRow row in tablesName.Rows)
			{
				// The result is reset for each table so that a break leaves -1. If the reference
				// database lists no tables, the result stays at -1 from the start of the method.
				result = -1;
				if (TableCopyData(row[Lng["UpdateLabelDBManager.DBUpdateExec_SQLiteKeys"]].ToString()) != 0)
					break;
				result = 0;
			}
		}

		// Both connections are closed before the reference file is deleted, because an open
		// connection can keep the file locked. A failed delete is ignored and does not change the
		// result.
		m_etalonConnection.Close();
		m_labelConnection.Close();

		// Удаление БД с эталонной структурой.
		try
		{
			File.Delete(m_report.LabelsPath + m_report.EtalonDBName);
		}
		catch
		{
		}
		return result;
	}

	// Создает резервную копию старой БД во временном каталоге.
	private int LabelDBBackup()
	{
		int result = -1;

		string backupPath = m_report.LabelsPath + m_report.LabelsDBName;
		string backupDir = Utils.IncludeTrailingPathDelimiter(Path.GetTempPath());

		string backupFileName = Lng["Server.FormMain.DBBackup_NewBackupFileName"];
		System.DateTime now = System.DateTime.Now;
		backupFileName = string.Format(backupFileName, now.Year.ToString(), now.Month.ToString(), now.Day.ToString(), now.Hour.ToString(), now.Minute.ToString(), now.Second.ToString());

		// The backup name is built from the current time down to the second. A second update
		// within the same second overwrites the earlier backup.
		try
		{
			File.Copy(backupPath, backupDir + backupFileName, true);
			result = 0;
		}
		catch (System.Exception e)
		{
			MessageBox.Show(string.Format(Lng["Common.MainForm1"], backupPath, backupDir + backupFileName, System.Environment.NewLine + e.Message), Lng["Common.ErrorInfo"], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		return result;
	}

	// Копирует данные о колонках таблицы из эталонной БД в БД Печати карт.
	private int TableCopyData(string tableName)
	{
		int result = -1;

		// Если в целевой БД нет таблицы с таким именем, она создается.
		if (!ConnectionStrings.IsTableExistsInSQLiteDB(m_labelConnection, tableName))
		{
			if (TableCreate(tableName) != 0)
				return result;
		}

		// Формируется и выполняется запрос получения имен полей в таблице.
		string sql = string.Format(Lng["UpdateLabelDBManager.TableCopyData_SQLiteColumnsName"], tableName);
		using (DataTable columnsName = ConnectionStrings.GetSQLiteResult(sql, m_etalonConnection))
		{
			foreach (DataRow row in columnsName.Rows)
			{
				// A table whose column query returns no rows leaves the result at -1, and that
				// stops the whole update.
				result = -1;
				if (ColumnCopyData(row, tableName) != 0)
					break;
				result = 0;
			}
		}

		return result;
	}

	// Копирует данные из одного в другое поле таблицы, причем она может быть в разных БД, с одинаковыми именами таблиц.
	private int ColumnCopyData(DataRow row, string tableName)
	{
		int result = -1;
		string columnName = row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnKeys"]].ToString();
		// An empty column name is skipped and counts as success.
		if (string.IsNullOrEmpty(columnName))
		{//if (запрос вернул пустую строку)
			result = 0;
			return result;
		}

		SQLiteCommand command = m_labelConnection.CreateCommand();
		command.CommandText = string.Format(Lng["UpdateLabelDBManager.ColumnCopyData_Update"], tableName, columnName);
		command.Parameters.AddWithValue("@Quantity", columnName);
		// If the scalar query returns no row, the plain Insert text is used. Otherwise the
		// returned value is bound as the InsertInto text's id.
		object obj = command.ExecuteScalar();
		if (obj == null)
			command.CommandText = string.Format(Lng["UpdateLabelDBManager.ColumnCopyData_Insert"], tableName);
		else
			command.CommandText = string.Format(Lng["UpdateLabelDBManager.ColumnCopyData_InsertInto"], tableName, obj.ToString());

		// The same command object is reused after the scalar query, so parameters are cleared
		// before being bound for the insert.
		command.Parameters.Clear();
		command.Parameters.AddWithValue("@Id", obj);
		command.Parameters.AddWithValue("@Designator", Convert.ToString(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumndfltValue"]]));
		command.Parameters.AddWithValue("@Disp_Position", Convert.ToString(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnSQL"]]));
		command.Parameters.AddWithValue("@Name_Type", Convert.ToString(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnType"]]));
		// Convert.ToInt32 throws on non-numeric text. A DBNull value gives 0.
		command.Parameters.AddWithValue("@WorkCode", Convert.ToInt32(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnWorkCode"]]));
		command.Parameters.AddWithValue("@V_Position", Convert.ToInt32(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnV_Position"]]));
		command.Parameters.AddWithValue("@Quantity", Convert.ToString(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnKeys"]]));
		command.Parameters.AddWithValue("@Format", Convert.ToString(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnFormat"]]));
		command.Parameters.AddWithValue("@Rate", Convert.ToInt32(row[Lng["UpdateLabelDBManager.ColumnCopyData_SQLiteColumnsNameColumnRate"]]));
		command.ExecuteNonQuery();
		result = 0;

		return result;
	}

	// Создает таблицу в БД, если такая таблица не существует.
	private int TableCreate(string tableName)
	{
		int result = -1;

		SQLiteCommand command = m_labelConnection.CreateCommand();
		command.CommandText = string.Format(Lng["UpdateLabelDBManager.TableCreate_CreateTable"], tableName);
		command.ExecuteNonQuery();

		result = 0;
		return result;
	}

	// Предоставляет метод копирования файла версии БД из каталога с программой в каталог БД.
	// Код возврата: 0 - успешно, -1 - ошибка.
	private int ProgramVersionCopy()
	{
		int result = -1;

		string file = m_report.ProgramPath + Lng["PrintCardReport.DBVersionFileName"];
		string destFile = m_report.LabelsPath + Lng["PrintCardReport.DBVersionFileName"];

		try
		{
			// The copy overwrites any existing marker. A failure shows a dialog and returns -1.
			File.Copy(file, destFile, true);
			result = 0;
		}
		catch (System.Exception e)
		{
			MessageBox.Show(string.Format(Lng["Common.MainForm1"], file, destFile, System.Environment.NewLine + e.Message), Lng["Common.ErrorInfo"], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		return result;
	}

	// Предоставляет метод копирования файла БД из каталога программы в каталог БД.
	// Код возврата: 0 - успешно, -1 - ошибка.
	private int DBCopy(bool etalonOrMain)
	{
		int result = -1;

		string file = m_report.ProgramPath + m_report.EtalonDBName;
		// Both targets are filled from the same reference file in the program directory. Only the
		// destination name changes.
		string destFile = etalonOrMain ? m_report.LabelsPath + m_report.EtalonDBName : m_report.LabelsPath + m_report.LabelsDBName;

		if (!File.Exists(file))
		{//if (got no file)
			MessageBox.Show(string.Format(Lng["CopyDBManager.DBCopyOrNot1"], file), Lng["Common.ErrorInfo"], MessageBoxButtons.OK, MessageBoxIcon.Error);
			return result;
		}

		try
		{
			File.Copy(file, destFile, true);
			result = 0;
		}
		catch (System.Exception e)
		{
			MessageBox.Show(string.Format(Lng["Common.MainForm1"], file, destFile, System.Environment.NewLine + e.Message), Lng["Common.ErrorInfo"], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		return result;
	}

	// Предоставляет метод чтения файла версии БД, находящегося в каталоге с программой, или в каталоге БД.
	private string FileLabelVersionRead(bool isProgramVersionFile)
	{
		string result = string.Empty;
		string fileName = isProgramVersionFile ? m_report.ProgramPath + Lng["PrintCardReport.DBVersionFileName"] : m_report.LabelsPath + Lng["PrintCardReport.DBVersionFileName"];

		if (File.Exists(fileName))
		{//if (файл версии присутствует)
			using (StreamReader sr = new StreamReader(fileName))
			{
				result = sr.ReadToEnd();
				sr.Close();
			}
		}

		// An empty version file is treated the same as a missing one.
		if (result == string.Empty)
		{//if (файл версии отсутствует, значит БД не найдена)
			if (isProgramVersionFile)
				MessageBox.Show(string.Format(Lng["PrintCardReport.DBVersionFileNotFound1"], fileName), Lng["Common.ErrorInfo"], MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		return result;
	}
}
