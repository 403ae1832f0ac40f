/*
 * Runs UpdateForm's private import, data-directory and copy methods by reflection. Each test works
 * in its own temporary folder, made the current directory, so the relative names the tests write
 * land there. The registry subtree found through ResourceStrings.Lookup is removed before and
 * after each test, so a registration exists only where a test calls RegisterInstallation.
 */
extern alias dconvert;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using UpdateForm = dconvert::UpdateForm;

/// <summary>
/// The import of UpdateForm, run as the timer runs it. Hidden names take their placeholder values,
/// so the files, folders and registry entries below carry the ids as names.
/// </summary>
public sealed class UpdateFormTests : IDisposable
{
    private readonly string oldDir = Environment.CurrentDirectory;
    private readonly string dir = Path.Combine(Path.GetTempPath(), "dconvert-" + Guid.NewGuid().ToString("N"));

    public UpdateFormTests()
    {
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        // With false the delete does nothing when the key is absent, so a clean machine and one
        // left over from an aborted run start alike.
        Registry.LocalMachine.DeleteSubKeyTree(dconvert::ResourceStrings.Lookup(-1902442958), false);
    }

    public void Dispose()
    {
        // The old directory is restored first, so the folder is no longer current when it is
        // deleted.
        Registry.LocalMachine.DeleteSubKeyTree(dconvert::ResourceStrings.Lookup(-1902442958), false);
        Environment.CurrentDirectory = oldDir;
        Directory.Delete(dir, true);
    }

    private static object Call(UpdateForm form, string method, params object[] args)
    {
        // Static methods such as CopyDirectory are called with a null form. An overloaded name
        // would make GetMethod throw.
        return typeof(UpdateForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(form, args);
    }

    private static bool SilentImport()
    {
        using (UpdateForm form = new UpdateForm()) {
            // Setting the private field before ImportData runs switches it to the mode that opens
            // no question.
            typeof(UpdateForm).GetField("silent", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            return (bool)Call(form, "ImportData");
        }
    }

    private void RegisterInstallation()
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(dconvert::ResourceStrings.Lookup(-1902442958))) {
            key.SetValue(dconvert::ResourceStrings.Lookup(-1902442886), dir);
        }
        Directory.CreateDirectory(dconvert::ResourceStrings.Lookup(-1902442864));
    }

    [Fact]
    public void SilentImportRunsForRegisteredInstallationWithMarker()
    {
        RegisterInstallation();
        File.WriteAllText(dconvert::ResourceStrings.Lookup(-1902443045), "");
        Assert.True(SilentImport());
    }

    [Fact]
    public void SilentImportEndsQuietlyOnExistingDataMissingRegistryOrMarker()
    {
        // Nothing answers windows here, so each case relies on silent mode ending without a modal
        // dialog. Three cases all give false: nothing registered, registered without the marker,
        // and registered with the marker plus a second file.
        Assert.False(SilentImport());
        RegisterInstallation();
        Assert.False(SilentImport());
        File.WriteAllText(dconvert::ResourceStrings.Lookup(-1902443045), "");
        File.WriteAllText(dconvert::ResourceStrings.Lookup(-1902443007), "");
        Assert.False(SilentImport());
    }

    [Fact]
    public void InteractiveImportStopsWhenTheQuestionIsDeclined()
    {
        using (UpdateForm form = new UpdateForm()) {
            // Starts true, so the assertion proves ImportData returned false after its only
            // question was answered No.
            bool imported = true;
            List<Form> seen = OpenWindows.Answering(box => box.DialogResult = DialogResult.No, () => imported = (bool)Call(form, "ImportData"));
            Assert.False(imported);
            Assert.Equal(new[] { dconvert::ResourceStrings.Lookup(-1902442551) }, seen.Select(window => window.Text));
        }
    }

    [Fact]
    public void DataDirectoryKeepsDefaultWhenConfigurationCannotBeRead()
    {
        using (UpdateForm form = new UpdateForm()) {
            // The default is taken while no configuration file exists. A file holding only an
            // empty config root must then leave it unchanged.
            string expected = (string)Call(form, "GetDataDirectory", dir);
            File.WriteAllText(dconvert::ResourceStrings.Lookup(-1902443815), "<config/>");
            Assert.Equal(expected, (string)Call(form, "GetDataDirectory", dir));
        }
    }

    [Fact]
    public void CopyIsRecursiveAndOverwrites()
    {
        Directory.CreateDirectory(Path.Combine("src", "sub"));
        File.WriteAllText(Path.Combine("src", "a.txt"), "new");
        File.WriteAllText(Path.Combine("src", "sub", "b.txt"), "b");
        Directory.CreateDirectory("dst");
        File.WriteAllText(Path.Combine("dst", "a.txt"), "old");
        File.WriteAllText(Path.Combine("dst", "own.txt"), "own");
        // Absolute paths go in while the assertions use relative ones; both point inside the test
        // folder. a.txt is overwritten, the subfolder is created, and own.txt, present only in the
        // target, is kept.
        Call(null, "CopyDirectory", Path.Combine(dir, "src"), Path.Combine(dir, "dst"), true);
        Assert.Equal("new", File.ReadAllText(Path.Combine("dst", "a.txt")));
        Assert.Equal("b", File.ReadAllText(Path.Combine("dst", "sub", "b.txt")));
        Assert.True(File.Exists(Path.Combine("dst", "own.txt")));
    }
}
