// The host's part and no more: loads the agenda file, shows a host list of one record kind with a
// selection, creates LandeLinRun for a module, calls Init, Refresh with the list and Show.
// Usage: HostExample.exe <agenda.xml> <record class, e.g. FakturaVydana> [selected row numbers, from 1]
using System;
using System.Linq;
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystemUI;
using CSW.CSWSystemUI.S5Detail;
using CSW.CSWSystemUI.Shared;
using SELDETIX.Modules.LandeLinUI;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        AgendaFile.Load(args[0]);
        S5Application.Instance.ActualAgenda.CatalogName = System.IO.Path.GetFileNameWithoutExtension(args[0]);
        Type typ = typeof(S5Object).Assembly.GetTypes().Single(t => t.Name == args[1] && t.IsSubclassOf(typeof(S5Object)));
        ListForm list = new ListForm(typ);
        list.Shown += delegate
        {
            list.Select(args.Skip(2).Select(radek => int.Parse(radek) - 1).DefaultIfEmpty(0).ToList());
            LandeLinRun detail = new LandeLinRun(new S5Module());
            detail.Init(new MetaDataDetailCustom { DetailCaption = "LandeLin" }, list);
            detail.Refresh(list, new ActualPositionChangedEventArgs());
            detail.Show();
        };
        Application.Run(list);
    }
}
