/*
 * A dialog built on CardForm that lets the user pick one of four sticker print sources. The
 * constructor stores the source type before InitializeComponent, and StartForm uses it to hide the
 * two invoice options when printing from orders. The SelectMode setter checks the matching radio
 * button. Each button's CheckedChanged handler writes its number back into _SelectMode, so the
 * property and the visible choice stay in step.
 */
using CSW.CSWSystemUI;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using SELDETIX.Modules.LandeLin;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELDETIX.Modules.LandeLinUI
{
  /// <summary>
  /// Dialog choosing the sticker print source. SelectMode carries the choice as a number from 1 to
  /// 4.
  /// </summary>
  public class LandeLinSelectCopies : CardForm
  {
    /// <summary>
    /// Written by both the setter and the handlers. rbZdroj_3 is checked in InitializeComponent
    /// before its handler is attached, so this stays 0 until the setter runs or the user clicks a
    /// button.
    /// </summary>
    private int _SelectMode;
    /// <summary>
    /// Set once in the constructor. It controls button visibility in StartForm and the mode
    /// remapping in the setter.
    /// </summary>
    private TypZdroje _ZdrojDat;

    private System.ComponentModel.IContainer components;
    public LandeLinSelectCopies(TypZdroje Zdroj) : base()
    {
      //
      // Required for Windows Form Designer support
      //
      this._ZdrojDat = Zdroj;
      InitializeComponent();
    }
    public override void StartForm()
    {
      base.StartForm();

      this.tsmiOKandNext.Visible = false;
      this.tssbOKdefault.Text = "Spustit";
      this.tsmiOK.Text = "Spustit";
      this.biApply.Visible = false;
      this.tsbHelp.Visible = false;


      // Only these two buttons depend on the source; the other two stay visible for every source
      // type.
      this.rbZdroj_2.Visible = ((this._ZdrojDat != TypZdroje.Objednavky));
      this.rbZdroj_0.Visible = ((this._ZdrojDat != TypZdroje.Objednavky));
    }

    #region Public poperties

    /// <summary>
    /// 1 = from a given ID to the last, 2 = issued invoices, 3 = received orders, 4 = invoices
    /// except credit notes; 2 to 4 use given bounds. Values outside 1 to 4 are stored but change no
    /// selection.
    /// </summary>
    public int SelectMode
    {
      get { return _SelectMode; }
      set
      {
        this._SelectMode = value;
        if ((this._ZdrojDat == TypZdroje.Objednavky))
        {
          // Modes 2 and 4 are invoice sources, and StartForm hides their buttons when printing
          // from orders.
          if ((_SelectMode == 2) || (_SelectMode == 4)) _SelectMode = 1;
          // objednavka nemuze vychazet z faktury
        }
        // Checking a button unchecks the others in gbImportOptions and raises CheckedChanged,
        // whose handler stores the same number again. Example: with source Objednavky, setting 4
        // becomes 1, rbZdroj_3 is checked, and its handler writes 1.
        switch (_SelectMode)
        {
          case 1:
            this.rbZdroj_3.Checked = true;
            break;
          case 2:
            this.rbZdroj_2.Checked = true;
            break;
          case 3:
            this.rbZdroj_1.Checked = true;
            break;
          case 4:
            this.rbZdroj_0.Checked = true;
            break;
        }
      }
    }


    #endregion Public poperties

    #region Event handlers

    /// <summary>
    /// Each handler sets the mode only for the button that is checked: rbZdroj_3 mode 1, rbZdroj_2
    /// mode 2, rbZdroj_1 mode 3, rbZdroj_0 mode 4.
    /// </summary>
    private void rbZdroj_3_CheckedChanged(object sender, EventArgs e)
    {
      // CheckedChanged also fires on the button losing its check, so the Checked test keeps that
      // event from overwriting the mode.
      if (((RadioButton)sender).Checked) this._SelectMode = 1;
    }

    private void rbZdroj_2_CheckedChanged(object sender, EventArgs e)
    {
      if (((RadioButton)sender).Checked) this._SelectMode = 2;
    }

    private void rbZdroj_1_CheckedChanged(object sender, EventArgs e)
    {
      if (((RadioButton)sender).Checked) this._SelectMode = 3;
    }

    private void rbZdroj_0_CheckedChanged(object sender, EventArgs e)
    {
      if (((RadioButton)sender).Checked) this._SelectMode = 4;
    }

    private void LandeLinSelectCopies_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        // Enter goes through the same OK item as the toolbar.
        this.tsmiOK.PerformClick();
      }
    }

    #endregion Event handlers

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // components holds S5StyleController, so disposing it releases that controller.
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Designer
    private Panel pnHeader;
    private Label label1;
    private GroupBox gbImportOptions;
    private RadioButton rbZdroj_0;
    private RadioButton rbZdroj_1;
    private RadioButton rbZdroj_2;
    private RadioButton rbZdroj_3;
    private PictureBox pbLogoCSW;
    private Label lbTitle;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandeLinSelectCopies));
      this.S5StyleController = new DevExpress.XtraEditors.StyleController(this.components);
      this.pnHeader = new System.Windows.Forms.Panel();
      this.lbTitle = new System.Windows.Forms.Label();
      this.pbLogoCSW = new System.Windows.Forms.PictureBox();
      this.label1 = new System.Windows.Forms.Label();
      this.gbImportOptions = new System.Windows.Forms.GroupBox();
      this.rbZdroj_0 = new System.Windows.Forms.RadioButton();
      this.rbZdroj_1 = new System.Windows.Forms.RadioButton();
      this.rbZdroj_2 = new System.Windows.Forms.RadioButton();
      this.rbZdroj_3 = new System.Windows.Forms.RadioButton();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.panelContent.SuspendLayout();
      this.TabControlExConatiner.SuspendLayout();
      this.tpObecne.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).BeginInit();
      this.pnHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogoCSW)).BeginInit();
      this.gbImportOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(424, 223);
      // 
      // toolStripContainer1
      // 
      this.toolStripContainer1.Size = new System.Drawing.Size(424, 223);
      // 
      // panelContent
      // 
      this.panelContent.Controls.Add(this.gbImportOptions);
      this.panelContent.Controls.Add(this.pnHeader);
      this.panelContent.Size = new System.Drawing.Size(400, 181);
      // 
      // TabControlExConatiner
      // 
      this.TabControlExConatiner.Size = new System.Drawing.Size(414, 213);
      // 
      // tpObecne
      // 
      this.tpObecne.Size = new System.Drawing.Size(406, 187);
      // 
      // tpUzivatelPromenne
      // 
      this.tpUzivatelPromenne.Size = new System.Drawing.Size(406, 183);
      // 
      // tpAttachments
      // 
      this.tpAttachments.Size = new System.Drawing.Size(406, 183);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.Images.SetKeyName(0, "");
      this.imageList.Images.SetKeyName(1, "");
      this.imageList.Images.SetKeyName(2, "");
      // 
      // S5StyleController
      // 
      this.S5StyleController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
      this.S5StyleController.LookAndFeel.UseDefaultLookAndFeel = false;
      this.S5StyleController.LookAndFeel.UseWindowsXPTheme = true;
      // 
      // pnHeader
      // 
      this.pnHeader.BackColor = System.Drawing.Color.White;
      this.pnHeader.Controls.Add(this.lbTitle);
      this.pnHeader.Controls.Add(this.pbLogoCSW);
      this.pnHeader.Controls.Add(this.label1);
      this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnHeader.Location = new System.Drawing.Point(0, 2);
      this.pnHeader.Name = "pnHeader";
      this.pnHeader.Size = new System.Drawing.Size(400, 64);
      this.pnHeader.TabIndex = 1;
      // 
      // lbTitle
      // 
      this.lbTitle.AutoSize = true;
      this.lbTitle.BackColor = System.Drawing.Color.Transparent;
      this.lbTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.lbTitle.Location = new System.Drawing.Point(245, 10);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(92, 13);
      this.lbTitle.TabIndex = 2;
      this.lbTitle.Text = "Tisk samolepek";
      // 
      // pbLogoCSW
      // 
      this.pbLogoCSW.Image = ((System.Drawing.Image)(resources.GetObject("pbLogoCSW.Image")));
      this.pbLogoCSW.Location = new System.Drawing.Point(8, 4);
      this.pbLogoCSW.Name = "pbLogoCSW";
      this.pbLogoCSW.Size = new System.Drawing.Size(51, 54);
      this.pbLogoCSW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pbLogoCSW.TabIndex = 1;
      this.pbLogoCSW.TabStop = false;
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(65, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(351, 44);
      this.label1.TabIndex = 0;
      this.label1.Text = "Tisk samolepek z Faktur Vydaných nebo Přijatých objednávek";
      // 
      // gbImportOptions
      // 
      this.gbImportOptions.Controls.Add(this.rbZdroj_0);
      this.gbImportOptions.Controls.Add(this.rbZdroj_1);
      this.gbImportOptions.Controls.Add(this.rbZdroj_2);
      this.gbImportOptions.Controls.Add(this.rbZdroj_3);
      this.gbImportOptions.Location = new System.Drawing.Point(8, 72);
      this.gbImportOptions.Name = "gbImportOptions";
      this.gbImportOptions.Size = new System.Drawing.Size(407, 114);
      this.gbImportOptions.TabIndex = 3;
      this.gbImportOptions.TabStop = false;
      this.gbImportOptions.Text = "Zdroj tiskovych dat podle:";
      // 
      // rbZdroj_0
      // 
      this.rbZdroj_0.AutoSize = true;
      this.rbZdroj_0.Location = new System.Drawing.Point(13, 86);
      this.rbZdroj_0.Name = "rbZdroj_0";
      this.rbZdroj_0.Size = new System.Drawing.Size(277, 17);
      this.rbZdroj_0.TabIndex = 3;
      this.rbZdroj_0.Text = "Faktur - zadané hraniční doklady (výjma Dobropisů)";
      this.rbZdroj_0.UseVisualStyleBackColor = true;
      this.rbZdroj_0.CheckedChanged += new System.EventHandler(this.rbZdroj_0_CheckedChanged);
      // 
      // rbZdroj_1
      // 
      this.rbZdroj_1.AutoSize = true;
      this.rbZdroj_1.Location = new System.Drawing.Point(13, 63);
      this.rbZdroj_1.Name = "rbZdroj_1";
      this.rbZdroj_1.Size = new System.Drawing.Size(251, 17);
      this.rbZdroj_1.TabIndex = 2;
      this.rbZdroj_1.Text = "Přijatých objednávek - zadané hraniční doklady";
      this.rbZdroj_1.UseVisualStyleBackColor = true;
      this.rbZdroj_1.CheckedChanged += new System.EventHandler(this.rbZdroj_1_CheckedChanged);
      // 
      // rbZdroj_2
      // 
      this.rbZdroj_2.AutoSize = true;
      this.rbZdroj_2.Location = new System.Drawing.Point(13, 40);
      this.rbZdroj_2.Name = "rbZdroj_2";
      this.rbZdroj_2.Size = new System.Drawing.Size(225, 17);
      this.rbZdroj_2.TabIndex = 1;
      this.rbZdroj_2.Text = "Vydaných faktur - zadané hraniční doklady";
      this.rbZdroj_2.UseVisualStyleBackColor = true;
      this.rbZdroj_2.CheckedChanged += new System.EventHandler(this.rbZdroj_2_CheckedChanged);
      // 
      // rbZdroj_3
      // 
      this.rbZdroj_3.AutoSize = true;
      this.rbZdroj_3.Checked = true;
      this.rbZdroj_3.Location = new System.Drawing.Point(13, 19);
      this.rbZdroj_3.Name = "rbZdroj_3";
      this.rbZdroj_3.Size = new System.Drawing.Size(186, 17);
      this.rbZdroj_3.TabIndex = 0;
      this.rbZdroj_3.TabStop = true;
      this.rbZdroj_3.Text = "Od zadaného ID do posledního";
      this.rbZdroj_3.UseVisualStyleBackColor = true;
      this.rbZdroj_3.CheckedChanged += new System.EventHandler(this.rbZdroj_3_CheckedChanged);
      // 
      // LandeLinSelectCopies
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(424, 223);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.S5HelpProvider.SetHelpKeyword(this, "Export_samolepek.htm");
      this.S5HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.LookAndFeel.UseWindowsXPTheme = true;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(430, 251);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(430, 251);
      this.Name = "LandeLinSelectCopies";
      this.S5HelpProvider.SetShowHelp(this, true);
      this.Text = "CSW - Tisk samolepek";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandeLinSelectCopies_KeyDown);
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.ContentPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.panelContent.ResumeLayout(false);
      this.TabControlExConatiner.ResumeLayout(false);
      this.tpObecne.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).EndInit();
      this.pnHeader.ResumeLayout(false);
      this.pnHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbLogoCSW)).EndInit();
      this.gbImportOptions.ResumeLayout(false);
      this.gbImportOptions.PerformLayout();
      this.ResumeLayout(false);
    }
  }
  #endregion Designer
  #endregion
}
