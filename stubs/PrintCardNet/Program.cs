// Stand-in for the external label program (PrintCARD.NET.exe) that LandeLinAbout's link starts:
// a small window that says it was started.
using System;
using System.Windows.Forms;

namespace PrintCardNet;

static class Program
{
    [STAThread]
    static void Main()
    {
        Form okno = new Form { Text = "PrintCARD.NET", Width = 360, Height = 120 };
        okno.Controls.Add(new Label { Text = "Zástupce externího programu pro tisk štítků: spuštěn.", Dock = DockStyle.Fill });
        Application.Run(okno);
    }
}
