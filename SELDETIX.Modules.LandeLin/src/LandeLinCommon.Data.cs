using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CSW.CSWSystem;
using CSW.Modules.Artikly;
using CSW.Modules.Artikly.Interfaces;
using CSW.Modules.EconomicBase;
using CSW.Modules.Sklady;

namespace SELDETIX.Modules.LandeLin;

public partial class LandeLinCommon {
    /// <summary>Kind of records written; Zdroj is the same value under a public name.</summary>
    private TypZdroje typZdroje;

    /// <summary>Item label quantities, as the last NaplnTabulkuMnozstvi filled them.</summary>
    private DataTable tabulkaMnozstvi = VytvorTabulkuMnozstvi();

    /// <summary>Label numbering across all records of one NactiStitky call.</summary>
    private PoradiGlobalne poradiGlobalne = new PoradiGlobalne();

    public TypZdroje Zdroj {
        get => this.typZdroje;
        set => this.typZdroje = value;
    }

    public string ProgramSet { get; set; } = string.Empty;

    public string ExtendedUserColumnsPath { get; set; } = string.Empty;

    public string ProgramTempPath { get; set; } = string.Empty;

    public string ImageTempFilesString { get; set; } = string.Empty;

    public DataTable NactiStitky(TypZdroje zdroj, IEnumerable<Guid> zaznamy) {
        this.typZdroje = zdroj;
        this.poradiGlobalne = new PoradiGlobalne();
        DataTable vystup = StitekData.VytvorTabulku();
        foreach (Guid id in zaznamy) {
            this.ZapisStitky(vystup, id);
        }
        return vystup;
    }

    /// <summary>
    /// Columns ZapisStitky reads by index: 0 quantity (decimal), 43 date (DateTime),
    /// 76 and 80 decimal, the rest text. Columns with no value stay empty.
    /// </summary>
    private static DataTable VytvorTabulkuMnozstvi() {
        Dictionary<int, string> nazvy = new Dictionary<int, string> {
            [0] = "Mnozstvi", [41] = "SazbaDPH", [42] = "SayDatasem", [43] = "DatumPlatnosti", [49] = "TypEvidencePopis",
            [51] = "Hmotnost", [76] = "Vykon", [77] = "TypRadiatoru", [78] = "DalsiUdaj", [80] = "Rozmer",
        };
        DataTable tabulka = new DataTable("Mnozstvi");
        for (int i = 0; i <= 80; i++) {
            Type typ = i == 43 ? typeof(DateTime) : (i == 0 || i == 76 || i == 80) ? typeof(decimal) : typeof(string);
            tabulka.Columns.Add(nazvy.TryGetValue(i, out string nazev) ? nazev : "Sloupec" + i, typ);
        }
        return tabulka;
    }

    /// <summary>
    /// Fills tabulkaMnozstvi for one item: one row with its quantity and its article's data
    /// if the quantity is greater than zero, otherwise none.
    /// </summary>
    private void NaplnTabulkuMnozstvi(ObsahPolozky obsahPolozky, decimal mnozstvi) {
        this.tabulkaMnozstvi.Rows.Clear();
        if (mnozstvi > 0) {
            Artikl artikl = obsahPolozky.Artikl;
            DataRow radek = this.tabulkaMnozstvi.NewRow();
            radek[0] = mnozstvi;
            radek[41] = artikl.SazbaDPH.ToString();
            radek[42] = artikl.SayDatasem;
            radek[43] = artikl.DatumPlatnosti;
            radek[49] = artikl.TypEvidence.ToString();
            radek[51] = artikl.Hmotnost.ToString();
            radek[76] = artikl.Vykon;
            radek[77] = artikl.TypRadiatoru;
            radek[78] = artikl.DalsiUdaj;
            radek[80] = artikl.Rozmer;
            this.tabulkaMnozstvi.Rows.Add(radek);
        }
    }

    /// <summary>Article sale price with VAT (true) or without (false).</summary>
    private decimal CenaArtiklu(IArtikl artikl, bool sDPH) {
        return sDPH ? artikl.ProdejniCenaSDPH : artikl.ProdejniCena;
    }

    /// <summary>Article balance in all warehouses.</summary>
    private decimal MnozstviArtiklu(Guid artikl) {
        return AgendaFile.Seznam<Zasoba>().Where(z => z.Artikl_ID == artikl).Sum(z => z.AktualniStav.Zustatek.Mnozstvi);
    }

    /// <summary>Article balance in one warehouse.</summary>
    private decimal MnozstviArtikluNaSklade(Guid artikl, Guid sklad) {
        return AgendaFile.Seznam<Zasoba>().Where(z => z.Artikl_ID == artikl && z.Sklad_ID == sklad).Sum(z => z.AktualniStav.Zustatek.Mnozstvi);
    }

    /// <summary>
    /// Finds the company's article name and code. Returns true and sets nazev and kod if the
    /// company has a record; else false, nazev and kod unchanged.
    /// </summary>
    private bool NajdiArtiklDodavatele(Guid artikl, Guid firma, ref string nazev, ref string kod) {
        DodavatelArtiklu dodavatel = AgendaFile.Najdi<Artikl>(artikl)?.Dodavatele.FirstOrDefault(d => d.Firma_ID == firma);
        if (dodavatel == null) {
            return false;
        }
        nazev = dodavatel.Nazev;
        kod = dodavatel.Kod;
        return true;
    }

    /// <summary>Person's contact address: name, street, ZIP with town, country on lines; skips empty ones.</summary>
    private string SlozAdresuOsoby(string jmeno, string ulice, string psc, string misto, string stat) {
        string[] radky = { jmeno, ulice, (psc + " " + misto).Trim(), stat };
        return string.Join(Environment.NewLine, radky.Where(r => !string.IsNullOrEmpty(r)));
    }

    /// <summary>Label row numbers that continue across the records of one call.</summary>
    private sealed class PoradiGlobalne {
        private int poradi;

        /// <summary>Next output-wide number; the document row order does not change it.</summary>
        public int GetCurrentGlobalPoradi(int poradiDokladu) {
            return ++this.poradi;
        }
    }
}
