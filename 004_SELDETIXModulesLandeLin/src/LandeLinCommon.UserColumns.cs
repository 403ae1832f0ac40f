using System;
using System.Data;
using System.IO;
using SELDETIX.Modules.LandeLin.Controls;

namespace SELDETIX.Modules.LandeLin;

public partial class LandeLinCommon
{
    /// <summary>
    /// Sloupec seznamu uživatelských sloupců s ID sloupce (Guid).
    /// </summary>
    public const string CbColumnID = "ColumnID";

    /// <summary>
    /// Sloupec seznamu s názvem sloupce.
    /// </summary>
    public const string CbColumnName = "ColumnName";

    /// <summary>
    /// Sloupec seznamu s příznakem uživatelského sloupce (bool).
    /// </summary>
    public const string CbVariableIsUser = "VariableIsUser";

    /// <summary>
    /// Sloupec seznamu s datovým typem sloupce (sloupec TypeSloupce okna).
    /// </summary>
    private const string CbColumnType = "TypeSloupce";

    /// <summary>
    /// Seznam uživatelských sloupců pro druh zdroje: definice ze souborů "&lt;guid&gt;.xml" v adresáři
    /// path, jejichž tabulka patří ke zdroji (viz GetObjectNamesForUserColumns).
    /// </summary>
    public static DataTable GetUserColumnList(SourceKind zdroj, string path)
    {
        DataTable seznam = new DataTable();
        seznam.Columns.Add(CbColumnID, typeof(Guid));
        seznam.Columns.Add(CbColumnName, typeof(string));
        seznam.Columns.Add(CbColumnType, typeof(string));
        seznam.Columns.Add(CbVariableIsUser, typeof(bool));
        if (!Directory.Exists(path))
        {
            return seznam;
        }
        string[] tabulky = GetObjectNamesForUserColumns(zdroj);
        foreach (string soubor in Directory.GetFiles(path, "*.xml"))
        {
            ExtendedUserColumns sloupec = new ExtendedUserColumns(soubor);
            sloupec.Load();
            if (Array.IndexOf(tabulky, sloupec.ObjectName) > -1)
            {
                seznam.Rows.Add(sloupec.ID, sloupec.ColumnName, sloupec.ColumnDataType.ToString(), true);
            }
        }
        return seznam;
    }

    /// <summary>
    /// Názvy objektů (tabulek), ze kterých může uživatelský sloupec daného zdroje číst: záznam,
    /// u dokladů i jeho položka, a artikl, nese-li ho štítek.
    /// </summary>
    public static string[] GetObjectNamesForUserColumns(SourceKind zdroj)
    {
        switch (zdroj)
        {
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
