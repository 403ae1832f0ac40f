namespace dconvert.Properties
{
    /// <summary>
    /// Windows-Einstellungen für dconvert.exe behandeln
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator",
        "12.0.0.0")]
    internal sealed class Settings:
        global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// Leerer Konstruktor
        /// </summary>
        public Settings() {
        }

        /// <summary>
        /// Einstellungsobjekt für die Anwendung
        /// </summary>
        private static Settings instance =
            ((Settings)(global::System.Configuration
                .ApplicationSettingsBase.Synchronized(
                    new Settings())));

        /// <summary>
        /// Einstellungen des dconvert-Programms
        /// </summary>
        public static Settings GetInstance() {
            // Always returns the same synchronized wrapper, created once on first use of the
            // class, so access to the settings from several threads is serialized.
            return Settings.instance;
        }
    }
}
