/*
 * Tests reach each dialog's private controls by field name through Member and call its private
 * handlers and methods through Call. Click presses tool strip items and then pumps pending
 * messages. Answering returns the list of windows it met, so a test can count the messages a step
 * raised. The shared S5Application.Instance is reset in the constructor to full access and agenda
 * "agenda1", and every form opened through Shown is disposed afterwards. The sections cover the
 * copies grid's quantity, marking and splitting rules, the mode dialog, the user-column list and
 * editor, and the About and MoreInfo windows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CSW.CSWSystem;
using SELDETIX.Modules.LandeLin;
using SELDETIX.Modules.LandeLin.Controls;
using SELDETIX.Modules.LandeLinUI;
using Xunit;
using static OpenWindows;

/// <summary>
/// The module's dialogs (part 005) driven through their own handlers, as a user's clicks and keys
/// reach them. The forms are shown without a modal loop; the modal windows they open are answered
/// from a timer. User-column files go to CommonUtils.GetExtendedUserColumnsPath(); those a test
/// makes are removed.
/// </summary>
public sealed class LandeLinUITests : IDisposable
{
    /// <summary>
    /// File paths are built by appending a file name straight to this value.
    /// </summary>
    private readonly string columns = CommonUtils.GetExtendedUserColumnsPath();
    private readonly ArrayList made = new ArrayList();
    /// <summary>
    /// Taken before the test runs, so cleanup deletes only the files the test created.
    /// </summary>
    private readonly string[] existing;

    public LandeLinUITests()
    {
        existing = Files();
        // The instance is static and one test turns full access off, so each test sets it back.
        S5Application.Instance.User.FullAccess = true;
        S5Application.Instance.ActualAgenda.CatalogName = "agenda1";
    }

    public void Dispose()
    {
        foreach (Form form in made) {
            form.Dispose();
        }
        foreach (string file in Files().Except(existing)) {
            File.Delete(file);
        }
    }

    private string[] Files()
    {
        // A missing folder counts as empty, so the comparison in cleanup still works.
        return Directory.Exists(columns) ? Directory.GetFiles(columns, "*.xml") : new string[0];
    }

    private T Shown<T>(T form) where T : Form
    {
        made.Add(form);
        // Show returns at once; DoEvents then processes the messages it queued before the test
        // looks at the controls.
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static object Member(object owner, string name)
    {
        // GetField with DeclaredOnly, tried on each type up the chain, reaches private fields
        // declared in base classes, which a lookup on the derived type alone would miss. Only
        // fields are searched, and a name found nowhere throws MissingMemberException.
        for (Type type = owner.GetType(); type != null; type = type.BaseType) {
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (field != null) {
                return field.GetValue(owner);
            }
        }
        throw new MissingMemberException(name);
    }

    private static T Member<T>(object owner, string name)
    {
        return (T)Member(owner, name);
    }

    private static object Call(object owner, string name, params object[] args)
    {
        // Picks the first method with the given name and argument count, so a handler called with
        // no arguments matches an overload without parameters.
        MethodInfo method = owner.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length);
        return method.Invoke(owner, args);
    }

    private static void Click(object owner, string item)
    {
        Member<ToolStripItem>(owner, item).PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Answers a message box with the given button.
    /// </summary>
    private static void Press(Form box, DialogResult answer)
    {
        // Clicking the button whose DialogResult matches closes the box as a user would. A box
        // without such a button is closed by setting its DialogResult.
        Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer);
        if (button != null) {
            button.PerformClick();
        } else {
            box.DialogResult = answer;
        }
    }

    // ---------------------------------------------------------------- LandeLinCopies

    private static DataTable Labels()
    {
        DataTable table = new DataTable();
        table.Columns.Add("marked", typeof(bool));
        table.Columns.Add("sourceMarked", typeof(object));
        table.Columns.Add("Kopie", typeof(decimal));
        table.Columns.Add("StavMJ", typeof(int));
        table.Columns.Add("Nazev");
        table.Columns.Add("Muzes");
        table.Columns.Add("StrediskoKod");
        table.Columns.Add("Midas");
        table.Columns.Add("PS_Stav", typeof(int));
        // Three rows with Kopie 10, 3 and 7, quantities 2, 1 and 4, and stock 5, 0 and -3; none is
        // marked and none was split from another.
        table.Rows.Add(false, DBNull.Value, 10m, 2, "Šroub", "EV-1", "S1", "M1", 5);
        table.Rows.Add(false, DBNull.Value, 3m, 1, "Matice", "EV-2", "S1", "M2", 0);
        table.Rows.Add(false, DBNull.Value, 7m, 4, "Podložka", "EV-3", "S2", "M3", -3);
        return table;
    }

    private LandeLinCopies Copies(DataTable table)
    {
        return Shown(new LandeLinCopies(TypZdroje.VYSTFAKTURA, true) { DataReport = table });
    }

    private static int[] Quantities(DataTable table)
    {
        return table.Rows.Cast<DataRow>().Select(row => (int)row["StavMJ"]).ToArray();
    }

    private static string Names(DataTable table)
    {
        // Deleted rows are skipped because reading a field of a deleted row throws
        // DeletedRowInaccessibleException.
        return string.Join(",", table.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted).Select(row => row["Nazev"]));
    }

    private static void Current(LandeLinCopies form, int row)
    {
        Member<BindingSource>(form, "bindingSource").Position = row;
    }

    /// <summary>
    /// The user edits Kopie of the row to the value; a message on the way is confirmed.
    /// </summary>
    private static List<Form> EditKopie(LandeLinCopies form, int row, decimal value)
    {
        DataGridView grid = Member<DataGridView>(form, "grid");
        int column = grid.Columns["Kopie"].Index;
        Current(form, row);
        // Mirrors a cell edit. The begin-edit handler may cancel it, as it does for a locked row;
        // otherwise the value is written through the bound row and the end-edit handler runs. OK
        // confirms any message on the way, and the returned list lets callers count those
        // messages.
        return Answering(box => Press(box, DialogResult.OK), () => {
            DataGridViewCellCancelEventArgs begin = new DataGridViewCellCancelEventArgs(column, row);
            Call(form, "OnGridCellBeginEdit", grid, begin);
            if (!begin.Cancel) {
                ((DataRowView)grid.Rows[row].DataBoundItem)["Kopie"] = value;
                Call(form, "OnGridCellEndEdit", grid, new DataGridViewCellEventArgs(column, row));
            }
        });
    }

    [Fact]
    public void CopiesAdjustsQuantitiesMarksSplitsAndConfirms()
    {
        DataTable table = Labels();
        LandeLinCopies form = Copies(table);
        DataGridViewColumnCollection shown = Member<DataGridView>(form, "grid").Columns;
        // For issued invoices Kopie, StavMJ and Nazev are shown and the purpose column is hidden.
        Assert.Equal(new[] { true, true, true, false }, new[] { shown["Kopie"].Visible, shown["StavMJ"].Visible, shown["Nazev"].Visible, shown["ucelAkce"].Visible });
        // GrFormat shows the purpose of the action in its own column.
        DataTable purposes = Labels();
        purposes.Columns.Add("ucelAkce");
        purposes.Rows[0]["ucelAkce"] = "Výprodej";
        DataGridView grFormat = Member<DataGridView>(Shown(new LandeLinCopies(TypZdroje.GrFormat, true) { DataReport = purposes }), "grid");
        shown = grFormat.Columns;
        // GrFormat reverses that for Kopie, Nazev and the purpose, keeps StavMJ, and the purpose
        // cell shows the row's value.
        Assert.Equal(new[] { false, true, false, true }, new[] { shown["Kopie"].Visible, shown["StavMJ"].Visible, shown["Nazev"].Visible, shown["ucelAkce"].Visible });
        Assert.Equal("Výprodej", grFormat.Rows[0].Cells["ucelAkce"].Value);

        Click(form, "btnSetDefault");
        // With nothing marked, the default sets every row to 1.
        Assert.Equal(new[] { 1, 1, 1 }, Quantities(table));
        Click(form, "btnSetFromStock");
        // Stock 5, 0 and -3 gives quantities 5, 1 and 1.
        Assert.Equal(new[] { 5, 1, 1 }, Quantities(table));

        ToolStripTextBox quantity = Member<ToolStripTextBox>(form, "txtQuantity");
        foreach (string refused in new[] { "", "abc" }) {
            quantity.Text = refused;
            // Empty and non-numeric text each raise exactly one message and change nothing.
            Assert.Single(Answering(box => Press(box, DialogResult.OK), () => Click(form, "btnSetQuantity")));
            Assert.Equal(new[] { 5, 1, 1 }, Quantities(table));
        }
        quantity.Text = "7";
        Click(form, "btnSetQuantity");
        // With nothing marked, a valid number goes to every row. Zvýšit, by contrast, then changes
        // only the current row.
        Assert.Equal(new[] { 7, 7, 7 }, Quantities(table));

        // Shift+Down marks the current row; Zvýšit then changes only the marked row.
        Current(form, 1);
        Call(form, "OnGridKeyDown", Member(form, "grid"), new KeyEventArgs(Keys.Shift | Keys.Down));
        Click(form, "btnIncrease");
        Assert.Equal(new[] { 7, 8, 7 }, Quantities(table));
        // Removing takes the marked row, Matice, and leaves the others in order.
        Click(form, "btnRemove");
        Assert.Equal("Šroub,Podložka", Names(table));

        // Kopie 10 edited to 4: the clone above holds 4, the source 6, and the clone is locked.
        EditKopie(form, 0, 4m);
        Assert.Equal(new[] { 4m, 6m, 7m }, table.Rows.Cast<DataRow>().Select(row => (decimal)row["Kopie"]));
        // The clone is unmarked and records its source in sourceMarked, while the source itself
        // carries none.
        Assert.False((bool)table.Rows[0]["marked"]);
        Assert.NotEqual(DBNull.Value, table.Rows[0]["sourceMarked"]);
        Assert.Equal(DBNull.Value, table.Rows[1]["sourceMarked"]);
        // A second edit of the locked clone is refused with one message, and its value stays 4.
        Assert.Single(EditKopie(form, 0, 2m));
        Assert.Equal(4m, (decimal)table.Rows[0]["Kopie"]);

        Click(form, "tsmiOK");
        Assert.Equal(DialogResult.OK, form.DialogResult);
    }

    [Fact]
    public void QuantitiesNeverFallBelowOne()
    {
        DataTable table = Labels();
        LandeLinCopies form = Copies(table);
        // A requested count of 0 is raised to 1.
        form.SetNumberCopies(false, 0);
        Assert.Equal(new[] { 1, 1, 1 }, Quantities(table));
        Current(form, 0);
        // Decreasing the current row's 1 leaves it at 1.
        Click(form, "btnDecrease");
        Assert.Equal(new[] { 1, 1, 1 }, Quantities(table));
        // From stock: 5 stays, 0 and -3 become 1.
        form.SetNumberCopies(true, 1);
        Assert.Equal(new[] { 5, 1, 1 }, Quantities(table));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(10)]
    public void SplitRefusesZeroAndTheOldValue(int value)
    {
        DataTable table = Labels();
        LandeLinCopies form = Copies(table);
        // Either edit raises exactly one message, inserts no row and leaves Kopie at 10 and 3.
        Assert.Single(EditKopie(form, 0, value));
        Assert.Equal(3, table.Rows.Count);
        Assert.Equal(new[] { 10m, 3m }, table.Rows.Cast<DataRow>().Take(2).Select(row => (decimal)row["Kopie"]));
    }

    [Fact]
    public void MarksNarrowWhatTheActionsChange()
    {
        DataTable table = Labels();
        LandeLinCopies form = Copies(table);
        DataGridView grid = Member<DataGridView>(form, "grid");

        // Nothing marked: only the current row changes or goes.
        Current(form, 1);
        // With no marks only the current row, Matice, goes from 1 to 2.
        Click(form, "btnIncrease");
        Assert.Equal(new[] { 2, 2, 4 }, Quantities(table));

        // Ctrl+plus marks all, Ctrl+click unmarks the middle row.
        Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Control | Keys.Add));
        // Holding Ctrl is tracked between the form's key-down and key-up handlers, so the
        // mouse-down on row 1 in between toggles that row's mark.
        Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Control | Keys.ControlKey));
        Call(form, "OnGridCellMouseDown", grid, new DataGridViewCellMouseEventArgs(2, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        Call(form, "OnFormKeyUp", form, new KeyEventArgs(Keys.None));
        Assert.Equal(new[] { true, false, true }, table.Rows.Cast<DataRow>().Select(row => (bool)row["marked"]));
        Click(form, "btnDecrease");
        // Only the marked rows drop by one: 2 to 1 and 4 to 3.
        Assert.Equal(new[] { 1, 2, 3 }, Quantities(table));
        Click(form, "btnRemove");
        // Both marked rows are removed.
        Assert.Equal("Matice", Names(table));

        // Ctrl+minus and Odškrtnout vše clear the marks, Zaškrtnout vše sets them.
        Click(form, "btnCheckAll");
        // Ctrl+minus clears the mark that Zaškrtnout vše set on the one remaining row.
        Call(form, "OnFormKeyDown", form, new KeyEventArgs(Keys.Control | Keys.Subtract));
        Assert.False((bool)table.Rows[0]["marked"]);
        Click(form, "btnCheckAll");
        Click(form, "btnUncheckAll");
        Assert.False((bool)table.Rows[0]["marked"]);
        Current(form, 0);
        Click(form, "btnRemove");
        // With no marks Odstranit takes the current row, leaving none.
        Assert.Equal("", Names(table));

        // Obnovit removes every row, marked or not; confirming is then refused.
        form.DataReport = Labels();
        Click(form, "btnRemoveAll");
        // The table ends with no rows at all, so OK is disabled and ApplyNewValues returns -1.
        Assert.Equal(0, form.DataReport.Rows.Count);
        Assert.False(Member<ToolStripItem>(form, "tsmiOK").Enabled);
        Assert.Equal(-1, form.ApplyNewValues());
    }

    // ---------------------------------------------------------------- LandeLinSelectCopies

    [Fact]
    public void SelectCopiesKeepsTheCheckedModeAndEnterConfirms()
    {
        LandeLinSelectCopies form = Shown(new LandeLinSelectCopies(TypZdroje.VYSTFAKTURA) { SelectMode = 2 });
        // Mode 2 checks rbZdroj_2. Checking rbZdroj_1 then reads back as mode 3, and rbZdroj_0 as
        // mode 4.
        Assert.True(Member<RadioButton>(form, "rbZdroj_2").Checked);
        Member<RadioButton>(form, "rbZdroj_1").Checked = true;
        Assert.Equal(3, form.SelectMode);
        Member<RadioButton>(form, "rbZdroj_0").Checked = true;
        Assert.Equal(4, form.SelectMode);
        // Enter in the form's key handler confirms with OK and keeps the last mode.
        Call(form, "LandeLinSelectCopies_KeyDown", form, new KeyEventArgs(Keys.Enter));
        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.Equal(4, form.SelectMode);
    }

    /// <summary>
    /// For invoices, mode k checks rbZdroj_(4 − k). For orders, mode 2 has no visible button and
    /// reads back as 1 with rbZdroj_3 checked.
    /// </summary>
    [Theory]
    [InlineData(TypZdroje.VYSTFAKTURA, 1, 1, "rbZdroj_3")]
    [InlineData(TypZdroje.VYSTFAKTURA, 2, 2, "rbZdroj_2")]
    [InlineData(TypZdroje.VYSTFAKTURA, 3, 3, "rbZdroj_1")]
    [InlineData(TypZdroje.VYSTFAKTURA, 4, 4, "rbZdroj_0")]
    [InlineData(TypZdroje.Objednavky, 2, 1, "rbZdroj_3")]
    [InlineData(TypZdroje.Objednavky, 3, 3, "rbZdroj_1")]
    public void SelectModeMapsToItsButton(TypZdroje source, int mode, int read, string button)
    {
        LandeLinSelectCopies form = Shown(new LandeLinSelectCopies(source));
        form.SelectMode = mode;
        Assert.Equal(read, form.SelectMode);
        Assert.True(Member<RadioButton>(form, button).Checked);
        // A handler also runs for its button when that button loses the check (on Windows after
        // the checked one's): it leaves the mode as it is. Handler k serves rbZdroj_(3-k).
        for (int k = 0; k < 4; k++) {
            // Only unchecked buttons are passed, as in the events they raise on losing the check.
            RadioButton wired = Member<RadioButton>(form, "rbZdroj_" + (3 - k));
            if (!wired.Checked) {
                Call(form, "rbZdroj_" + k + "_CheckedChanged", wired, EventArgs.Empty);
            }
        }
        Assert.Equal(read, form.SelectMode);
        // For orders the two invoice modes are hidden.
        bool invoices = source != TypZdroje.Objednavky;
        Assert.Equal(invoices, Member<RadioButton>(form, "rbZdroj_0").Visible);
        Assert.Equal(invoices, Member<RadioButton>(form, "rbZdroj_2").Visible);
    }

    // ---------------------------------------------------------------- user columns

    private string Column(string name, string agenda)
    {
        // Saves a column for issued invoices under a fresh GUID file name, with the given name and
        // agenda.
        string file = columns + Guid.NewGuid() + ".xml";
        new ExtendedUserColumns(file) { ColumnName = name, AgendaDBName = agenda, ObjectName = "FakturaVydana", SQL = "select 1" }.Save();
        return file;
    }

    private static ExtendedUserColumns Read(string file)
    {
        ExtendedUserColumns column = new ExtendedUserColumns(file);
        // A new object loads the file each time, so assertions see what was written to disk.
        column.Load();
        return column;
    }

    /// <summary>
    /// The user fills the column editor's name and confirms it.
    /// </summary>
    private static void Edit(Form editor, string name)
    {
        // Fails unless the opened window is the column editor; clicking OK there saves the column.
        Assert.IsType<LandeLinExtendedUserColumns>(editor);
        Member<TextBox>(editor, "tbName").Text = name;
        Member<ToolStripItem>(editor, "tsmiOK").PerformClick();
    }

    [Fact]
    public void UserColumnsCreatesEditsAndDeletes()
    {
        string first = Column("Hmotnost", "");
        LandeLinUserColumns form = Shown(new LandeLinUserColumns(LandeLinCommon.GetUserColumnList(TypZdroje.VYSTFAKTURA, columns), TypZdroje.VYSTFAKTURA));
        BindingSource list = Member<BindingSource>(form, "bindingSource");
        // Listed for issued invoices, the column saved with no agenda appears, and deleting is
        // allowed.
        Assert.Equal(1, list.Count);
        Assert.True(Member<ToolStripItem>(form, "contextMenuDelete").Enabled);

        // New opens exactly one editor. Once it is confirmed, the list grows to two and its
        // current row is the new column.
        Assert.Single(Answering(editor => Edit(editor, "Barva"), () => Call(form, "contextMenuNew_Click", null, EventArgs.Empty)));
        Assert.Equal(2, list.Count);
        Assert.Equal("Barva", ((DataRowView)list.Current)[LandeLinCommon.CbColumnName]);
        // The new column's file is named by its ID.
        string second = columns + ((DataRowView)list.Current)[LandeLinCommon.CbColumnID] + ".xml";

        // Moves to the first column by the ID read back from its file.
        list.Position = list.Find(LandeLinCommon.CbColumnID, Read(first).ID);
        Answering(editor => Edit(editor, "Hmotnost netto"), () => Call(form, "contextMenuEdit_Click", null, EventArgs.Empty));
        // Editing rewrites the same file and updates the list row.
        Assert.Equal("Hmotnost netto", Read(first).ColumnName);
        Assert.Equal("Hmotnost netto", ((DataRowView)list.Current)[LandeLinCommon.CbColumnName]);

        // Deletion asks first; Yes removes only the selected column's file and row.
        Answering(box => Press(box, DialogResult.Yes), () => Call(form, "contextMenuDelete_Click", null, EventArgs.Empty));
        Assert.False(File.Exists(first));
        Assert.True(File.Exists(second));
        Assert.Equal(1, list.Count);
    }

    [Fact]
    public void UserColumnsMenuFollowsAccessAndColumnKind()
    {
        DataTable table = LandeLinCommon.GetUserColumnList(TypZdroje.VYSTFAKTURA, columns);
        // A row is added straight to the table with false in its last column. For it, Edit and
        // Delete are disabled while the menu itself stays enabled.
        table.Rows.Add(Guid.NewGuid(), "Cena", "Text", false);
        LandeLinUserColumns form = Shown(new LandeLinUserColumns(table, TypZdroje.VYSTFAKTURA));
        Assert.True(Member<ContextMenuStrip>(form, "contextMenu").Enabled);
        Assert.False(Member<ToolStripItem>(form, "contextMenuEdit").Enabled);
        Assert.False(Member<ToolStripItem>(form, "contextMenuDelete").Enabled);

        S5Application.Instance.User.FullAccess = false;
        // Without full access the whole context menu is disabled.
        Assert.False(Member<ContextMenuStrip>(Shown(new LandeLinUserColumns(table, TypZdroje.VYSTFAKTURA)), "contextMenu").Enabled);
    }

    [Fact]
    public void ExtendedUserColumnSavesLoadsAndKeepsTheAgendaBox()
    {
        LandeLinExtendedUserColumns form = Shown(new LandeLinExtendedUserColumns(TypZdroje.VYSTFAKTURA));
        Member<TextBox>(form, "tbName").Text = "Šarže";
        // With the agenda box checked, the column is saved with the current agenda, agenda1.
        Member<CheckBox>(form, "cbJenProAgendu").Checked = true;
        // Data type index 2 is saved as UserDataType.Datum, and connection index 1 as
        // ConnectType.DBETALON.
        Member<ComboBox>(form, "cbColumnDataType").SelectedIndex = 2;
        Member<ComboBox>(form, "cbObjectName").SelectedItem = "Artikl";
        Member<TextBox>(form, "tbSQL").Text = "select sarze";
        Member<ComboBox>(form, "cbSQLRemote").SelectedIndex = 1;
        Click(form, "tsmiOK");
        // The editor names the file by its ID.
        string file = columns + form.ID + ".xml";
        ExtendedUserColumns saved = Read(file);
        Assert.Equal(new object[] { "Šarže", "agenda1", UserDataType.Datum, "Artikl", "select sarze", PrintCard.ConnectType.DBETALON },
            new object[] { saved.ColumnName, saved.AgendaDBName, saved.ColumnDataType, saved.ObjectName, saved.SQL, saved.SQLConnectionType });

        // Opened from the file, the editor shows the same ID and values. Saving it again rewrites
        // that file and keeps the data type.
        LandeLinExtendedUserColumns again = Shown(new LandeLinExtendedUserColumns(file, TypZdroje.VYSTFAKTURA));
        Assert.Equal(form.ID, again.ID);
        Assert.Equal(form.ID.ToString(), Member<TextBox>(again, "tbID").Text);
        Assert.Equal("Šarže", Member<TextBox>(again, "tbName").Text);
        Assert.True(Member<CheckBox>(again, "cbJenProAgendu").Checked);
        Assert.Equal("Artikl", Member<ComboBox>(again, "cbObjectName").SelectedItem);
        Member<TextBox>(again, "tbName").Text = "Šarže 2";
        Click(again, "tsmiOK");
        Assert.Equal("Šarže 2", Read(file).ColumnName);
        Assert.Equal(UserDataType.Datum, Read(file).ColumnDataType);

        // A column saved for another agenda loads unchecked, and saving it then clears the agenda.
        string other = Column("Cizí", "jina");
        LandeLinExtendedUserColumns foreign = Shown(new LandeLinExtendedUserColumns(other, TypZdroje.VYSTFAKTURA));
        Assert.False(Member<CheckBox>(foreign, "cbJenProAgendu").Checked);
        Click(foreign, "tsmiOK");
        Assert.Equal("", Read(other).AgendaDBName);
    }

    // ---------------------------------------------------------------- About, MoreInfo

    [Fact]
    public void AboutOpensDetailAndStartsTheLabelProgram()
    {
        LandeLinAbout form = Shown(new LandeLinAbout("5.2", "Tisk štítků", "3.1"));

        // Detail opens exactly one modal window, a LandeLinMoreInfo, which the answer closes.
        List<Form> seen = Answering(detail => detail.Close(), () => Click(form, "tbDetail"));
        Assert.IsType<LandeLinMoreInfo>(Assert.Single(seen));

        // Process ids taken before the click tell a newly started process from those already
        // running.
        int[] before = Process.GetProcesses().Select(process => process.Id).ToArray();
        Call(form, "linkLabel1_LinkClicked");
        Process started = null;
        // Polls up to 50 times at 100 ms, about five seconds, for a new process whose command line
        // names PrintCARD.NET.exe. It then kills that process so it does not outlive the test.
        for (int i = 0; i < 50 && started == null; i++) {
            System.Threading.Thread.Sleep(100);
            started = Process.GetProcesses().FirstOrDefault(process => !before.Contains(process.Id) && CommandLine(process.Id).Contains("PrintCARD.NET.exe"));
        }
        Assert.NotNull(started);
        started.Kill();
    }

    private static string CommandLine(int id)
    {
        try {
            // Reads the command line from the Linux /proc file system, where arguments are
            // separated by NUL characters; Contains still matches within them.
            return File.ReadAllText("/proc/" + id + "/cmdline");
        } catch (IOException) {
            return "";
        } catch (UnauthorizedAccessException) {
            return "";
        }
    }

    [Fact]
    public void MoreInfoShowsTheDataPath()
    {
        LandeLinMoreInfo form = Shown(new LandeLinMoreInfo());
        string text = Member<TextBox>(form, "tbCardTypeStatus").Text;
        // The data path must stand on a line of its own inside the status text.
        Assert.Contains(Environment.NewLine + CommonUtils.GetPrintCardDataPath() + Environment.NewLine, text);
    }
}
