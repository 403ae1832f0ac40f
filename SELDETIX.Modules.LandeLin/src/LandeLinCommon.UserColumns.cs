using System;
using System.Data;
using System.IO;
using SELDETIX.Modules.LandeLin.Controls;

namespace SELDETIX.Modules.LandeLin;

public partial class LandeLinCommon {
    /// <summary>
    /// Column of the user column list with the column ID (Guid).
    /// </summary>
    public const string CbColumnID = "ColumnID";

    /// <summary>
    /// List column with the column name.
    /// </summary>
    public const string CbColumnName = "ColumnName";

    /// <summary>
    /// List column with the user column flag (bool).
    /// </summary>
    public const string CbVariableIsUser = "VariableIsUser";

    /// <summary>
    /// List column with the column data type (form column TypeSloupce).
    /// </summary>
    private const string CbColumnType = "TypeSloupce";

    /// <summary>
    /// User column list for a source kind: definitions from "&lt;guid&gt;.xml" files in directory
    /// path whose table belongs to the source (see GetObjectNamesForUserColumns).
    /// </summary>
    public static DataTable GetUserColumnList(TypZdroje zdroj, string path) {
        DataTable seznam = new DataTable();
        seznam.Columns.Add(CbColumnID, typeof(Guid));
        seznam.Columns.Add(CbColumnName, typeof(string));
        seznam.Columns.Add(CbColumnType, typeof(string));
        seznam.Columns.Add(CbVariableIsUser, typeof(bool));
        if (!Directory.Exists(path)) {
            return seznam;
        }
        string[] tabulky = GetObjectNamesForUserColumns(zdroj);
        foreach (string soubor in Directory.GetFiles(path, "*.xml")) {
            ExtendedUserColumns sloupec = new ExtendedUserColumns(soubor);
            sloupec.Load();
            if (Array.IndexOf(tabulky, sloupec.ObjectName) > -1) {
                seznam.Rows.Add(sloupec.ID, sloupec.ColumnName, sloupec.ColumnDataType.ToString(), true);
            }
        }
        return seznam;
    }

    /// <summary>
    /// Objects (tables) a user column of the given source may read: the record,
    /// for documents its item too, and the article if the label carries it.
    /// </summary>
    public static string[] GetObjectNamesForUserColumns(TypZdroje zdroj) {
        switch (zdroj) {
        case TypZdroje.VYSTFAKTURA:
            return new[] { "FakturaVydana", "PolozkaFakturyVydane", "Artikl" };
        case TypZdroje.PRIJFAKTURA:
            return new[] { "FakturaPrijata", "PolozkaFakturyPrijate", "Artikl" };
        case TypZdroje.PRIJDODLIST:
            return new[] { "DodaciListPrijaty", "PolozkaDodacihoListuPrijateho", "Artikl" };
        case TypZdroje.VYSTDODLIST:
            return new[] { "DodaciListVydany", "PolozkaDodacihoListuVydaneho", "Artikl" };
        case TypZdroje.VYSTPRODEJKA:
            return new[] { "ProdejkaVydana", "PolozkaProdejkyVydane", "Artikl" };
        case TypZdroje.PRIJPRODEJKA:
            return new[] { "ProdejkaPrijata", "PolozkaProdejkyPrijate", "Artikl" };
        case TypZdroje.PRIJEMKA_VYDEJKA:
            return new[] { "SkladovyDoklad", "PolozkaSkladovehoDokladu", "Artikl" };
        case TypZdroje.PREVODKA:
            return new[] { "Prevodka", "PolozkaPrevodky", "Artikl" };
        case TypZdroje.PRIJATAOBJEDNAVKA:
            return new[] { "ObjednavkaPrijata", "PolozkaObjednavkyPrijate", "Artikl" };
        case TypZdroje.VYSTAVENAOBJEDNAVKA:
            return new[] { "ObjednavkaVydana", "PolozkaObjednavkyVydane", "Artikl" };
        case TypZdroje.VYROBKA:
            return new[] { "Vyrobka", "PolozkaVyrobky", "Artikl" };
        case TypZdroje.VYSTAVENAPOPTAVKA:
            return new[] { "PoptavkaVydana", "PolozkaPoptavkyVydane", "Artikl" };
        case TypZdroje.KATALOG:
            return new[] { "Artikl" };
        case TypZdroje.CENIK:
            return new[] { "PolozkaCeniku", "Artikl" };
        case TypZdroje.ZASOBA:
            return new[] { "Zasoba", "Artikl" };
        case TypZdroje.ADRESA:
            return new[] { "Firma" };
        default:
            return new string[0];
        }
    }
}
