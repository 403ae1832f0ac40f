/*
 * Builds a table of label rows whose columns come from the setters of StitekData itself.
 * VytvorTabulku reflects over the class and adds one column per public one-parameter instance
 * method, named after the method and typed by its parameter. An instance then takes such a table,
 * prepares one detached row, and fills whatever columns its caller sets; Write appends that row.
 * Every setter writes the column named by nameof of itself, so the column list and the setters
 * cannot drift apart. Each instance holds one row, so a second Write on the same instance throws,
 * because the row already belongs to the table.
 */
using System;
using System.Data;
using System.Reflection;

namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// One label: each setter sets its column of the row, Write adds the row to the output table.
/// The output table has one column per setter, with its name and its value's type;
/// columns a case does not set stay empty (DBNull).
/// </summary>
internal class StitekData {
    /// <summary>
    /// Table the row is appended to. It must contain a column for every setter that is called,
    /// because setters index the row by name and a missing column name throws an ArgumentException.
    /// </summary>
    private readonly DataTable vystup;
    /// <summary>
    /// Created once in the constructor and reused by every setter, so all values of one label go
    /// into the same row. It stays detached from vystup until Write.
    /// </summary>
    private readonly DataRow radek;

    /// <summary>
    /// NewRow gives every column its default, which is DBNull when the column has no DefaultValue,
    /// so columns a caller never sets stay empty.
    /// </summary>
    public StitekData(DataTable vystup) {
        this.vystup = vystup;
        this.radek = vystup.NewRow();
    }

    /// <summary>Empty output table with columns of all setters.</summary>
    public static DataTable VytvorTabulku() {
        DataTable tabulka = new DataTable("Stitky");
        // DeclaredOnly keeps inherited methods out; without it Equals(object) would also pass the
        // one-parameter test and become a column. Instance leaves out this static method itself.
        foreach (MethodInfo zapis in typeof(StitekData).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
            ParameterInfo[] parametry = zapis.GetParameters();
            // This test is what picks the setters. Write has no parameter and is skipped, but any
            // new public instance method with one parameter would become a column too, so helpers
            // of that shape should stay non-public.
            if (parametry.Length == 1) {
                // The column name is the method name and the column type is the parameter type:
                // Mnozstvi(decimal) gives a decimal column Mnozstvi, and ArtiklID(Guid) gives a
                // Guid column. Reflection promises no order of methods, so readers should find
                // columns by name, not by position.
                tabulka.Columns.Add(zapis.Name, parametry[0].ParameterType);
            }
        }
        return tabulka;
    }

    /// <summary>
    /// Adds the row built by the setters to vystup. Setters called afterwards still change that
    /// same row, which is now in the table.
    /// </summary>
    public void Write() {
        this.vystup.Rows.Add(this.radek);
    }

