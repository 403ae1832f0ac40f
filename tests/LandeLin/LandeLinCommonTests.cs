/*
 * Writes a temporary agenda file, loads it with AgendaFile.Load, deletes it, and reads label rows
 * through LandeLinCommon.NactiStitky for one source kind and a list of record ids. The file holds
 * a fixed base of records plus each test's documents. The base is a manufacturer, a price list, a
 * radiator and a valve, and two stock records and two price-list items of the radiator. The
 * assertions cover numbering across documents, skipped items, which document kinds replace article
 * data from the customer's supplier entry, the stock single records report, and the row built for
 * a company.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using CSW.CSWSystem;
using SELDETIX.Modules.LandeLin;
using Xunit;

namespace Tests.LandeLin;

/// <summary>Label rows of LandeLinCommon.NactiStitky for records written to an agenda file.</summary>
public class LandeLinCommonTests {
    /// <summary>
    /// The customer's id goes into every document's address and into the radiator's supplier entry.
    /// That is what lets the supplier lookup hit for the radiator.
    /// </summary>
    private const string Odberatel = "10000000-0000-0000-0000-000000000001";
    private const string Vyrobce = "10000000-0000-0000-0000-000000000002";
    private const string Radiator = "20000000-0000-0000-0000-000000000001";
    private const string Ventil = "20000000-0000-0000-0000-000000000002";
    /// <summary>
    /// The radiator has 3 pieces in the first warehouse and 4 in the second, so a scope covering
    /// both reports 7.
    /// </summary>
    private const string Sklad1 = "40000000-0000-0000-0000-000000000001";
    private const string Sklad2 = "40000000-0000-0000-0000-000000000002";
    private const string Cenik = "50000000-0000-0000-0000-000000000001";
    private static readonly Guid Doklad1 = new Guid("30000000-0000-0000-0000-000000000001");
    private static readonly Guid Doklad2 = new Guid("30000000-0000-0000-0000-000000000002");

    // The radiator has its own name and code at the customer (Odberatel), the valve only at another company.
    private const string Zaklad = $@"
<Firma ID='{Vyrobce}'><Nazev>Výrobce a.s.</Nazev></Firma>
<Cenik ID='{Cenik}'><Nazev>Velkoobchod</Nazev><Platnost>2025</Platnost></Cenik>
<Artikl ID='{Radiator}'><Nazev>Radiátor</Nazev><Kod>R1</Kod><Katalog>KAT-R</Katalog><CarovyKod>8590001</CarovyKod>
  <StatPuvodu><Nazev>Česko</Nazev></StatPuvodu><Vyrobce><Firma_ID>{Vyrobce}</Firma_ID></Vyrobce>
  <RozsirenePopisy><Popis1><Popis>Ocelový</Popis></Popis1></RozsirenePopisy>
  <ProdejniCena>1000</ProdejniCena><ProdejniCenaSDPH>1210</ProdejniCenaSDPH><SazbaDPH>21</SazbaDPH>
  <DatumPlatnosti>2025-12-31T00:00:00</DatumPlatnosti><Vykon>1500</Vykon><Rozmer>600</Rozmer><TypRadiatoru>deskový</TypRadiatoru>
  <Dodavatel><Firma_ID>{Odberatel}</Firma_ID><Nazev>Jeho radiátor</Nazev><Kod>J-R1</Kod></Dodavatel></Artikl>
<Artikl ID='{Ventil}'><Nazev>Ventil</Nazev><Kod>V1</Kod><Katalog>KAT-V</Katalog><ProdejniCena>100</ProdejniCena><ProdejniCenaSDPH>121</ProdejniCenaSDPH>
  <Dodavatel><Firma_ID>{Vyrobce}</Firma_ID><Nazev>Ventil výrobce</Nazev><Kod>X-V1</Kod></Dodavatel></Artikl>
<Zasoba ID='60000000-0000-0000-0000-000000000001'><Kod>Z1</Kod><Artikl_ID>{Radiator}</Artikl_ID><Sklad_ID>{Sklad1}</Sklad_ID>
  <AktualniStav><Zustatek><Mnozstvi>3</Mnozstvi></Zustatek></AktualniStav></Zasoba>
<Zasoba ID='60000000-0000-0000-0000-000000000002'><Kod>Z2</Kod><Artikl_ID>{Radiator}</Artikl_ID><Sklad_ID>{Sklad2}</Sklad_ID>
  <AktualniStav><Zustatek><Mnozstvi>4</Mnozstvi></Zustatek></AktualniStav></Zasoba>
<PolozkaCeniku ID='70000000-0000-0000-0000-000000000001'><Kod>C1</Kod><Artikl_ID>{Radiator}</Artikl_ID><Cenik_ID>{Cenik}</Cenik_ID></PolozkaCeniku>
<PolozkaCeniku ID='70000000-0000-0000-0000-000000000002'><Kod>C2</Kod><Artikl_ID>{Radiator}</Artikl_ID><Sklad_ID>{Sklad2}</Sklad_ID></PolozkaCeniku>";

    /// <summary>
    /// With zobrazit false the item's link is marked as not shown on output, and such an item gives
    /// no label row.
    /// </summary>
    private static string Polozka(int poradi, string artikl, int mnozstvi, bool zobrazit = true) =>
        $"<Polozka><Poradi>{poradi}</Poradi><Nazev>Položka {poradi}</Nazev><Mnozstvi>{mnozstvi}</Mnozstvi>" +
        $"<ObsahPolozky><Vazba><ZobrazovatNaVystupu>{(zobrazit ? "true" : "false")}</ZobrazovatNaVystupu></Vazba>" +
        $"<Artikl_ID>{artikl}</Artikl_ID></ObsahPolozky></Polozka>";

    /// <summary>
    /// The document number is the kind plus the last character of the id, so Doklad1 as an issued
    /// invoice gives FakturaVydana-1.
    /// </summary>
    private static string Doklad(string druh, Guid id, string obsah) =>
        $"<{druh} ID='{id}'><CisloDokladu>{druh}-{id.ToString().Last()}</CisloDokladu>" +
        $"<Adresa><Nazev>Odběratel s.r.o.</Nazev><Misto>Brno</Misto><Firma_ID>{Odberatel}</Firma_ID></Adresa>{obsah}</{druh}>";

    private static DataTable Stitky(string zaznamy, TypZdroje zdroj, params Guid[] id) {
        string cesta = Path.Combine(Path.GetTempPath(), "agenda-" + Guid.NewGuid() + ".xml");
        File.WriteAllText(cesta, "<Agenda>" + Zaklad + zaznamy + "</Agenda>");
        // The finally deletes the file even when loading fails. NactiStitky runs after the
        // deletion, so it works from what AgendaFile.Load kept.
        try {
            AgendaFile.Load(cesta);
        } finally {
            File.Delete(cesta);
        }
        return new LandeLinCommon().NactiStitky(zdroj, id);
    }

    [Fact]
    public void IssuedInvoices_GiveOneRowPerItemNumberedAcrossTheInvoices() {
        // Only the first invoice carries payment, price-list and cost-centre data; the second has
        // none.
        string platba = $"<VariabilniSymbol>2025001</VariabilniSymbol><ZpusobPlatby><Nazev>Převodem</Nazev></ZpusobPlatby>" +
            $"<Platba><Cislo>123/0100</Cislo></Platba><Cenik_ID>{Cenik}</Cenik_ID><Stredisko><Kod>S1</Kod><Nazev>Sever</Nazev></Stredisko>";
        DataTable stitky = Stitky(
            Doklad("FakturaVydana", Doklad1, platba + Polozka(1, Radiator, 2) + Polozka(2, Ventil, 5)) +
            Doklad("FakturaVydana", Doklad2, Polozka(1, Ventil, 1)),
            TypZdroje.VYSTFAKTURA, Doklad1, Doklad2);

        // The global counter runs on across both invoices, while the per-document counter restarts
        // at 1 for the second.
        Assert.Equal(new object[] { 1, 2, 3 }, stitky.Rows.Cast<DataRow>().Select(r => r["CisloRadkuGlobalne"]));
        Assert.Equal(new object[] { 1, 2, 1 }, stitky.Rows.Cast<DataRow>().Select(r => r["CisloRadkuDokladu"]));
        Assert.Equal(new object[] { 2m, 5m, 1m }, stitky.Rows.Cast<DataRow>().Select(r => r["Mnozstvi"]));
        DataRow radiator = stitky.Rows[0];
        // Address, cost centre and document number come from the invoice header into each of its
        // rows.
        Assert.Equal(("Odběratel s.r.o.", "Brno", "S1", "Sever", "FakturaVydana-1"),
            ((string)radiator["AdresaNazev"], (string)radiator["AdresaMisto"], (string)radiator["InformaceStredisko"], (string)radiator["NazevStrediska"], (string)radiator["CisloDokladu"]));
        // The customer's own name and code for the radiator, the article's own for the valve.
        Assert.Equal(("Jeho radiátor", "J-R1", "J-R1", "R1"), ((string)radiator["ArtiklNazev"], (string)radiator["ArtiklKod"], (string)radiator["ArtiklKatalog"], (string)radiator["KodLegacy"]));
        // The valve's supplier entry belongs to the manufacturer, not to the customer, so the
        // valve keeps its own name, code and catalog. For the radiator the catalog column takes
        // the supplier code J-R1, while KodLegacy keeps R1.
        Assert.Equal(("Ventil", "V1", "KAT-V"), ((string)stitky.Rows[1]["ArtiklNazev"], (string)stitky.Rows[1]["ArtiklKod"], (string)stitky.Rows[1]["ArtiklKatalog"]));
        // The VAT rate comes back as the string "21"; the other values keep decimal and date
        // types.
        Assert.Equal((1210m, 1000m, "21", new DateTime(2025, 12, 31), 1500m, 600m, "deskový"),
            ((decimal)radiator["ArtiklCenaSDPH"], (decimal)radiator["ArtiklCenaBezDPH"], (string)radiator["ArtiklSazbaDPH"], (DateTime)radiator["ArtiklDatumPlatnosti"],
             (decimal)radiator["ArtiklVykon"], (decimal)radiator["ArtiklRozmer"], (string)radiator["ArtiklTypRadiatoru"]));
        // The manufacturer's name is found through the Firma_ID in the article's Vyrobce element.
        // The origin country and the first extended description come from nested elements.
        Assert.Equal(("Česko", "Výrobce a.s.", "Ocelový", "8590001", new Guid(Radiator)),
            ((string)radiator["ArtiklStatPuvodu"], (string)radiator["ArtiklNazevVyrobce"], (string)radiator["ArtiklPopis1"], (string)radiator["ArtiklCarovyKod"], (Guid)radiator["ArtiklID"]));
        // The variable symbol fills both VariabilniSymbol and VarSym. The price list's name and
        // validity are found through the invoice's Cenik_ID.
        Assert.Equal(("2025001", "2025001", "Převodem", "123/0100", "Velkoobchod", "2025"),
            ((string)radiator["VariabilniSymbol"], (string)radiator["VarSym"], (string)radiator["ZpusobPlatbyNazev"], (string)radiator["PlatbaCislo"], (string)radiator["CenikNazev"], (string)radiator["CenikCasText"]));
        // A document without a payment method gives an empty string, not DBNull.
        Assert.Equal("", stitky.Rows[2]["ZpusobPlatbyNazev"]);
    }

    /// <summary>
    /// Each case gives the element name, the source kind, header XML, whether the supplier lookup
    /// applies and whether the catalog column is written. A warehouse document follows its
    /// TypDokladu: PRIJEMKA does both, VYDEJKA neither.
    /// </summary>
    [Theory]
    [InlineData("DodaciListVydany", TypZdroje.VYSTDODLIST, "", true, true)]
    [InlineData("SkladovyDoklad", TypZdroje.PRIJEMKA_VYDEJKA, "<TypDokladu>PRIJEMKA</TypDokladu>", true, true)]
    [InlineData("SkladovyDoklad", TypZdroje.PRIJEMKA_VYDEJKA, "<TypDokladu>VYDEJKA</TypDokladu>", false, false)]
    [InlineData("ObjednavkaVydana", TypZdroje.VYSTAVENAOBJEDNAVKA, "", false, true)]
    [InlineData("FakturaPrijata", TypZdroje.PRIJFAKTURA, "", false, false)]
    [InlineData("DodaciListPrijaty", TypZdroje.PRIJDODLIST, "", false, false)]
    [InlineData("ProdejkaVydana", TypZdroje.VYSTPRODEJKA, "", true, true)]
    [InlineData("ProdejkaPrijata", TypZdroje.PRIJPRODEJKA, "", false, false)]
    [InlineData("ObjednavkaPrijata", TypZdroje.PRIJATAOBJEDNAVKA, "", true, true)]
    [InlineData("Vyrobka", TypZdroje.VYROBKA, "", false, false)]
    [InlineData("PoptavkaVydana", TypZdroje.VYSTAVENAPOPTAVKA, "", false, true)]
    public void SupplierLookup_ReplacesNameCodeAndCatalogOnlyInKindsThatDoIt(string druh, TypZdroje zdroj, string hlavicka, bool hledaDodavatele, bool pisaKatalog) {
        DataTable stitky = Stitky(Doklad(druh, Doklad1, hlavicka + Polozka(1, Radiator, 1) + Polozka(2, Ventil, 1)), zdroj, Doklad1);

        DataRow radiator = stitky.Rows[0], ventil = stitky.Rows[1];
        Assert.Equal(hledaDodavatele ? ("Jeho radiátor", "J-R1") : ("Radiátor", "R1"), ((string)radiator["ArtiklNazev"], (string)radiator["ArtiklKod"]));
        // Where the lookup hits, the catalog holds the supplier code; where it does not apply, it
        // holds the article's catalog; where the kind writes no catalog, it is DBNull. For
        // example, ObjednavkaVydana gives KAT-R and FakturaPrijata gives DBNull.
        Assert.Equal(pisaKatalog ? (hledaDodavatele ? "J-R1" : "KAT-R") : (object)DBNull.Value, radiator["ArtiklKatalog"]);
        // The valve has an entry only for another company: the lookup misses.
        Assert.Equal(("Ventil", "V1"), ((string)ventil["ArtiklNazev"], (string)ventil["ArtiklKod"]));
        Assert.Equal(pisaKatalog ? "KAT-V" : (object)DBNull.Value, ventil["ArtiklKatalog"]);
    }

    [Fact]
    public void HiddenItemsAndItemsWithoutQuantity_GiveNoRows() {
        // A hidden item and an item with quantity 0 are skipped, leaving only the third item.
        DataTable stitky = Stitky(
            Doklad("Prevodka", Doklad1, Polozka(1, Radiator, 2, zobrazit: false) + Polozka(2, Ventil, 0) + Polozka(3, Ventil, 4)),
            TypZdroje.PREVODKA, Doklad1);

        // The row keeps document row 3, but the global counter starts at 1 because skipped items
        // are not counted.
        Assert.Equal((3, 1, 4m), ((int)stitky.Rows.Cast<DataRow>().Single()["CisloRadkuDokladu"], (int)stitky.Rows[0]["CisloRadkuGlobalne"], (decimal)stitky.Rows[0]["Mnozstvi"]));
    }

    /// <summary>
    /// A catalog article reports 3 + 4 = 7 and no price list. Price-list item C1 names a price list
    /// and no warehouse, so it also reports 7, with the list's name. C2 is tied to the second
    /// warehouse and reports 4 with no list name. Stock record Z1 reports its own 3. KodLegacy
    /// carries each record's own code.
    /// </summary>
    [Theory]
    [InlineData(TypZdroje.KATALOG, Radiator, 7, "R1", "")]
    [InlineData(TypZdroje.CENIK, "70000000-0000-0000-0000-000000000001", 7, "C1", "Velkoobchod")]
    [InlineData(TypZdroje.CENIK, "70000000-0000-0000-0000-000000000002", 4, "C2", "")]
    [InlineData(TypZdroje.ZASOBA, "60000000-0000-0000-0000-000000000001", 3, "Z1", "")]
    public void SingleRecords_GiveOneRowWithTheStockOfTheirScope(TypZdroje zdroj, string id, int mnozstvi, string kodLegacy, string cenik) {
        DataRow stitek = Stitky("", zdroj, new Guid(id)).Rows.Cast<DataRow>().Single();

        Assert.Equal(((decimal)mnozstvi, kodLegacy, "Radiátor", "R1", 1210m, cenik),
            ((decimal)stitek["Mnozstvi"], (string)stitek["KodLegacy"], (string)stitek["ArtiklNazev"], (string)stitek["ArtiklKod"], (decimal)stitek["ArtiklCenaSDPH"], (string)stitek["CenikNazev"]));
        // Records without a document fill DatumVystaveni with S5Constants.MinDateTime and
        // ArtiklVykon with 1.
        Assert.Equal((S5Constants.MinDateTime, 1m), ((DateTime)stitek["DatumVystaveni"], (decimal)stitek["ArtiklVykon"]));
        // Such rows get no line numbering, so the global counter is DBNull.
        Assert.Equal(DBNull.Value, stitek["CisloRadkuGlobalne"]);
    }

    [Fact]
    public void Company_GivesOneRowWithAddressesMainPersonAndPayment() {
        string firma = $@"<Firma ID='{Odberatel}'><Kod>ODB</Kod><ICO>12345678</ICO><Cenik_ID>{Cenik}</Cenik_ID>
  <ZpusobPlatby><Nazev>Hotově</Nazev></ZpusobPlatby><Platba><Cislo>99/0300</Cislo></Platba>
  <Adresy><ObchodniAdresa><Nazev>Odběratel s.r.o.</Nazev><Ulice>Hlavní 1</Ulice><KodPsc>602 00</KodPsc><Misto>Brno</Misto><NazevStatu>Česko</NazevStatu></ObchodniAdresa>
    <Provozovna><Nazev>Sklad Líšeň</Nazev><Misto>Brno-Líšeň</Misto></Provozovna></Adresy>
  <Osoby><HlavniOsoba><TitulPred>Ing.</TitulPred><KrestniJmeno>Jan</KrestniJmeno><Prijmeni>Novák</Prijmeni><FunkceOsoby><Name>jednatel</Name></FunkceOsoby></HlavniOsoba></Osoby></Firma>";
        // The company is selected by its own id under TypZdroje.ADRESA.
        DataRow stitek = Stitky(firma, TypZdroje.ADRESA, new Guid(Odberatel)).Rows.Cast<DataRow>().Single();

        // The business address fills the ObchodniAdresa columns. The branch's name and place go to
        // PoznamkaAdresa and MistoAdresa, and ICO and Kod are copied.
        Assert.Equal(("Odběratel s.r.o.", "602 00", "Brno", "Sklad Líšeň", "Brno-Líšeň", "12345678", "ODB"),
            ((string)stitek["ObchodniAdresaNazev"], (string)stitek["ObchodniAdresaPSC"], (string)stitek["ObchodniAdresaMisto"], (string)stitek["PoznamkaAdresa"], (string)stitek["MistoAdresa"], (string)stitek["AdresaICO"], (string)stitek["Kod"]));
        // Title, first name and surname are joined with spaces into the person's full name.
        Assert.Equal(("Ing. Jan Novák", "jednatel"), ((string)stitek["OsobaSlozeneJmeno"], (string)stitek["OsobaFunkce"]));
        string nl = Environment.NewLine;
        // Contact blocks are joined with Environment.NewLine. The business block is name, street,
        // "postcode place" and country. With no billing address in the record, the billing block
        // holds only the name. The branch block is name and place.
        Assert.Equal(("Ing. Jan Novák" + nl + "Hlavní 1" + nl + "602 00 Brno" + nl + "Česko", "Ing. Jan Novák", "Ing. Jan Novák" + nl + "Brno-Líšeň"),
            ((string)stitek["KontaktObchodniAdresa"], (string)stitek["KontaktFakturacniAdresa"], (string)stitek["KontaktProvozovna"]));
        // A company has no variable symbol, so VarSym is empty, and its price list is found
        // through its Cenik_ID.
        Assert.Equal(("Hotově", "99/0300", "Velkoobchod", ""), ((string)stitek["ZpusobPlatbyNazev"], (string)stitek["PlatbaCislo"], (string)stitek["CenikNazev"], (string)stitek["VarSym"]));
        // Article columns stay DBNull on a company row.
        Assert.Equal(DBNull.Value, stitek["ArtiklNazev"]);
    }
}
