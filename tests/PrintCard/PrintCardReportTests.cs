/*
 * Exercises PrintCardReport.Show and LabelsSynchronizer against real files. The labels database
 * sits in a unique temporary folder, while the reference database and version file sit beside the
 * program. Printing writes PDFs to a PDF folder in the user profile, which are read back with the
 * pdftotext tool. Report builds a twelve-column table whose every cell is tagged with a per-run
 * mark, its row and its line, so printed text traces back to its row. Scalar reads or changes the
 * SQLite databases directly, and Field reaches private dialog buttons by reflection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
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
    /// <summary>
    /// The trailing separator lets tests append file names by plain concatenation, as in dir +
    /// report.LabelsDBName.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "printcard-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    /// <summary>
    /// The mark is M plus eight hex digits with no hyphen, so a cell's text mark-row-line splits on
    /// '-' into exactly those three parts; it also tells this run's PDF from older ones.
    /// </summary>
    private readonly string mark = "M" + Guid.NewGuid().ToString("N").Substring(0, 8);
    private readonly string versionFile = Language.Lng["PrintCardReport.DBVersionFileName"];

    public PrintCardReportTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        // Closes any progress window before the folder and every file in it are deleted.
        Progress.Close();
        Directory.Delete(dir, true);
    }

    private PrintCardReport Report(int rows, int layout)
    {
        DataSet data = new DataSet();
        DataTable table = data.Tables.Add("labels");
        for (int k = 1; k <= 12; k++) {
            table.Columns.Add("line" + k);
        }
        for (int i = 1; i <= rows; i++) {
            table.Rows.Add(Enumerable.Range(1, 12).Select(k => mark + "-" + i + "-" + k).ToArray<object>());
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

    /// <summary>
    /// Also used for UPDATE and DELETE, whose scalar result is ignored; SQLite returns count(*) as
    /// a long, hence the 2L and 0L expectations.
    /// </summary>
    private object Scalar(string database, string sql)
    {
        using (SQLiteConnection connection = new SQLiteConnection(ConnectionStrings.GetSQLiteConnectionString(database, false))) {
            connection.Open();
            return new SQLiteCommand(sql, connection).ExecuteScalar();
        }
    }

    private static string Tool(string name, string arguments)
    {
        using (Process process = Process.Start(new ProcessStartInfo(name, arguments) { UseShellExecute = false, RedirectStandardOutput = true })) {
            // Standard output is read to the end before WaitForExit, since waiting first can stall
            // once the child fills the redirected pipe.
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
        // The dialog is inspected while open: by then the progress window must be gone and the
        // label connection open.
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
        // The labels database must exist in dir with two LandeLin rows, and the version file must
        // match the program's.
        Assert.Equal(2L, Scalar(dir + report.LabelsDBName, "SELECT count(*) FROM LandeLin"));
        Assert.Equal(File.ReadAllText(report.ProgramPath + versionFile), File.ReadAllText(dir + versionFile));
    }

    [Fact]
    public void SameVersionLeavesTheLabelsDatabase()
    {
        PrintCardReport report = Report(0, 1);
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        Scalar(dir + report.LabelsDBName, "DELETE FROM LandeLin");
        // After the rows are deleted, a second call with the same version must not refill them.
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        Assert.Equal(0L, Scalar(dir + report.LabelsDBName, "SELECT count(*) FROM LandeLin"));
    }

    [Fact]
    public void OtherVersionBacksUpAndMergesTheReferenceKeepingUserRows()
    {
        PrintCardReport report = Report(0, 1);
        string labels = dir + report.LabelsDBName;
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        // A built-in row is renamed, another is deleted and a user row with an empty builtin is
        // added; version 0 then forces the merge.
        Scalar(labels, "UPDATE LandeLin SET name = 'changed' WHERE builtin = 'L3X8'; DELETE FROM LandeLin WHERE builtin = 'L2X5'; INSERT INTO LandeLin (name, across, down, builtin, fontsize) VALUES ('mine', 1, 1, '', 9)");
        File.WriteAllText(dir + versionFile, "0");
        DateTime start = DateTime.Now;
        Assert.Equal(0, new LabelsSynchronizer(report).Synchronize());
        // Covers every whole second from start to the end of the sync, plus slack, since the
        // backup name is stamped from one of these times.
        int seconds = (int)(DateTime.Now - start).TotalSeconds + 2;
        string reference = report.ProgramPath + report.EtalonDBName;
        // Built-in rows ordered by builtin must equal the reference's rows again, so the rename
        // and the delete are undone.
        Assert.Equal(Scalar(reference, "SELECT group_concat(name || across || down, '|') FROM (SELECT * FROM LandeLin ORDER BY builtin)"), Scalar(labels, "SELECT group_concat(name || across || down, '|') FROM (SELECT * FROM LandeLin WHERE builtin <> '' ORDER BY builtin)"));
        Assert.Equal(1L, Scalar(labels, "SELECT count(*) FROM LandeLin WHERE name = 'mine'"));
        Assert.Contains(Enumerable.Range(0, seconds).Select(second => start.AddSeconds(second)), time => File.Exists(Path.GetTempPath()
            + string.Format(Language.Lng["Server.FormMain.DBBackup_NewBackupFileName"], time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second)));
        Assert.Equal(File.ReadAllText(report.ProgramPath + versionFile), File.ReadAllText(dir + versionFile));
        // No copy of the reference database may be left in the labels folder.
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
        // The program's version file is shared by every test, so finally restores it even when the
        // assertion fails.
        try {
            Assert.Equal(-1, Answered(top => {
                message = top.Text;
                top.Close();
            }, new LabelsSynchronizer(report).Synchronize));
        }
        finally {
            File.WriteAllText(file, version);
        }
        // The window answered must be titled with the Common.ErrorInfo text.
        Assert.Equal(Language.Lng["Common.ErrorInfo"], message);
    }

    [Fact]
    public void PrintDialogPreviewsAndPrintsTheRowsAsLabelsEachInItsCell()
    {
        // The first built-in layout has 3 x 8 labels a page: 25 rows make two pages. A label's
        // twelve lines don't fit its cell.
        PrintCardReport report = Report(25, 1);
        string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(pdfs);
        // Files already in the folder are kept in before, so only a new PDF is considered.
        string[] before = Directory.GetFiles(pdfs);
        bool previewed = false;
        Assert.Equal(0, Answered(top => {
            if (top is PrintPreviewDialog) {
                previewed = true;
                top.Close();
            }
            else if (top is PrintCardDialog) {
                // Preview, then print, then close; the preview window is answered by the branch
                // above.
                Field<Button>(top, "_PreviewButton").PerformClick();
                Field<Button>(top, "_PrintButton").PerformClick();
                top.Close();
            }
        }, report.Show));
        Assert.True(previewed);
        string pdf = null;
        // Polls for up to 30 seconds (60 times 500 ms) for a new PDF holding mark-25-1, the first
        // line of the last row.
        for (int i = 0; i < 60 && pdf == null; i++) {
            System.Threading.Thread.Sleep(500);
            pdf = Directory.GetFiles(pdfs).Except(before).FirstOrDefault(file => Tool("pdftotext", "\"" + file + "\" -").Contains(mark + "-25-1"));
        }
        System.Threading.Thread.Sleep(1000);
        // The page's margins are an inch (72 pt); each word of label n starts inside its cell, the
        // last line that fits only in part is cut at the cell's edge.
        MatchCollection pages = Regex.Matches(Tool("pdftotext", "-bbox \"" + pdf + "\" -"), "<page width=\"([\\d.]+)\" height=\"([\\d.]+)\">(.*?)</page>", RegexOptions.Singleline);
        Assert.Equal(2, pages.Count);
        for (int page = 0; page < pages.Count; page++) {
            // The cell size is the page less both margins, split 3 across and 8 down; a 612 by 792
            // point page, for instance, gives 156 by 81 point cells.
            float width = (float.Parse(pages[page].Groups[1].Value, CultureInfo.InvariantCulture) - 144) / 3;
            float height = (float.Parse(pages[page].Groups[2].Value, CultureInfo.InvariantCulture) - 144) / 8;
            foreach (Match word in Regex.Matches(pages[page].Groups[3].Value, "<word xMin=\"([\\d.]+)\" yMin=\"([\\d.]+)\".*?>(.*?)</word>")) {
                float[] box = Enumerable.Range(1, 2).Select(g => float.Parse(word.Groups[g].Value, CultureInfo.InvariantCulture)).ToArray();
                // The row number from mark-row-line gives the cell on this page: row 25 on the
                // second page has n = 25 - 1 - 24 = 0, the top-left cell.
                int n = int.Parse(word.Groups[3].Value.Split('-')[1]) - 1 - page * 24;
                float left = 72 + n % 3 * width, top = 72 + n / 3 * height;
                // Only each word's top-left corner is checked, and the word itself is the failure
                // message.
                Assert.True(n >= 0 && n < 24 && box[0] >= left && box[0] < left + width && box[1] >= top && box[1] < top + height, word.Value);
            }
        }
        // Row 1 must begin on the first page.
        Assert.Contains(mark + "-1-1", pages[0].Value);
    }
}
