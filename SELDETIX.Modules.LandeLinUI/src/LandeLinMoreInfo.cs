/*
 * Read-only information card telling the user where data files will be written and that this
 * station needs write access to that folder. StartForm runs the base setup, then sets the caption,
 * read-only mode, hidden help button and back-button text, and finally calls PrepareForm to fill
 * the text box. The designer code pins the window to a fixed 455×196 size.
 */
using System;
using System.ComponentModel;
using CSW.CSWSystemUI;
using System.Windows.Forms;
using SELDETIX.Modules.LandeLin;
using SELDETIX.Modules.LandeLin.Properties;

namespace SELDETIX.Modules.LandeLinUI
{
    public class LandeLinMoreInfo : CardForm
    {
        IContainer components;

        private TextBox tbCardTypeStatus;
        public LandeLinMoreInfo()
        {
            InitializeComponent();
        }

        public override void StartForm()
        {
            base.StartForm();

            this.Text = Resources.StartForm_Informace;
            ReadOnly = true;
            tsbHelp.Visible = false;
            biBack.Text = Resources.LandeLinPrintEditStock_StartForm_Zpet;

            // Runs last, after the base setup has finished.
            PrepareForm();
        }

        public void PrepareForm()
        {
            // Builds the message: first resource text, the path from GetPrintCardDataPath, a blank
            // line, then the write-permission notice.
            tbCardTypeStatus.Text = Resources.LandeLinMoreInfo_PrepareForm_Soubory_dat_bude_zapisovat_SELDETIX_ + Environment.NewLine +
                CommonUtils.GetPrintCardDataPath() + Environment.NewLine +
                Environment.NewLine + Resources.LandeLinMoreInfo_PrepareForm_Tato_stanice__musi__mit_pravo_zapisu_do_tohoto_adresare_;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created container is released here; the base class disposes the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandeLinMoreInfo));
            this.S5StyleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.tbCardTypeStatus = new System.Windows.Forms.TextBox();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.TabControlExConatiner.SuspendLayout();
            this.tpObecne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(449, 168);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Size = new System.Drawing.Size(449, 168);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.tbCardTypeStatus);
            this.panelContent.Size = new System.Drawing.Size(425, 126);
            // 
            // TabControlExConatiner
            // 
            this.TabControlExConatiner.Size = new System.Drawing.Size(439, 158);
            // 
            // tpObecne
            // 
            this.tpObecne.Size = new System.Drawing.Size(431, 132);
            // 
            // tpUzivatelPromenne
            // 
            this.tpUzivatelPromenne.Size = new System.Drawing.Size(431, 128);
            // 
            // tpAttachments
            // 
            this.tpAttachments.Size = new System.Drawing.Size(431, 128);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "FileCopy.bmp");
            this.imageList.Images.SetKeyName(1, "ProjektForm.bmp");
            this.imageList.Images.SetKeyName(2, "info_blue_16.png");
            // 
            // S5StyleController
            // 
            this.S5StyleController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.S5StyleController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.S5StyleController.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // tbCardTypeStatus
            // 
            this.tbCardTypeStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCardTypeStatus.Location = new System.Drawing.Point(0, 2);
            this.tbCardTypeStatus.Multiline = true;
            this.tbCardTypeStatus.Name = "tbCardTypeStatus";
            this.tbCardTypeStatus.ReadOnly = true;
            this.tbCardTypeStatus.Size = new System.Drawing.Size(425, 122);
            this.tbCardTypeStatus.TabIndex = 1;
            this.tbCardTypeStatus.TabStop = false;
            // 
            // LandeLinMoreInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 168);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.S5HelpProvider.SetHelpKeyword(this, global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumnsFormHelpKeyword);
            this.S5HelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(((System.Windows.Forms.HelpNavigator.TableOfContents | System.Windows.Forms.HelpNavigator.TopicId) 
            | System.Windows.Forms.HelpNavigator.Find))));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(455, 196);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(455, 196);
            this.Name = "LandeLinMoreInfo";
            this.S5HelpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.StartForm_Informace;
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.TabControlExConatiner.ResumeLayout(false);
            this.tpObecne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
