/*
 * Holds an XML settings document along with its root, current and child nodes.
 */
using System.Xml;

internal sealed partial class XmlSettingsFile
{
    private string filePath;
    private bool loaded;
    private XmlDocument document;
    private XmlElement rootElement;
    private XmlNode currentNode;
    private XmlNode childNode;

    public XmlSettingsFile(string path)
    {
        // The path is assigned before Load runs, so Load can see it.
        this.filePath = path;
        this.Load();
    }
}
