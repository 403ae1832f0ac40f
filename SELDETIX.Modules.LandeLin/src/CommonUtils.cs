using System;
using System.IO;

namespace SELDETIX.Modules.LandeLin;

/// <summary>
/// Module folders.
/// </summary>
public static class CommonUtils {
    /// <summary>
    /// Label printing program directory (program directory, no trailing separator).
    /// </summary>
    public static string GetPrintCardPath() {
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }

    /// <summary>
    /// Label data directory (ends with separator).
    /// </summary>
    public static string GetPrintCardDataPath() {
        return GetPrintCardPath() + Path.DirectorySeparatorChar + "labels" + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// User column definitions directory (with trailing separator; caller adds "&lt;guid&gt;.xml").
    /// </summary>
    public static string GetExtendedUserColumnsPath() {
        return GetPrintCardDataPath() + "UserColumns" + Path.DirectorySeparatorChar;
    }
}
