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
    /// <summary>Druh zapisovaných záznamů; Zdroj je tatáž hodnota pod veřejným jménem.</summary>
    private TypZdroje typZdroje;

    /// <summary>Množství na štítky položky, jak je naplnil poslední NaplnTabulkuMnozstvi.</summary>
    private DataTable tabulkaMnozstvi = VytvorTabulkuMnozstvi();

    /// <summary>Číslování štítků přes všechny záznamy jednoho volání NactiStitky.</summary>
    private PoradiGlobalne poradiGlobalne = new PoradiGlobalne();

    public SourceKind Zdroj {
        get => this.typZdroje;
        set => this.typZdroje = value;
    }

    public string ProgramSet { get; set; } = string.Empty;

    public string ExtendedUserColumnsPath { get; set; } = string.Empty;

    public string ProgramTempPath { get; set; } = string.Empty;

    public string ImageTempFilesString { get; set; } = string.Empty;

    public DataTable NactiStitky(SourceKind zdroj, IEnumerable<Guid> zaznamy) {
        this.typZdroje = zdroj;
        this.poradiGlobalne = new PoradiGlobalne();
        DataTable vystup = StitekData.VytvorTabulku();
        foreach (Guid id in zaznamy) {
            this.ZapisStitky(vystup, id);
        }
        return vystup;
    }

    /// <summary>
    /// Sloupce, které ZapisStitky čte podle indexu: 0 množství (decimal), 43 datum (DateTime),
    /// 76 a 80 decimal, ostatní text. Sloupce bez údaje zůstávají prázdné.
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
    /// Naplní tabulkaMnozstvi pro jednu položku: jeden řádek s jejím množstvím a údaji jejího
    /// artiklu, je-li množství větší než nula, jinak žádný.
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

    /// <summary>Prodejní cena artiklu s DPH (true) nebo bez DPH (false).</summary>
    private decimal CenaArtiklu(IArtikl artikl, bool sDPH) {
        return sDPH ? artikl.ProdejniCenaSDPH : artikl.ProdejniCena;
    }

    /// <summary>Zůstatek artiklu na všech skladech.</summary>
    private decimal MnozstviArtiklu(Guid artikl) {
        return AgendaFile.Seznam<Zasoba>().Where(z => z.Artikl_ID == artikl).Sum(z => z.AktualniStav.Zustatek.Mnozstvi);
    }

    /// <summary>Zůstatek artiklu na jednom skladu.</summary>
    private decimal MnozstviArtikluNaSklade(Guid artikl, Guid sklad) {
        return AgendaFile.Seznam<Zasoba>().Where(z => z.Artikl_ID == artikl && z.Sklad_ID == sklad).Sum(z => z.AktualniStav.Zustatek.Mnozstvi);
    }

    /// <summary>
    /// Najde název a kód, pod kterými artikl vede firma. Vrací true a vyplní nazev a kod, má-li
    /// artikl pro firmu záznam; jinak false a nazev a kod nemění.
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

    /// <summary>Kontaktní adresa osoby: jméno, ulice, PSČ s místem a stát na řádcích; prázdné řádky vynechá.</summary>
    private string SlozAdresuOsoby(string jmeno, string ulice, string psc, string misto, string stat) {
        string[] radky = { jmeno, ulice, (psc + " " + misto).Trim(), stat };
        return string.Join(Environment.NewLine, radky.Where(r => !string.IsNullOrEmpty(r)));
    }

    /// <summary>Čísla řádků štítků, která pokračují přes záznamy jednoho volání.</summary>
    private sealed class PoradiGlobalne {
        private int poradi;

        /// <summary>Další číslo v celém výstupu; pořadí řádku v dokladu na něm nic nemění.</summary>
        public int GetCurrentGlobalPoradi(int poradiDokladu) {
            return ++this.poradi;
        }
    }
}
