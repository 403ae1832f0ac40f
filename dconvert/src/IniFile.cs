/*
 * Wraps the Windows kernel32 profile functions, which read and write keyed values by section in an
 * INI-format file named by the stored path.
 */
using System.Runtime.InteropServices;
using System.Text;

internal sealed class IniFile
{
    private string filePath;

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string fileName);
    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(string section, string key, string value, string fileName);

    /// <summary>
    /// Only stores the path; the file is neither opened nor checked here.
    /// </summary>
    public IniFile(string path)
    {
        this.filePath = path;
    }
}
