/*
 * Drives the invoice label print end to end through the host's windows and checks the rows that
 * reach the print dialog. Each test writes an agenda XML file from Faktura and Polozka, loads it
 * with AgendaFile.Load, then calls Print. Print opens the invoice list, selects rows, shows
 * LandeLinRun and runs MainForm's Tisk. Meanwhile OpenWindows answers whichever of the
 * source-mode, copies and print dialogs opens. The print dialog is cancelled once its first table
 * has been taken.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystemUI;
using CSW.CSWSystemUI.S5Detail;
using CSW.CSWSystemUI.Shared;
using CSW.Modules.Fakturace;
using PrintCard;
using SELDETIX.Modules.LandeLinUI;
using Xunit;

/// <summary>
/// The module as the host joins it: a host list, LandeLinRun, MainForm, the source and copies
/// dialogs, and the label rows handed to PrintCardReport's print dialog.
/// </summary>
public sealed class ModuleTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own temporary agenda file, which the test overwrites and Dispose
    /// removes.
    /// </summary>
    private readonly string agenda = Path.GetTempFileName();

    public void Dispose()
    {
        File.Delete(agenda);
    }

    /// <summary>
    /// Both the ID and the document number end with cislo, so the invoices read FV1, FV2 and so on;
    /// invoice 2 alone is marked Dobropis, giving the source-mode cases one credit note.
    /// </summary>
    private static string Faktura(int cislo, params string[] polozky)
    {
        return "<FakturaVydana ID=\"33333333-0000-0000-0000-00000000000" + cislo + "\"><CisloDokladu>FV" + cislo + "</CisloDokladu>"
            + (cislo == 2 ? "<Dobropis>true</Dobropis>" : "") + string.Concat(polozky) + "</FakturaVydana>";
    }

    /// <summary>
    /// With zobrazit false the item gets ZobrazovatNaVystupu false; the first test expects such an
    /// item (Doprava) to be absent from the printed rows.
    /// </summary>
    private static string Polozka(string nazev, int mnozstvi, bool zobrazit = true)
    {
        return "<Polozka><Nazev>" + nazev + "</Nazev><Mnozstvi>" + mnozstvi + "</Mnozstvi><ObsahPolozky><Vazba><ZobrazovatNaVystupu>"
            + (zobrazit ? "true" : "false") + "</ZobrazovatNaVystupu></Vazba></ObsahPolozky></Polozka>";
    }

    /// <summary>Runs the print from MainForm and returns the rows that reach the print dialog.</summary>
    private DataTable Print(int selectMode, int[] selected, Action<DataTable> copies)
    {
        // Stays null when no print dialog opens, which SourceModeNamesTheDocuments turns into an
        // empty document list.
        DataTable printed = null;
        using (ListForm list = new ListForm(typeof(FakturaVydana))) {
            list.Show();
            list.Select(selected);
            LandeLinRun detail = new LandeLinRun(new S5Module());
            detail.Init(new MetaDataDetailCustom { DetailCaption = "LandeLin" }, list);
            detail.Refresh(list, new ActualPositionChangedEventArgs());
            detail.Show();
            // Application.OpenForms lists forms in opening order, so Last picks the most recently
            // opened MainForm.
            MainForm main = Application.OpenForms.OfType<MainForm>().Last();
            OpenWindows.Answering(form => {
                if (form is LandeLinSelectCopies select) {
                    select.SelectMode = selectMode;
                    select.DialogResult = DialogResult.OK;
                } else if (form is LandeLinCopies dialog) {
                    copies(dialog.DataReport);
                    dialog.DialogResult = DialogResult.OK;
                } else if (form is PrintCardDialog print) {
                    // The report is taken from PrintCardDialog's private _Report field by
                    // reflection; the dialog is then cancelled rather than confirmed.
                    PrintCardReport report = (PrintCardReport)typeof(PrintCardDialog).GetField("_Report", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(print);
                    printed = report.ReportDataset.Tables[0];
                    print.DialogResult = DialogResult.Cancel;
                }
            }, main.Tisk);
            main.Close();
            // Checks that closing MainForm leaves it hidden before the list form is disposed.
            Assert.False(main.Visible);
        }
        return printed;
    }

    [Fact]
    public void InvoiceLabelsReachThePrintDialogAsOftenAsConfirmed()
    {
        File.WriteAllText(agenda, "<Agenda>" + Faktura(1, Polozka("Radiátor", 2), Polozka("Ventil", 3), Polozka("Doprava", 1, false)) + "</Agenda>");
        AgendaFile.Load(agenda);
        DataTable printed = Print(1, new[] { 0 }, report => {
            report.Rows[0]["StavMJ"] = 3;
            // Ventil's Kopie 3 split as LandeLinCopies splits it: the clone above holds 1, the source 2.
            DataRow clone = report.NewRow();
            clone.ItemArray = report.Rows[1].ItemArray;
            clone["Kopie"] = 1m;
            report.Rows[1]["Kopie"] = 2m;
            report.Rows.InsertAt(clone, 1);
        });
        // Mode 1 on the only invoice: Radiátor's StavMJ 3 must yield three rows, each with its
        // quantity 2, and the two Ventil rows carry their Kopie values 1 and 2 as Mnozstvi, while
        // Doprava never appears.
        Assert.Equal(new[] { "Radiátor", "Radiátor", "Radiátor", "Ventil", "Ventil" }, Array.ConvertAll(printed.Select(), row => (string)row["NazevPolozkyDokladu"]));
        Assert.Equal(new[] { 2m, 2m, 2m, 1m, 2m }, Array.ConvertAll(printed.Select(), row => (decimal)row["Mnozstvi"]));
    }

    [Theory]
    [InlineData(1, new[] { 1 }, "FV2 FV3 FV4")]
    [InlineData(2, new[] { 0, 2 }, "FV1 FV2 FV3")]
    [InlineData(4, new[] { 0, 2 }, "FV1 FV3")]
    [InlineData(3, new[] { 1, 2 }, "")]
    public void SourceModeNamesTheDocuments(int mode, int[] selected, string documents)
    {
        // Four invoices of one item each, of which only FV2 is a credit note.
        File.WriteAllText(agenda, "<Agenda>" + Faktura(1, Polozka("A", 1)) + Faktura(2, Polozka("B", 1)) + Faktura(3, Polozka("C", 1)) + Faktura(4, Polozka("D", 1)) + "</Agenda>");
        AgendaFile.Load(agenda);
        // The copies step leaves the report untouched, so only the source mode and the selection
        // decide which documents print.
        DataTable printed = Print(mode, selected, report => { });
        // For example, mode 4 with list rows 0 and 2 must name only FV1 and FV3, mode 2 with the
        // same rows also names FV2, and mode 3 with rows 1 and 2 must print nothing.
        Assert.Equal(documents, printed == null ? "" : string.Join(" ", Array.ConvertAll(printed.Select(), row => (string)row["CisloDokladu"])));
    }
}
