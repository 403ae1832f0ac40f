/*
 * A toolbar window for printing labels, editing user columns and showing module information, all
 * for the kind given by Druh. Printing goes through several steps. VyberZaznamy picks record ids,
 * LandeLinCommon.NactiStitky turns them into a label table, and Prehled builds the grid that
 * LandeLinCopies lets the user edit. The confirmed rows are then expanded into a copy of the label
 * table and passed in a DataSet to PrintCardReport. Tisk always reads SenderList, so it must be
 * set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystem.Interfaces;
using CSW.Modules.Adresar;
using CSW.Modules.Artikly;
using CSW.Modules.Ceniky;
using CSW.Modules.Fakturace;
using CSW.Modules.Objednavky;
using CSW.Modules.SkladoveDoklady;
using CSW.Modules.Sklady;
using PrintCard;
using SELDETIX.Modules.LandeLin;
using SELDETIX.Modules.LandeLin.Interfaces;

namespace SELDETIX.Modules.LandeLinUI
{
    /// <summary>
    /// Okno modulu: tisk štítků pro záznamy seznamu hostitele, uživatelské sloupce a informace o modulu.
    /// Otevírá ho LandeLinRun; zavřené okno se jen skryje, aby ho další Show znovu použil.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>Druh zdroje podle třídy záznamů seznamu.</summary>
        private static readonly Dictionary<Type, TypZdroje> druhy = new Dictionary<Type, TypZdroje>
        {
            { typeof(FakturaVydana), TypZdroje.VYSTFAKTURA }, { typeof(FakturaPrijata), TypZdroje.PRIJFAKTURA },
            { typeof(DodaciListPrijaty), TypZdroje.PRIJDODLIST }, { typeof(Artikl), TypZdroje.KATALOG },
            { typeof(PolozkaCeniku), TypZdroje.CENIK }, { typeof(Firma), TypZdroje.ADRESA },
            { typeof(DodaciListVydany), TypZdroje.VYSTDODLIST }, { typeof(ProdejkaVydana), TypZdroje.VYSTPRODEJKA },
            { typeof(ProdejkaPrijata), TypZdroje.PRIJPRODEJKA }, { typeof(Zasoba), TypZdroje.ZASOBA },
            { typeof(SkladovyDoklad), TypZdroje.PRIJEMKA_VYDEJKA }, { typeof(Prevodka), TypZdroje.PREVODKA },
            { typeof(ObjednavkaPrijata), TypZdroje.PRIJATAOBJEDNAVKA }, { typeof(ObjednavkaVydana), TypZdroje.VYSTAVENAOBJEDNAVKA },
            { typeof(Vyrobka), TypZdroje.VYROBKA }, { typeof(PoptavkaVydana), TypZdroje.VYSTAVENAPOPTAVKA },
        };

        /// <summary>
        /// Passed to PrintCardReport and, with ProgramVersion, to the About dialog.
        /// </summary>
        public const string ProgramName = "LandeLin";

        public const string ProgramVersion = "1.0";

        /// <summary>Prefix modulu: tabulka rozvržení štítků v databázi štítků.</summary>
        public const string ModulePrefix = "LandeLin";

        /// <summary>Rozvržení štítku posledního tisku; na začátku první rozvržení databáze štítků.</summary>
        private int posledniStitek = 1;

        public MainForm()
        {
            Text = "Tisk samolepek";
            ClientSize = new System.Drawing.Size(420, 40);
            StartPosition = FormStartPosition.CenterScreen;
            ToolStrip lista = new ToolStrip();
            lista.Items.Add("Tisk", null, delegate { Tisk(); });
            lista.Items.Add("Uživatelské sloupce", null, delegate { UzivatelskeSloupce(); });
            lista.Items.Add("O modulu", null, delegate { OModulu(); });
            Controls.Add(lista);
        }

        /// <summary>Seznam hostitele, ze kterého se tiskne.</summary>
        public IS5ListObject SenderList { get; set; }

        /// <summary>Druh zdroje; ve výchozí hodnotě se bere ze seznamu.</summary>
        public TypZdroje Zdroj { get; set; }

        /// <summary>
        /// The default of Zdroj is VYSTFAKTURA, the first enum value, so setting VYSTFAKTURA
        /// explicitly also falls back to the list. In that case the list's ObjectType must be a key
        /// of druhy, or the indexer throws KeyNotFoundException; a list of Cenik records, for
        /// example, is not a key.
        /// </summary>
        private TypZdroje Druh => Zdroj == default(TypZdroje) ? druhy[SenderList.ObjectType] : Zdroj;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close becomes Hide. Other reasons, such as application exit or Windows
            // shutdown, let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Vybere doklady, nechá upřesnit počty štítků a vytiskne řádky štítků přes PrintCardReport,
        /// každý tolikrát, kolik je potvrzený počet, s množstvím z Kopie.
        /// </summary>
        public void Tisk()
        {
            TypZdroje druh = Druh;
            List<Guid> zaznamy = VyberZaznamy(druh);
            // Null means the user cancelled the selection dialog. An empty list still goes on to
            // load labels.
            if (zaznamy == null)
            {
                return;
            }
            ILandeLinCommon common = new LandeLinCommon();
            DataTable stitky = common.NactiStitky(druh, zaznamy);
            // Clone copies only the schema, so tisk starts empty with the same columns and
            // ImportRow below fits it.
            DataTable tisk = stitky.Clone();
            using (LandeLinCopies kopie = new LandeLinCopies(druh, true))
            {
                kopie.DataReport = Prehled(stitky);
                kopie.Init(S5Application.Instance);
                if (kopie.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (DataRow radek in kopie.DataReport.Select())
                {
                    // Radek holds the label's index in stitky, set by Prehled. The lookup goes by
                    // value, so it still finds the right label if the dialog reorders rows.
                    DataRow stitek = stitky.Rows[(int)radek["Radek"]];
                    // StavMJ is this label's number of copies: 3 gives three identical rows, and 0
                    // gives none.
                    for (int i = 0; i < (int)radek["StavMJ"]; i++)
                    {
                        tisk.ImportRow(stitek);
                        // Only labels that had a quantity get one. With Kopie 5, each copy prints
                        // 5, while a label whose Mnozstvi is DBNull stays empty. Kopie starts as
                        // the label's own quantity, so an unedited row keeps it.
                        if (stitek["Mnozstvi"] != DBNull.Value)
                        {
                            tisk.Rows[tisk.Rows.Count - 1]["Mnozstvi"] = radek["Kopie"];
                        }
                    }
                }
            }
            DataSet data = new DataSet();
            data.Tables.Add(tisk);
            string stitkyPath = CommonUtils.GetPrintCardDataPath();
            System.IO.Directory.CreateDirectory(stitkyPath);
            PrintCardReport report = new PrintCardReport(data, ModulePrefix, stitkyPath, 0, string.Empty, DateTime.Today);
            report.ProgramName = ProgramName;
            report.ProgramVersion = ProgramVersion;
            report.DefaultLabelID = posledniStitek;
            report.SetLastLabelAsDefault = true;
            report.CloseAfterPrintOrPreview = true;
            report.Show();
            // Reading DefaultLabelID back after Show makes the layout the report then holds the
            // starting layout for the next Tisk on this form.
            posledniStitek = report.DefaultLabelID;
        }

        /// <summary>
        /// Záznamy k tisku. U faktur vydaných a přijatých objednávek podle režimu LandeLinSelectCopies:
        /// 1 od vybraného záznamu do posledního v seznamu, 2 až 4 doklady druhu režimu mezi prvním
        /// a posledním vybraným (4 bez dobropisů); jinak vybrané záznamy. Null, když uživatel výběr zruší.
        /// </summary>
        private List<Guid> VyberZaznamy(TypZdroje druh)
        {
            IList<Guid> vse = SenderList.IDs;
            List<Guid> vybrane = SenderList.SelectedIDs.ToList();
            // Other kinds show no dialog and print exactly the list's selection, in SelectedIDs
            // order.
            if (druh != TypZdroje.VYSTFAKTURA && druh != TypZdroje.PRIJATAOBJEDNAVKA)
            {
                return vybrane;
            }
            using (LandeLinSelectCopies vyber = new LandeLinSelectCopies(druh == TypZdroje.PRIJATAOBJEDNAVKA ? TypZdroje.Objednavky : druh))
            {
                vyber.Init(S5Application.Instance);
                // Mode 1 is preset, so confirming without a change prints from the current record
                // to the end.
                vyber.SelectMode = 1;
                if (vyber.ShowDialog(this) != DialogResult.OK)
                {
                    return null;
                }
                if (vyber.SelectMode == 1)
                {
                    // Prints from the current record to the end of the list: with ids A B C D and
                    // C current, C and D are printed.
                    return vse.Skip(vse.IndexOf(SenderList.ActualID)).ToList();
                }
                // Mode 3 is accepted only for received orders, and modes 2 and 4 only for
                // invoices. Any other pairing, or an empty selection, gives an empty list rather
                // than null, so printing goes on with no records.
                if ((vyber.SelectMode == 3) != (druh == TypZdroje.PRIJATAOBJEDNAVKA) || vybrane.Count == 0)
                {
                    return new List<Guid>();
                }
                // The range runs by list position from the first to the last selected id,
                // inclusive, and includes unselected ids between them. For example, first at index
                // 2 and last at 5 give Skip(2).Take(4), which is indexes 2 to 5. If the last lies
                // before the first, the count is not positive and nothing is taken.
                int od = vse.IndexOf(vybrane.First());
                // Only mode 4 loads each id of the range as an issued invoice, to drop credit
                // notes; in other modes the short-circuit skips the load.
                return vse.Skip(od).Take(vse.IndexOf(vybrane.Last()) - od + 1)
                    .Where(id => vyber.SelectMode != 4 || !NactiFakturu(id).Dobropis).ToList();
            }
        }

        private static FakturaVydana NactiFakturu(Guid id)
        {
            FakturaVydana faktura = new FakturaVydana();
            faktura.Load(id);
            return faktura;
        }

        /// <summary>
        /// Přehled pro LandeLinCopies: řádek na štítek, Radek odkazuje na řádek štítků.
        /// </summary>
        private static DataTable Prehled(DataTable stitky)
        {
            DataTable prehled = new DataTable();
            prehled.Columns.Add("Kopie", typeof(decimal));
            prehled.Columns.Add("StavMJ", typeof(int));
            prehled.Columns.Add("Nazev", typeof(string));
            prehled.Columns.Add("Muzes", typeof(string));
            prehled.Columns.Add("StrediskoKod", typeof(string));
            prehled.Columns.Add("Midas", typeof(string));
            prehled.Columns.Add("PS_Stav", typeof(int));
            prehled.Columns.Add("marked", typeof(bool));
            prehled.Columns.Add("sourceMarked", typeof(object));
            prehled.Columns.Add("Radek", typeof(int));
            for (int i = 0; i < stitky.Rows.Count; i++)
            {
                DataRow stitek = stitky.Rows[i];
                decimal mnozstvi = stitek["Mnozstvi"] == DBNull.Value ? 0m : (decimal)stitek["Mnozstvi"];
                // Convert.ToString turns DBNull into an empty string, so unset columns are
                // skipped. If all three columns are empty, nazev is null.
                string nazev = new[] { "NazevPolozkyDokladu", "ArtiklNazev", "ObchodniAdresaNazev" }
                    .Select(sloupec => Convert.ToString(stitek[sloupec])).FirstOrDefault(text => text != string.Empty);
                // Values follow the column order above. StavMJ starts at one copy, and Midas and
                // sourceMarked stay null. PS_Stav is the quantity cut to int, so 2.7 gives 2.
                // Radek is the label's index for the lookup in Tisk.
                prehled.Rows.Add(mnozstvi, 1, nazev, stitek["ArtiklKod"], stitek["InformaceStredisko"], null, (int)mnozstvi, false, null, i);
            }
            return prehled;
        }

        private void UzivatelskeSloupce()
        {
            TypZdroje druh = Druh;
            // The column list for the current kind is read from the extended user columns path and
            // handed to the dialog. The dialog's result is not used here.
            using (LandeLinUserColumns sloupce = new LandeLinUserColumns(LandeLinCommon.GetUserColumnList(druh, CommonUtils.GetExtendedUserColumnsPath()), druh))
            {
                sloupce.Init(S5Application.Instance);
                sloupce.ShowDialog(this);
            }
        }

        private void OModulu()
        {
            // The third version shown is the version of the assembly that holds PrintCardReport.
            using (LandeLinAbout about = new LandeLinAbout(ProgramVersion, ProgramName, typeof(PrintCardReport).Assembly.GetName().Version.ToString()))
            {
                about.Init(S5Application.Instance);
                about.ShowDialog(this);
            }
        }
    }
}
