/*
 * Gathers the payment and price-list texts of one business object once, in the constructor, and
 * then hands them out unchanged through getter methods. A document item is replaced by its
 * document before anything is read. A record with payment data fills every payment and price-list
 * field, a price-list item fills only the price list name and its validity, and any other object
 * leaves all of them empty. Only the image file list is kept from the remaining arguments.
 */
using CSW.CSWSystem;
using CSW.CSWSystem.Shared.Interfaces;
using CSW.Modules.Ceniky;
using CSW.Modules.EconomicBase;

namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Payment and price list data of the record the given object belongs to: for a document item
/// its document's, else the object's own (company, price list item, article, stock). Missing is empty.
/// </summary>
internal class CommonStitekData {
    /// <summary>
    /// Every field starts empty, so an object of a kind that gives no value yields an empty string,
    /// not null.
    /// </summary>
    private readonly string zpusobPlatbyNazev = string.Empty;
    private readonly string cenikNazev = string.Empty;
    private readonly string cenikCasText = string.Empty;
    private readonly string varSym = string.Empty;
    private readonly string konstSym = string.Empty;
    private readonly string specSym = string.Empty;
    private readonly string platbaCislo = string.Empty;
    private readonly string platbaKod1 = string.Empty;
    private readonly string platbaKod2 = string.Empty;
    private readonly string platbaPrikaz = string.Empty;
    private readonly string imageTempFilesString;

    public CommonStitekData(TypZdroje zdroj, S5Object objekt, string programSet, string extendedUserColumnsPath, string programTempPath, string imageTempFilesString) {
        this.imageTempFilesString = imageTempFilesString;
        // For a document item the labels take the document's payment data; any other object is
        // read as it is.
        S5Object zaznam = objekt is PolozkaDokladu polozka ? polozka.Doklad : objekt;
        if (zaznam is IPlatebniUdaje udaje) {
            this.zpusobPlatbyNazev = udaje.ZpusobPlatby.Nazev;
            this.cenikNazev = udaje.Cenik.Nazev;
            this.cenikCasText = udaje.Cenik.Platnost;
            this.varSym = udaje.VariabilniSymbol;
            this.konstSym = udaje.KonstantniSymbol;
            this.specSym = udaje.SpecifickySymbol;
            this.platbaCislo = udaje.Platba.Cislo;
            this.platbaKod1 = udaje.Platba.Kod1;
            this.platbaKod2 = udaje.Platba.Kod2;
            this.platbaPrikaz = udaje.Platba.Prikaz;
        } else if (zaznam is PolozkaCeniku polozkaCeniku) {
            // A price-list item has no payment data, so the symbol and payment fields stay empty.
            this.cenikNazev = polozkaCeniku.Cenik.Nazev;
            this.cenikCasText = polozkaCeniku.Cenik.Platnost;
        }
    }

    /// <summary>
    /// Each getter returns what the constructor set; nothing changes it later.
    /// </summary>
    public string ZpusobPlatbyNazev() => this.zpusobPlatbyNazev;
    public string CenikNazev() => this.cenikNazev;
    public string CenikCasText() => this.cenikCasText;
    public string VarSym() => this.varSym;
    public string KonstSym() => this.konstSym;
    public string SpecSym() => this.specSym;
    public string PlatbaCislo() => this.platbaCislo;
    public string PlatbaKod1() => this.platbaKod1;
    public string PlatbaKod2() => this.platbaKod2;
    public string PlatbaPrikaz() => this.platbaPrikaz;

    /// <summary>List of temporary image files, as passed in.</summary>
    public string ImageTempFilesString() => this.imageTempFilesString;
}
