using System;
using System.IO;
using System.Xml;
using PrintCard;

namespace SELDETIX.Modules.LandeLin.Controls;

/// <summary>
/// User column data type. Values go 0, 1, 2… (the form maps them to a list index).
/// </summary>
public enum UserDataType {
    Text,
    Cislo,
    Datum
}

/// <summary>
/// Definition of one user column, stored in XML file "&lt;guid&gt;.xml"; the guid in the file
/// name is the column ID.
/// </summary>
public class ExtendedUserColumns {
    private const string Koren = "ExtendedUserColumn";

    private readonly string soubor;

    public ExtendedUserColumns(string file) {
        soubor = file;
    }

    /// <summary>
    /// Column ID: file name, no extension.
    /// </summary>
    public Guid ID {
        get { return new Guid(Path.GetFileNameWithoutExtension(soubor)); }
    }

    public string ColumnName { get; set; } = string.Empty;

    /// <summary>
    /// Catalog of the agenda the column applies to; empty for all agendas.
    /// </summary>
    public string AgendaDBName { get; set; } = string.Empty;

    public UserDataType ColumnDataType { get; set; }

    /// <summary>
    /// Object (table) the SQL refers to.
    /// </summary>
    public string ObjectName { get; set; } = string.Empty;

    public string SQL { get; set; } = string.Empty;

    /// <summary>
    /// Database the SQL runs in.
    /// </summary>
    public ConnectType SQLConnectionType { get; set; }

    /// <summary>
    /// Loads the definition file.
    /// </summary>
    public void Load() {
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
    /// Saves definition to file (creates missing directory).
    /// </summary>
    public void Save() {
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

    private static void Pridej(XmlElement koren, string nazev, string hodnota) {
        XmlElement prvek = koren.OwnerDocument.CreateElement(nazev);
        prvek.InnerText = hodnota;
        koren.AppendChild(prvek);
    }
}
