/*
 * Shows a fixed-size, read-only about card. The constructor writes the program name, the program
 * version and a companion version into three designer labels. StartForm adds a Detail toolbar
 * button that opens a modal more-info form. The link label starts an executable found through
 * CommonUtils.
 */
namespace SELDETIX.Modules.LandeLinUI
{
    public partial class LandeLinAbout : CSW.CSWSystemUI.CardForm
    {
        private System.Windows.Forms.ToolStripButton tbDetail;

        public LandeLinAbout(
            string ProgramVersion,
            string ProgramName,
            string PrintCardNETVersion)
        {
            // Labels exist only after InitializeComponent, which sets placeholder texts that are
            // overwritten here; for example, ProgramVersion "2.1" shows as "2.1 .NET".
            InitializeComponent();
            label1.Text = ProgramName;
            label8.Text = string.Format("{0} .NET", ProgramVersion);
            label9.Text = string.Format("PrintCARD|VER {0}", PrintCardNETVersion);
        }

        public override void StartForm()
        {
            base.StartForm();
            ReadOnly = true;
            tsbHelp.Visible = false;
            biBack.Text = "*zavrit";
            tbDetail = new System.Windows.Forms.ToolStripButton("Detail", null, new System.EventHandler(tbDetail_Click));
            CardTool.Items.Add(tbDetail);
        }

        private void tbDetail_Click(object sender, System.EventArgs e)
        {
            tbDetail_Click();
        }

        private void tbDetail_Click()
        {
            LandeLinMoreInfo myForm = new LandeLinMoreInfo();
            try
            {
                myForm.ShowDialog();
            }
            finally
            {
                // ShowDialog does not dispose the form on close, so the finally block releases it
                // even if the dialog throws.
                myForm.Dispose();
            }
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            linkLabel1_LinkClicked();
        }

        private void linkLabel1_LinkClicked()
        {
            // Appends a backslash and the executable name to the directory returned by
            // GetPrintCardPath.
            string link = SELDETIX.Modules.LandeLin.CommonUtils.GetPrintCardPath() + @"\PrintCARD.NET.exe";
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = link,
                UseShellExecute = true
            });
        }
    }
}
