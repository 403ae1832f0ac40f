using System;
using System.IO;
using System.Xml;
using PrintCard;

namespace SELDETIX.Modules.LandeLin.Controls;

/// <summary>
/// Datový typ uživatelského sloupce. Hodnoty jdou 0, 1, 2… (okno je převádí na index v seznamu).
/// </summary>
public enum UserDataType
{
    Text,
    Cislo,
    Datum
}

/// <summary>
/// Definice jednoho uživatelského sloupce, uložená v souboru XML "&lt;guid&gt;.xml"; guid v názvu
/// souboru je ID sloupce.
/// </summary>
public class ExtendedUserColumns
{
    private const string Koren = "ExtendedUserColumn";

    private readonly string soubor;

    public ExtendedUserColumns(string file)
    {
        soubor = file;
    }

    /// <summary>
    /// ID sloupce: název souboru bez přípony.
    /// </summary>
    public Guid ID
    {
        get { return new Guid(Path.GetFileNameWithoutExtension(soubor)); }
    }

    public string ColumnName { get; set; } = string.Empty;

    /// <summary>
    /// Katalog agendy, pro kterou sloupec platí; prázdný pro všechny agendy.
    /// </summary>
    public string AgendaDBName { get; set; } = string.Empty;

    public UserDataType ColumnDataType { get; set; }

    /// <summary>
    /// Objekt (tabulka), ke kterému se SQL vztahuje.
    /// </summary>
    public string ObjectName { get; set; } = string.Empty;

    public string SQL { get; set; } = string.Empty;

    /// <summary>
    /// Databáze, ve které se SQL spouští.
    /// </summary>
    public ConnectType SQLConnectionType { get; set; }

    /// <summary>
    /// Načte definici ze souboru.
    /// </summary>
    public void Load()
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(soubor);
        XmlElement koren = doc.DocumentElement;
        ColumnName = koren[nameof(ColumnName)].InnerText;
        AgendaDBName = koren[nameof(AgendaDBName)].InnerText;
        ColumnDataType = (UserDataType)Enum.Parse(typeof(UserDataType), koren[nameof(ColumnDataType)].InnerText);
        ObjectName = koren[nameof(ObjectName)].InnerText;
        SQL = koren[nameof(SQL)].InnerText;
        SQLConnectionType = (ConnectType)Enum.Parse(typeof(ConnectType), koren[nameof(SQLConnectionType)].InnerText);
    }

    /// <summary>
    /// Uloží definici do souboru (adresář založí, chybí-li).
    /// </summary>
    public void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(soubor));
        XmlDocument doc = new XmlDocument();
        XmlElement koren = doc.CreateElement(Koren);
        doc.AppendChild(koren);
        Pridej(koren, nameof(ColumnName), ColumnName);
        Pridej(koren, nameof(AgendaDBName), AgendaDBName);
        Pridej(koren, nameof(ColumnDataType), ColumnDataType.ToString());
        Pridej(koren, nameof(ObjectName), ObjectName);
        Pridej(koren, nameof(SQL), SQL);
        Pridej(koren, nameof(SQLConnectionType), SQLConnectionType.ToString());
        doc.Save(soubor);
    }

    private static void Pridej(XmlElement koren, string nazev, string hodnota)
    {
        XmlElement prvek = koren.OwnerDocument.CreateElement(nazev);
        prvek.InnerText = hodnota;
        koren.AppendChild(prvek);
    }
}
