/// <summary>
/// Splash window that starts the import one second after it is shown and then closes itself.
/// </summary>
public sealed class UpdateForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Gibt an, ob die Anwendung im Modus ohne Meldungen gestartet werden soll.
    /// </summary>
    private bool silent = false;

    //Required designer variable.
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label label;
    /// <summary>
    /// Gives the window time to paint its label before the import starts on the UI thread and
    /// blocks it.
    /// </summary>
    private System.Windows.Forms.Timer timer;

    public UpdateForm()
    {
        // Required for Windows Form Designer support
        InitializeComponent();
    }

    /// <summary>
    /// Wird aufgerufen, wenn die Form geladen ist.
    /// </summary>
    private void UpdateForm_Load(object sender, System.EventArgs e)
    {
        if (!this.CheckArguments()) {
            System.Environment.Exit(1);
        }
    }

    /// <summary>
    /// Prüft die Start-Argumente auf bekannte Optionen.
    ///
    /// Die interne Flag <code>silent</code> wird gesetzt, wenn das Programm im
    /// Silent-Modus gestartet wurde.
    /// </summary>
    private bool CheckArguments() {

        // The first element is the executable path, so it is tested against the option too.
        string[] args = System.Environment.GetCommandLineArgs();
        // The option matches by prefix after upper-casing, so any casing and any trailing text
        // count, and repeats are harmless.
        foreach (string arg in args) {

            // Silent-Option
            if (arg.ToUpper().StartsWith(ResourceStrings.Lookup(-1902442987))) {
                this.silent = true;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true only after a copy has run; every early exit returns false. In silent mode no
    /// message box is ever shown.
    /// </summary>
    private bool ImportData()
    {
        bool result = false;
        string sourceDir = string.Empty;

        // Pfad zu diesem Verzeichnis
        string baseDir = this.GetDataDirectory(
            System.AppDomain.CurrentDomain.BaseDirectory);

        // Gibt es im Verzeichnis der Anwendung bereits die Datei?
        bool baseExists = System.IO.File.Exists(string.Format(
            ResourceStrings.Lookup(-1902443007), baseDir));

        // Wurde ohne Meldungen gestartet?
        if (this.silent) {
            // Ist im Verzeichnis der Anwendung die Datei vorhanden?
            if (baseExists) {
                // Run silent with existing config information, leave quietly immediately
                return result;
            }

            // Any failure in the registry lookup ends the import quietly. A missing value makes
            // GetValue return null, and the ToString call then throws into this catch.
            try {
                // Haben wir einen Eintrag in der Registry?
                using Microsoft.Win32.RegistryKey key =
                    Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        ResourceStrings.Lookup(-1902442958),
                        Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree,
                        System.Security.AccessControl.RegistryRights.ExecuteKey);
                // OpenSubKey returns null when the key does not exist.
                if (key == null) {
                    return result;
                }

                string installDir = key.GetValue(ResourceStrings.Lookup(-1902442886)).ToString();
                if (string.IsNullOrEmpty(installDir)) {
                    return result;
                }

                //nun schauen wir, ob es das Verzeichnis gibt
                string dataDir = string.Format(
                    ResourceStrings.Lookup(-1902442864),
                    this.AppendSeparator(installDir));
                if (!System.IO.Directory.Exists(dataDir)) {
                    return result;
                }

                // Like the interactive branch, the path ends with a separator.
                sourceDir = this.AppendSeparator(dataDir);
            } catch {
                return result;
            }
        } else {
            // Run first start wizard

            if (System.Windows.Forms.MessageBox.Show(
                    ResourceStrings.Lookup(-1902442872),
                    ResourceStrings.Lookup(-1902442551),
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) !=
                    System.Windows.Forms.DialogResult.Yes) {
                return result;
            }

            // Existing data is overwritten only after a second confirmation; in silent mode
            // existing data ends the import at once.
            if (baseExists) {
                if (System.Windows.Forms.MessageBox.Show(
                        ResourceStrings.Lookup(-1902442507),
                        ResourceStrings.Lookup(-1902443316),
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Exclamation) !=
                        System.Windows.Forms.DialogResult.Yes) {
                    return result;
                }
            }

            using System.Windows.Forms.FolderBrowserDialog dialog =
                new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = ResourceStrings.Lookup(-1902443267);
            // The source must be an existing installation, so creating a folder in the dialog has
            // no use.
            dialog.ShowNewFolderButton = false;
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return result;
            }

            sourceDir = dialog.SelectedPath;

            // Check directory
            if (!System.IO.Directory.Exists(sourceDir)) {
                System.Windows.Forms.MessageBox.Show(
                    ResourceStrings.Lookup(-1902443120),
                    ResourceStrings.Lookup(-1902443089),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                return result;
            }

            // Ordnernamen mit abschließendem \ (bzw. / unter Linux)
            sourceDir = this.AppendSeparator(sourceDir);
        }

        // The source must contain this file to count as an installation; without it nothing is
        // copied.
        if (!System.IO.File.Exists(string.Format(ResourceStrings.Lookup(-1902443045), sourceDir))) {
            if (!this.silent) {
                System.Windows.Forms.MessageBox.Show(
                    string.Format(ResourceStrings.Lookup(-1902443019), sourceDir),
                    ResourceStrings.Lookup(-1902443089),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return result;
        }

        // Follows the source installation's own configuration, so a relocated data folder is read
        // from where it really lives.
        string dataDirectory = this.GetDataDirectory(sourceDir);
        // Copy all data to local base directory
        UpdateForm.CopyDirectory(dataDirectory, baseDir, true);

        if (!this.silent) {
            System.Windows.Forms.MessageBox.Show(
                ResourceStrings.Lookup(-1902443936),
                ResourceStrings.Lookup(-1902443855),
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Ermittelt das Datenverzeichnis einer Installation. Ist eine
    /// Konfigurationsdatei vorhanden, wird das Verzeichnis aus ihr gelesen.
    /// </summary>
    /// <param name="path">Basisverzeichnis der Installation</param>
    /// <returns>Das zu verwendende Datenverzeichnis</returns>
    private string GetDataDirectory(string path) {
        // This default is kept when there is no configuration file, when the node is missing, or
        // when loading fails.
        string result = string.Format(
            ResourceStrings.Lookup(-1902443871),
            this.AppendSeparator(path));
        string configFile = string.Format(ResourceStrings.Lookup(-1902443815), this.AppendSeparator(path));
        if (System.IO.File.Exists(configFile)) {
            // Verzeichnis aus der Konfiguration lesen
            try {
                System.Xml.XmlDocument doc =
                    new System.Xml.XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(configFile);
                System.Xml.XmlNode node =
                    doc.SelectSingleNode(ResourceStrings.Lookup(-1902443829));
                if (node != null) {
                    // Ends in a separator, matching the default, because callers build file paths
                    // by formatting.
                    result = this.AppendSeparator(node.InnerText);
                }
            } catch { }
        }
        return result;
    }

    /// <summary>
    /// Copy all files from one folder into another. The source folder must exists,
    /// otherwise nothing will be copied.
    /// Files are always overwritten.
    /// </summary>
    /// <param name="source">Source folder, existing</param>
    /// <param name="target">Target folder</param>
    /// <param name="recursive">Copy all files of all sub folders</param>
    private static void CopyDirectory(string source, string target, bool recursive) {

        // Source
        System.IO.DirectoryInfo sourceInfo = new System.IO.DirectoryInfo(source);

        // If source does not exists: END!
        if (!sourceInfo.Exists) {
            return;
        }

        // Get subdirectories of this source folder
        System.IO.DirectoryInfo[] subDirs = sourceInfo.GetDirectories();

        // If target directory does not exists, create it
        System.IO.Directory.CreateDirectory(target);

        // First all files
        foreach (System.IO.FileInfo file in sourceInfo.GetFiles()) {

            // Existing target files are replaced; files found only in the target are kept.
            string targetFile = System.IO.Path.Combine(target, file.Name);
            file.CopyTo(targetFile, true);
        }

        // Now all subdirectories
        if (recursive) {
            // The subfolder list was read before the target was created. If the target lies inside
            // the source, it is therefore not copied into itself.
            foreach (System.IO.DirectoryInfo subDir in subDirs) {
                string targetSubDir = System.IO.Path.Combine(target, subDir.Name);
                UpdateForm.CopyDirectory(subDir.FullName, targetSubDir, true);
            }
        }
    }

    /// <summary>
    /// Wird beim Übergang in den angezeigten Zustand ausgelöst.
    /// </summary>
    private void UpdateForm_Shown(object sender, System.EventArgs e) {
        // Wait some time ...
        timer.Enabled = true;
    }

    /// <summary>
    /// Wird nach der eingestellten Zeit ausgelöst.
    /// </summary>
    private void timer_Tick(object sender, System.EventArgs e) {

        // Don't run this any longer
        timer.Enabled = false;

        // Und die Anzeige noch schließen
        this.ImportData();
        // Runs whatever the import result was. Because the timer is already stopped, the modal
        // dialogs in ImportData cannot let a second tick start another import.
        this.Close();
    }

    /// <summary>
    /// Verzeichnisnamen mit angehängtem / bzw. \ erzeugen.
    /// </summary>
    /// <param name="path">Verzeichnisname eingeben</param>
    /// <returns>Verzeichnisname mit angehängtem / bzw. \</returns>
    private string AppendSeparator(string path) {

        char separator = System.IO.Path.DirectorySeparatorChar;
        // Only the platform separator is checked, so "C:\Data" becomes "C:\Data\" and "C:\Data\"
        // stays unchanged. A path ending in '/' still gets '\' appended. A null path throws.
        if (path.EndsWith(separator.ToString())) {
            return path;
        }
        return path + separator;
    }

    protected override void Dispose( bool disposing ) {
        if( disposing && components != null) {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(
                typeof(UpdateForm));
        this.label = new System.Windows.Forms.Label();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();

        this.label.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label.Location = new System.Drawing.Point(0, 0);
        this.label.Name = ResourceStrings.Lookup(-1902443759);
        this.label.Size = new System.Drawing.Size(331, 70);
        this.label.TabIndex = 0;
        this.label.Text = ResourceStrings.Lookup(-1902443748);
        this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.timer.Interval = 1000;
        this.timer.Tick += new System.EventHandler(this.timer_Tick);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(331, 70);
        this.Controls.Add(this.label);
        this.Font = new System.Drawing.Font(ResourceStrings.Lookup(-1902443663),
            9F);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(
            ResourceStrings.Lookup(-1902443650))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.Lookup(-1902443631);
        this.StartPosition =
            System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.Lookup(-1902443618);
        this.Load +=
            new System.EventHandler(this.UpdateForm_Load);
        this.Shown +=
            new System.EventHandler(this.UpdateForm_Shown);
        this.ResumeLayout(false);
    }
}
