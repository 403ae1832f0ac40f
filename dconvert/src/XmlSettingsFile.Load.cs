using System.IO;
using System.Xml;

internal sealed partial class XmlSettingsFile
{
    /// <summary>
    /// Loads the file at filePath into document and rootElement; loaded tells whether it was read.
    /// </summary>
    private void Load()
    {
        this.document = new XmlDocument();
        this.loaded = File.Exists(this.filePath);
        if (this.loaded) {
            this.document.Load(this.filePath);
            this.rootElement = this.document.DocumentElement;
        }
    }
}
