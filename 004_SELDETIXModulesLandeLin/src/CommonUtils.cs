using System;
using System.IO;

namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Adresáře modulu.
/// </summary>
public static class CommonUtils
{
    /// <summary>
    /// Adresář programu pro tisk štítků (adresář programu, bez oddělovače na konci).
    /// </summary>
    public static string GetPrintCardPath()
    {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Adresář dat štítků (s oddělovačem na konci).
    /// </summary>
    public static string GetPrintCardDataPath()
    {
        return GetPrintCardPath() + Path.DirectorySeparatorChar + "labels" + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Adresář definic uživatelských sloupců (s oddělovačem na konci; volající přidá "&lt;guid&gt;.xml").
    /// </summary>
    public static string GetExtendedUserColumnsPath()
    {
        return GetPrintCardDataPath() + "UserColumns" + Path.DirectorySeparatorChar;
    }
}
