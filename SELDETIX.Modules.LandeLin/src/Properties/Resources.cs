/*
 * Fixed Czech display texts for the module's dialogs. Each is an expression-bodied property that
 * returns the same literal on every read, with no lookup by culture or resource file.
 */
namespace SELDETIX.Modules.LandeLin.Properties;

/// <summary>
/// Named module texts (forms of part LandeLinUI).
/// </summary>
public static class Resources {
    public static string LandeLinExtendedUserColumns_StartForm_Uzivatelske_sloupce => "Uživatelské sloupce";

    public static string LandeLinExtendedUserColumns_Nazev_sloupce => "Název sloupce:";

    public static string LandeLinExtendedUserColumns_jen_pro_SQL_z_agendy_ => "jen pro SQL z agendy";

    public static string LandeLinExtendedUserColumns_Datovy_typ => "Datový typ:";

    public static string LandeLinExtendedUserColumns_Tabulka => "Tabulka:";

    public static string LandeLinExtendedUserColumns_SQL => "SQL:";

    public static string LandeLinExtendedUserColumns_DB => "DB:";

    /// <summary>
    /// Unlike its neighbours, this value is a keyword rather than a caption. It equals the
    /// LandeLinExtendedUserColumns prefix of the names above.
    /// </summary>
    public static string LandeLinExtendedUserColumnsFormHelpKeyword => "LandeLinExtendedUserColumns";

    public static string StartForm_Informace => "Informace";

    public static string LandeLinPrintEditStock_StartForm_Zpet => "Zpět";

    public static string LandeLinMoreInfo_PrepareForm_Soubory_dat_bude_zapisovat_SELDETIX_ => "Soubory dat bude SELDETIX zapisovat do adresáře:";

    public static string LandeLinMoreInfo_PrepareForm_Tato_stanice__musi__mit_pravo_zapisu_do_tohoto_adresare_ => "Tato stanice musí mít právo zápisu do tohoto adresáře.";
}