    /// <summary>
    /// Each setter stores its argument under the column named by nameof of the setter itself, so
    /// renaming a method renames its column in one step. The value always fits, because
    /// VytvorTabulku took the column type from this same parameter.
    /// </summary>
    public void CisloRadkuDokladu(int hodnota) => this.radek[nameof(CisloRadkuDokladu)] = hodnota;
    public void CisloRadkuGlobalne(int hodnota) => this.radek[nameof(CisloRadkuGlobalne)] = hodnota;
    /// <summary>
    /// The MainForm summary takes this column as the label's name when it is not empty, before
    /// ArtiklNazev and ObchodniAdresaNazev.
    /// </summary>
    public void NazevPolozkyDokladu(string hodnota) => this.radek[nameof(NazevPolozkyDokladu)] = hodnota;
    public void KatalogLegacy(string hodnota) => this.radek[nameof(KatalogLegacy)] = hodnota;
    public void ArtiklZkratka20(string hodnota) => this.radek[nameof(ArtiklZkratka20)] = hodnota;
    public void ArtiklZkratka12(string hodnota) => this.radek[nameof(ArtiklZkratka12)] = hodnota;
    /// <summary>
    /// The MainForm summary reads this as the quantity and treats DBNull as 0. Tisk replaces it
    /// with the confirmed Kopie only in labels where it was set, so a label left without it prints
    /// with no quantity.
    /// </summary>
    public void Mnozstvi(decimal hodnota) => this.radek[nameof(Mnozstvi)] = hodnota;
    public void KodLegacy(string hodnota) => this.radek[nameof(KodLegacy)] = hodnota;
    public void ArtiklPLU(string hodnota) => this.radek[nameof(ArtiklPLU)] = hodnota;
    public void ArtiklCarovyKod(string hodnota) => this.radek[nameof(ArtiklCarovyKod)] = hodnota;
    public void ArtiklStatPuvodu(string hodnota) => this.radek[nameof(ArtiklStatPuvodu)] = hodnota;
    public void ArtiklHlavniJednotkaKodProTisk(string hodnota) => this.radek[nameof(ArtiklHlavniJednotkaKodProTisk)] = hodnota;
    public void ArtiklPoznamka(string hodnota) => this.radek[nameof(ArtiklPoznamka)] = hodnota;
    public void ArtiklNazevVyrobce(string hodnota) => this.radek[nameof(ArtiklNazevVyrobce)] = hodnota;
    public void ArtiklJednotka(string hodnota) => this.radek[nameof(ArtiklJednotka)] = hodnota;
    public void ArtiklPopis1(string hodnota) => this.radek[nameof(ArtiklPopis1)] = hodnota;
    public void ArtiklPopis1Poznamka(string hodnota) => this.radek[nameof(ArtiklPopis1Poznamka)] = hodnota;
    public void ArtiklPopis2(string hodnota) => this.radek[nameof(ArtiklPopis2)] = hodnota;
    public void ArtiklPopis2Poznamka(string hodnota) => this.radek[nameof(ArtiklPopis2Poznamka)] = hodnota;
    public void ArtiklPopis3(string hodnota) => this.radek[nameof(ArtiklPopis3)] = hodnota;
    public void ArtiklPopis3Poznamka(string hodnota) => this.radek[nameof(ArtiklPopis3Poznamka)] = hodnota;
    public void ArtiklHTMLPopis1(string hodnota) => this.radek[nameof(ArtiklHTMLPopis1)] = hodnota;
    public void ArtiklHTMLPopis1Poznamka(string hodnota) => this.radek[nameof(ArtiklHTMLPopis1Poznamka)] = hodnota;
    public void ArtiklHTMLPopis2(string hodnota) => this.radek[nameof(ArtiklHTMLPopis2)] = hodnota;
    public void ArtiklHTMLPopis2Poznamka(string hodnota) => this.radek[nameof(ArtiklHTMLPopis2Poznamka)] = hodnota;
    public void ArtiklHTMLPopis3(string hodnota) => this.radek[nameof(ArtiklHTMLPopis3)] = hodnota;
    public void ArtiklHTMLPopis3Poznamka(string hodnota) => this.radek[nameof(ArtiklHTMLPopis3Poznamka)] = hodnota;
    /// <summary>
    /// A Guid column, unlike the text columns around it.
    /// </summary>
    public void ArtiklID(Guid hodnota) => this.radek[nameof(ArtiklID)] = hodnota;
    public void AdresaNazev(string hodnota) => this.radek[nameof(AdresaNazev)] = hodnota;
    public void AdresaUlice(string hodnota) => this.radek[nameof(AdresaUlice)] = hodnota;
    public void AdresaPSC(string hodnota) => this.radek[nameof(AdresaPSC)] = hodnota;
    public void AdresaMisto(string hodnota) => this.radek[nameof(AdresaMisto)] = hodnota;
    public void AdresaKoncovehoPrijemceNazev(string hodnota) => this.radek[nameof(AdresaKoncovehoPrijemceNazev)] = hodnota;
    public void AdresaKoncovehoPrijemceUlice(string hodnota) => this.radek[nameof(AdresaKoncovehoPrijemceUlice)] = hodnota;
    public void AdresaKoncovehoPrijemcePSC(string hodnota) => this.radek[nameof(AdresaKoncovehoPrijemcePSC)] = hodnota;
    public void AdresaKoncovehoPrijemceMisto(string hodnota) => this.radek[nameof(AdresaKoncovehoPrijemceMisto)] = hodnota;
    /// <summary>
    /// The MainForm summary shows this as StrediskoKod.
    /// </summary>
    public void InformaceStredisko(string hodnota) => this.radek[nameof(InformaceStredisko)] = hodnota;
    public void InformaceZakazka(string hodnota) => this.radek[nameof(InformaceZakazka)] = hodnota;
    public void InformaceCinnost(string hodnota) => this.radek[nameof(InformaceCinnost)] = hodnota;
    public void InformaceStrediskoPolozky(string hodnota) => this.radek[nameof(InformaceStrediskoPolozky)] = hodnota;
    public void InformaceZakazkaPolozky(string hodnota) => this.radek[nameof(InformaceZakazkaPolozky)] = hodnota;
    public void InformaceCinnostPolozky(string hodnota) => this.radek[nameof(InformaceCinnostPolozky)] = hodnota;
    public void NazevStrediska(string hodnota) => this.radek[nameof(NazevStrediska)] = hodnota;
    public void NazevZakazky(string hodnota) => this.radek[nameof(NazevZakazky)] = hodnota;
    public void NazevCinnosti(string hodnota) => this.radek[nameof(NazevCinnosti)] = hodnota;
    public void NazevStrediskaPolozky(string hodnota) => this.radek[nameof(NazevStrediskaPolozky)] = hodnota;
    public void NazevZakazkyPolozky(string hodnota) => this.radek[nameof(NazevZakazkyPolozky)] = hodnota;
    public void NazevCinnostiPolozky(string hodnota) => this.radek[nameof(NazevCinnostiPolozky)] = hodnota;
    public void OdkazDokladu(string hodnota) => this.radek[nameof(OdkazDokladu)] = hodnota;
    public void CisloDokladu(string hodnota) => this.radek[nameof(CisloDokladu)] = hodnota;
    public void Poznamka(string hodnota) => this.radek[nameof(Poznamka)] = hodnota;
    public void PoznamkaDokladu(string hodnota) => this.radek[nameof(PoznamkaDokladu)] = hodnota;
    /// <summary>
    /// This setter and the next two create DateTime columns, not text.
    /// </summary>
    public void DatumVystaveni(DateTime hodnota) => this.radek[nameof(DatumVystaveni)] = hodnota;
    public void DatumSkladovehoPohybu(DateTime hodnota) => this.radek[nameof(DatumSkladovehoPohybu)] = hodnota;
    public void CasSkladovehoPohybu(DateTime hodnota) => this.radek[nameof(CasSkladovehoPohybu)] = hodnota;
    public void PuvodniDoklad(string hodnota) => this.radek[nameof(PuvodniDoklad)] = hodnota;
    public void PuvodniDokladRadku(string hodnota) => this.radek[nameof(PuvodniDokladRadku)] = hodnota;
    public void VariabilniSymbol(string hodnota) => this.radek[nameof(VariabilniSymbol)] = hodnota;
    public void ArtiklNazev(string hodnota) => this.radek[nameof(ArtiklNazev)] = hodnota;
    /// <summary>
    /// The MainForm summary copies this into its Muzes column.
    /// </summary>
    public void ArtiklKod(string hodnota) => this.radek[nameof(ArtiklKod)] = hodnota;
    public void ArtiklKatalog(string hodnota) => this.radek[nameof(ArtiklKatalog)] = hodnota;
    /// <summary>
    /// Both prices are decimal columns, while ArtiklSazbaDPH below is text.
    /// </summary>
    public void ArtiklCenaSDPH(decimal hodnota) => this.radek[nameof(ArtiklCenaSDPH)] = hodnota;
    public void ArtiklCenaBezDPH(decimal hodnota) => this.radek[nameof(ArtiklCenaBezDPH)] = hodnota;
    public void ArtiklSazbaDPH(string hodnota) => this.radek[nameof(ArtiklSazbaDPH)] = hodnota;
    public void ArtiklSayDatasem(string hodnota) => this.radek[nameof(ArtiklSayDatasem)] = hodnota;
    public void ArtiklDatumPlatnosti(DateTime hodnota) => this.radek[nameof(ArtiklDatumPlatnosti)] = hodnota;
    /// <summary>
    /// An int column, beside the text column ArtiklTypEvidencePopis.
    /// </summary>
    public void ArtiklTypEvidence(int hodnota) => this.radek[nameof(ArtiklTypEvidence)] = hodnota;
    public void ArtiklTypEvidencePopis(string hodnota) => this.radek[nameof(ArtiklTypEvidencePopis)] = hodnota;
    /// <summary>
    /// Text, while ArtiklVykon and ArtiklRozmer below are decimal columns.
    /// </summary>
    public void ArtiklHmotnost(string hodnota) => this.radek[nameof(ArtiklHmotnost)] = hodnota;
    public void ArtiklVykon(decimal hodnota) => this.radek[nameof(ArtiklVykon)] = hodnota;
    public void ArtiklTypRadiatoru(string hodnota) => this.radek[nameof(ArtiklTypRadiatoru)] = hodnota;
    public void ArtiklDalsiUdaj(string hodnota) => this.radek[nameof(ArtiklDalsiUdaj)] = hodnota;
    public void ArtiklRozmer(decimal hodnota) => this.radek[nameof(ArtiklRozmer)] = hodnota;
    public void ZpusobPlatbyNazev(string hodnota) => this.radek[nameof(ZpusobPlatbyNazev)] = hodnota;
    public void CenikNazev(string hodnota) => this.radek[nameof(CenikNazev)] = hodnota;
    public void CenikCasText(string hodnota) => this.radek[nameof(CenikCasText)] = hodnota;
    public void VarSym(string hodnota) => this.radek[nameof(VarSym)] = hodnota;
    public void KonstSym(string hodnota) => this.radek[nameof(KonstSym)] = hodnota;
    public void SpecSym(string hodnota) => this.radek[nameof(SpecSym)] = hodnota;
    public void PlatbaCislo(string hodnota) => this.radek[nameof(PlatbaCislo)] = hodnota;
    public void PlatbaKod1(string hodnota) => this.radek[nameof(PlatbaKod1)] = hodnota;
    public void PlatbaKod2(string hodnota) => this.radek[nameof(PlatbaKod2)] = hodnota;
    public void PlatbaPrikaz(string hodnota) => this.radek[nameof(PlatbaPrikaz)] = hodnota;
    /// <summary>
    /// Third and last fallback for the name in the MainForm summary, after NazevPolozkyDokladu and
    /// ArtiklNazev.
    /// </summary>
    public void ObchodniAdresaNazev(string hodnota) => this.radek[nameof(ObchodniAdresaNazev)] = hodnota;
    public void ObchodniAdresaUlice(string hodnota) => this.radek[nameof(ObchodniAdresaUlice)] = hodnota;
    public void ObchodniAdresaPSC(string hodnota) => this.radek[nameof(ObchodniAdresaPSC)] = hodnota;
    public void ObchodniAdresaMisto(string hodnota) => this.radek[nameof(ObchodniAdresaMisto)] = hodnota;
    public void ObchodniAdresaStat(string hodnota) => this.radek[nameof(ObchodniAdresaStat)] = hodnota;
    public void FakturacniAdresaNazev(string hodnota) => this.radek[nameof(FakturacniAdresaNazev)] = hodnota;
    public void FakturacniAdresaUlice(string hodnota) => this.radek[nameof(FakturacniAdresaUlice)] = hodnota;
    public void FakturacniAdresaPSC(string hodnota) => this.radek[nameof(FakturacniAdresaPSC)] = hodnota;
    public void FakturacniAdresaMisto(string hodnota) => this.radek[nameof(FakturacniAdresaMisto)] = hodnota;
    public void FakturacniAdresaStat(string hodnota) => this.radek[nameof(FakturacniAdresaStat)] = hodnota;
    public void PoznamkaAdresa(string hodnota) => this.radek[nameof(PoznamkaAdresa)] = hodnota;
    public void UliceAdresa(string hodnota) => this.radek[nameof(UliceAdresa)] = hodnota;
    public void PSCAdresa(string hodnota) => this.radek[nameof(PSCAdresa)] = hodnota;
    public void MistoAdresa(string hodnota) => this.radek[nameof(MistoAdresa)] = hodnota;
    public void StatPuvodu(string hodnota) => this.radek[nameof(StatPuvodu)] = hodnota;
    public void AdresaICO(string hodnota) => this.radek[nameof(AdresaICO)] = hodnota;
    public void AdresaDIC(string hodnota) => this.radek[nameof(AdresaDIC)] = hodnota;
    /// <summary>
    /// A column of its own, separate from KodLegacy and ArtiklKod; each setter writes only its own
    /// name.
    /// </summary>
    public void Kod(string hodnota) => this.radek[nameof(Kod)] = hodnota;
    public void FirmaPoznamka(string hodnota) => this.radek[nameof(FirmaPoznamka)] = hodnota;
    public void OsobaOsloveni(string hodnota) => this.radek[nameof(OsobaOsloveni)] = hodnota;
    public void OsobaJmeno(string hodnota) => this.radek[nameof(OsobaJmeno)] = hodnota;
    public void OsobaFunkce(string hodnota) => this.radek[nameof(OsobaFunkce)] = hodnota;
    public void OsobaKrestniJmeno(string hodnota) => this.radek[nameof(OsobaKrestniJmeno)] = hodnota;
    public void OsobaNazev(string hodnota) => this.radek[nameof(OsobaNazev)] = hodnota;
    public void OsobaPoznamka(string hodnota) => this.radek[nameof(OsobaPoznamka)] = hodnota;
    public void OsobaPrijmeni(string hodnota) => this.radek[nameof(OsobaPrijmeni)] = hodnota;
    public void OsobaSlozeneJmeno(string hodnota) => this.radek[nameof(OsobaSlozeneJmeno)] = hodnota;
    public void OsobaTitulPred(string hodnota) => this.radek[nameof(OsobaTitulPred)] = hodnota;
    public void OsobaTitulZa(string hodnota) => this.radek[nameof(OsobaTitulZa)] = hodnota;
    public void OsobaUlice(string hodnota) => this.radek[nameof(OsobaUlice)] = hodnota;
    public void OsobaMisto(string hodnota) => this.radek[nameof(OsobaMisto)] = hodnota;
    public void OsobaPSC(string hodnota) => this.radek[nameof(OsobaPSC)] = hodnota;
    public void OsobaStat(string hodnota) => this.radek[nameof(OsobaStat)] = hodnota;
    public void KontaktObchodniAdresa(string hodnota) => this.radek[nameof(KontaktObchodniAdresa)] = hodnota;
    public void KontaktFakturacniAdresa(string hodnota) => this.radek[nameof(KontaktFakturacniAdresa)] = hodnota;
    /// <summary>
    /// Like every setter, this one only fills the row; nothing reaches the table until Write.
    /// </summary>
    public void KontaktProvozovna(string hodnota) => this.radek[nameof(KontaktProvozovna)] = hodnota;
}
