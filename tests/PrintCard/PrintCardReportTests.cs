using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrintCard;
using PrintCard.Common;
using Xunit;
using static OpenWindows;

/// <summary>
/// PrintCardReport.Show and what it starts, run as a user runs them: the modal windows are answered
/// from a timer. The labels database lives in a fresh folder; the reference database and the version
/// file are those shipped beside the part.
/// </summary>
public sealed class PrintCardReportTests : IDisposable
{
    private const string Picker = "ReportPickerForm uses hidden placeholders where WinForms needs real values: "
        + "DataBindings.Add(fm(-1333298805), ...) in OnFormLoad and FileDialog.Filter = fm(-1333299672) throw ArgumentException; "
        + "and Mono's DataGridView fails when ReloadItems replaces the BindingSource's list after a delete or an import";
    private readonly string dir = Path.Combine(Path.GetTempPath(), "printcard-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    private readonly string versionFile = Language.Lng["PrintCardReport.DBVersionFileName"];

    public PrintCardReportTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Progress.Close();
        Directory.Delete(dir, true);
    }

    private PrintCardReport Report(int rows, int layout)
    {
        DataSet data = new DataSet();
        DataTable table = data.Tables.Add("labels");
        table.Columns.Add("name");
        table.Columns.Add("code");
        for (int i = 1; i <= rows; i++) {
            table.Rows.Add("Article " + i, "A-" + i);
        }
        PrintCardReport report = new PrintCardReport(data, "LandeLin", dir, 0, "", DateTime.Now);
        report.DefaultLabelID = layout;
        report.ProgramName = "test";
        report.ProgramVersion = "1";
        return report;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private object Scalar(string database, string sql)
    {
        using (SQLiteConnection connection = new SQLiteConnection(ConnectionStrings.ConnectionString(database, false))) {
            connection.Open();
            return new SQLiteCommand(sql, connection).ExecuteScalar();
        }
    }

    private static string Tool(string name, string arguments)
    {
        using (Process process = Process.Start(new ProcessStartInfo(name, arguments) { UseShellExecute = false, RedirectStandardOutput = true })) {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void ShowCreatesTheLabelsDatabaseOpensTheDialogAndReturnsZero()
    {
        PrintCardReport report = Report(1, 1);
        bool progressOpen = true;
        ConnectionState state = ConnectionState.Closed;
        int result = Answered(top => {
            if (top is PrintCardDialog) {
                progressOpen = Application.OpenForms.OfType<ProgressForm>().Any();
                state = report.LabelConnection.State;
                top.Close();
            }
        }, report.Show);
        Assert.Equal(0, result);
        Assert.Equal(ConnectionState.Open, state);
        Assert.False(progressOpen);
        Assert.True(Directory.Exists(report.ProgramTempPath));
        Assert.Equal(2L, Scalar(dir + report.LabelsDBName, "SELECT count(*) FROM LandeLin"));
        Assert.Equal(File.ReadAllText(report.ProgramPath + versionFile), File.ReadAllText(dir + versionFile));
    }

    [Fact]
    public void SameVersionLeavesTheLabelsDatabase()
    {
        PrintCardReport report = Report(0, 1);
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        Scalar(dir + report.LabelsDBName, "DELETE FROM LandeLin");
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        Assert.Equal(0L, Scalar(dir + report.LabelsDBName, "SELECT count(*) FROM LandeLin"));
    }

    [Fact]
    public void OtherVersionBacksUpAndMergesTheReferenceKeepingUserRows()
    {
        PrintCardReport report = Report(0, 1);
        string labels = dir + report.LabelsDBName;
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        Scalar(labels, "UPDATE LandeLin SET name = 'changed' WHERE builtin = 'L3X8'; DELETE FROM LandeLin WHERE builtin = 'L2X5'; INSERT INTO LandeLin (name, across, down, builtin, fontsize) VALUES ('mine', 1, 1, '', 9)");
        File.WriteAllText(dir + versionFile, "0");
        DateTime start = DateTime.Now.AddSeconds(-2);
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        string reference = report.ProgramPath + report.EtalonDBName;
        Assert.Equal(Scalar(reference, "SELECT group_concat(name || across || down, '|') FROM (SELECT * FROM LandeLin ORDER BY builtin)"), Scalar(labels, "SELECT group_concat(name || across || down, '|') FROM (SELECT * FROM LandeLin WHERE builtin <> '' ORDER BY builtin)"));
        Assert.Equal(1L, Scalar(labels, "SELECT count(*) FROM LandeLin WHERE name = 'mine'"));
        Assert.Contains(new DirectoryInfo(Path.GetTempPath()).GetFiles("druh_stit_*.s3db"), file => file.LastWriteTime >= start);
        Assert.Equal(File.ReadAllText(report.ProgramPath + versionFile), File.ReadAllText(dir + versionFile));
        Assert.False(File.Exists(dir + report.EtalonDBName));
    }

    [Fact]
    public void EmptyProgramVersionFileShowsTheErrorAndStops()
    {
        PrintCardReport report = Report(0, 1);
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        string file = report.ProgramPath + versionFile;
        string version = File.ReadAllText(file);
        string message = null;
        File.WriteAllText(file, "");
        try {
            Assert.Equal(-1, Answered(top => {
                message = top.Text;
                top.Close();
            }, new LabelsSynchronizer(report).Synchronize));
        }
        finally {
            File.WriteAllText(file, version);
        }
        Assert.Equal(Language.Lng["Common.ErrorInfo"], message);
    }

    [Fact]
    public void PrintDialogPreviewsAndPrintsTheRowsAsLabels()
    {
        // The second built-in layout has 2 x 5 labels a page: eleven rows make two pages.
        PrintCardReport report = Report(11, 2);
        string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(pdfs);
        string[] before = Directory.GetFiles(pdfs);
        bool previewed = false;
        Assert.Equal(0, Answered(top => {
            if (top is PrintPreviewDialog) {
                previewed = true;
                top.Close();
            }
            else if (top is PrintCardDialog) {
                Field<Button>(top, "_PreviewButton").PerformClick();
                Field<Button>(top, "_PrintButton").PerformClick();
                top.Close();
            }
        }, report.Show));
        Assert.True(previewed);
        string pdf = null;
        for (int i = 0; i < 60 && pdf == null; i++) {
            System.Threading.Thread.Sleep(500);
            pdf = Directory.GetFiles(pdfs).Except(before).FirstOrDefault();
        }
        System.Threading.Thread.Sleep(1000);
        Assert.Contains("Pages:           2", Tool("pdfinfo", "\"" + pdf + "\""));
        string text = Tool("pdftotext", "\"" + pdf + "\" -");
        Assert.Contains("Article 1\n", text);
        Assert.Contains("A-11", text);
    }

    [Fact]
    public void ProgressWindowShowsCancelsAndCloses()
    {
        Progress.Show("loading", true);
        ProgressForm form = Application.OpenForms.OfType<ProgressForm>().Single();
        Assert.True(form.Visible);
        Assert.Equal("loading", form.MainText);
        Assert.False(Progress.Canceled);
        Progress.Canceled = true;
        Assert.True(Progress.Canceled);
        Progress.Close();
        Assert.Empty(Application.OpenForms.OfType<ProgressForm>());
        Assert.False(Progress.Canceled);
    }

    /// <summary>
    /// Sets the name in Mono's file dialog and presses its Save or Open button.
    /// </summary>
    private static void ChooseFile(Form dialog, string file)
    {
        foreach (Control control in All(dialog)) {
            if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown) {
                control.Text = file;
            }
        }
        All(dialog).OfType<Button>().First(button => button.Text == "Save" || button.Text == "Open").PerformClick();
    }

    private static Control[] All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control))).ToArray();
    }

    [Fact(Skip = Picker)]
    public void PickerShowsExportsImportsAndSelectsLayouts()
    {
        PrintCardReport report = Report(1, 1);
        string file = dir + "layout.xml";
        string total = null;
        string chosen = null;
        Assert.Equal(0, Answered(top => {
            if (top is PrintCardDialog) {
                Field<Button>(top, "_LayoutButton").PerformClick();
                chosen = Field<Label>(top, "_LayoutLabel").Text;
                top.Close();
            }
            else if (top is ReportPickerForm) {
                total = Field<Label>(top, "totalValueLabel").Text;
                Field<Button>(top, "exportButton").PerformClick();
                Field<Button>(top, "importButton").PerformClick();
                Field<Button>(top, "selectButton").PerformClick();
            }
            else {
                ChooseFile(top, file);
            }
        }, report.Show));
        Assert.Equal("24", total);
        Assert.Equal("Labels 3 x 8", chosen);
        Assert.Equal(1L, Scalar(dir + report.LabelsDBName, "SELECT count(*) FROM LandeLin WHERE name = 'Labels 3 x 8' AND builtin = ''"));
    }

    [Fact(Skip = Picker)]
    public void PickerDeletesUserLayoutsAndRefusesBuiltInOnes()
    {
        PrintCardReport report = Report(1, 1);
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        string labels = dir + report.LabelsDBName;
        Scalar(labels, "INSERT INTO LandeLin (name, across, down, builtin, fontsize) VALUES ('mine', 1, 1, '', 9)");
        report.DefaultLabelID = Convert.ToInt32(Scalar(labels, "SELECT id FROM LandeLin WHERE name = 'mine'"));
        Answered(top => {
            if (top is PrintCardDialog) {
                Field<Button>(top, "_LayoutButton").PerformClick();
                top.Close();
            }
            else if (top is ReportPickerForm picker) {
                // The user's layout first, after a Yes; then the first built-in one, which is refused.
                Field<Button>(picker, "deleteButton").PerformClick();
                Field<Button>(picker, "deleteButton").PerformClick();
                picker.Close();
            }
            else {
                top.DialogResult = DialogResult.Yes;
            }
        }, report.Show);
        Assert.Equal(0L, Scalar(labels, "SELECT count(*) FROM LandeLin WHERE name = 'mine'"));
        Assert.Equal(2L, Scalar(labels, "SELECT count(*) FROM LandeLin"));
    }
}
