namespace SELDETIX.Modules.LandeLinUI
{
    partial class LandeLinCopies
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandeLinCopies));
            this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureHeader = new System.Windows.Forms.PictureBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.colKopie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStavMJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMuzes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStredisko = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMidas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPSStav = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUcelAkce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.TabControlExConatiner.SuspendLayout();
            this.tpObecne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).BeginInit();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1008, 548);
            this.toolStripContainer1.Size = new System.Drawing.Size(1008, 548);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.grid);
            this.panelContent.Controls.Add(this.statusStrip);
            this.panelContent.Controls.Add(this.panelSpacer);
            this.panelContent.Controls.Add(this.panelHeader);
            this.panelContent.Size = new System.Drawing.Size(984, 506);
            // 
            // TabControlExConatiner
            // 
            this.TabControlExConatiner.Size = new System.Drawing.Size(998, 538);
            // 
            // tpObecne
            // 
            this.tpObecne.Size = new System.Drawing.Size(990, 512);
            // 
            // tpUzivatelPromenne
            // 
            this.tpUzivatelPromenne.Size = new System.Drawing.Size(654, 380);
            // 
            // tpAttachments
            // 
            this.tpAttachments.Size = new System.Drawing.Size(654, 380);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "sipka-nahoru_32x32.png");
            this.imageList.Images.SetKeyName(1, "sipka-dolu_32x32.png");
            this.imageList.Images.SetKeyName(2, "Nestavet");
            // 
            // styleController
            // 
            this.styleController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.styleController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.styleController.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.pictureHeader);
            this.panelHeader.Controls.Add(this.lblDescription);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 2);
            this.panelHeader.Name = "panel1";
            this.panelHeader.Size = new System.Drawing.Size(984, 64);
            this.panelHeader.TabIndex = 9;
            // 
            // pictureHeader
            // 
            this.pictureHeader.Image = ((System.Drawing.Image)(resources.GetObject("fh.Image")));
            this.pictureHeader.Location = new System.Drawing.Point(8, 4);
            this.pictureHeader.Name = "fh";
            this.pictureHeader.Size = new System.Drawing.Size(51, 54);
            this.pictureHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureHeader.TabIndex = 2;
            this.pictureHeader.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lbDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(70, 10, 0, 0);
            this.lblDescription.Size = new System.Drawing.Size(984, 64);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "label1";
            // 
            // panelSpacer
            // 
            this.panelSpacer.BackColor = System.Drawing.Color.Transparent;
            this.panelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpacer.Location = new System.Drawing.Point(0, 66);
            this.panelSpacer.Name = "panel2";
            this.panelSpacer.Size = new System.Drawing.Size(984, 7);
            this.panelSpacer.TabIndex = 10;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 479);
            this.statusStrip.Name = "statusStrip1";
            this.statusStrip.Size = new System.Drawing.Size(984, 25);
            this.statusStrip.TabIndex = 11;
            this.statusStrip.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.lblStatus.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.lblStatus.Image = ((System.Drawing.Image)(resources.GetObject("ff.Image")));
            this.lblStatus.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.lblStatus.Name = "ToolStripStatusLabel1";
            this.lblStatus.Size = new System.Drawing.Size(42, 20);
            this.lblStatus.Text = "label1";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKopie,
            this.colStavMJ,
            this.colNazev,
            this.colMuzes,
            this.colStredisko,
            this.colMidas,
            this.colPSStav,
            this.colUcelAkce});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EnableHeadersVisualStyles = false;
            this.grid.Location = new System.Drawing.Point(0, 73);
            this.grid.MultiSelect = false;
            this.grid.Name = "dgvPoplatky";
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidth = 21;
            this.grid.RowTemplate.Height = 18;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid.ShowCellToolTips = false;
            this.grid.Size = new System.Drawing.Size(984, 406);
            this.grid.TabIndex = 12;
            this.grid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridCellBeginEdit);
            this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnGridCellFormatting);
            this.grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnGridCellMouseDown);
            this.grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.OnGridCellValidating);
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            // 
            // colKopie
            // 
            this.colKopie.DataPropertyName = "Kopie";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.colKopie.DefaultCellStyle = dataGridViewCellStyle1;
            this.colKopie.HeaderText = "Zpracovat";
            this.colKopie.Name = "Kopie";
            this.colKopie.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colKopie.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStavMJ
            // 
            this.colStavMJ.DataPropertyName = "StavMJ";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = null;
            this.colStavMJ.DefaultCellStyle = dataGridViewCellStyle2;
            this.colStavMJ.HeaderText = "Stav";
            this.colStavMJ.Name = "StavMJ";
            this.colStavMJ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStavMJ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStavMJ.Width = 45;
            // 
            // colNazev
            // 
            this.colNazev.DataPropertyName = "Nazev";
            this.colNazev.HeaderText = "Název";
            this.colNazev.Name = "Nazev";
            this.colNazev.ReadOnly = true;
            this.colNazev.Width = 250;
            // 
            // colMuzes
            // 
            this.colMuzes.DataPropertyName = "Muzes";
            this.colMuzes.HeaderText = "Evidenční číslo";
            this.colMuzes.Name = "Muzes";
            this.colMuzes.ReadOnly = true;
            this.colMuzes.Width = 130;
            // 
            // colStredisko
            // 
            this.colStredisko.DataPropertyName = "StrediskoKod";
            this.colStredisko.HeaderText = "Středisko";
            this.colStredisko.Name = "StrediskoKod";
            this.colStredisko.ReadOnly = true;
            this.colStredisko.Width = 130;
            // 
            // colMidas
            // 
            this.colMidas.DataPropertyName = "Midas";
            this.colMidas.HeaderText = "Midas";
            this.colMidas.Name = "Midas";
            this.colMidas.ReadOnly = true;
            this.colMidas.Width = 130;
            // 
            // colPSStav
            // 
            this.colPSStav.DataPropertyName = "PS_Stav";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.colPSStav.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPSStav.HeaderText = "Stav ?";
            this.colPSStav.Name = "PS_Stav";
            this.colPSStav.ReadOnly = true;
            this.colPSStav.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPSStav.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUcelAkce
            // 
            this.colUcelAkce.DataPropertyName = "ucelAkce";
            this.colUcelAkce.HeaderText = "Účel akce";
            this.colUcelAkce.Name = "ucelAkce";
            this.colUcelAkce.ReadOnly = true;
            this.colUcelAkce.Width = 400;
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fi.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Fuchsia;
            this.images.Images.SetKeyName(0, "sipka-nahoru_32x32.png");
            this.images.Images.SetKeyName(1, "sipka-dolu_32x32.png");
            this.images.Images.SetKeyName(2, "Vybrat_vse");
            this.images.Images.SetKeyName(3, "Pridej_novy");
            this.images.Images.SetKeyName(4, "Klonuj_zaznam");
            this.images.Images.SetKeyName(5, "Nestavet");
            // 
            // StockCopies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 548);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.S5HelpProvider.SetHelpKeyword(this, "");
            this.S5HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1024, 587);
            this.Name = "StockCopies";
            this.S5HelpProvider.SetShowHelp(this, true);
            this.Text = "Úprava množství zpracovávaných produktů";
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyUp);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.TabControlExConatiner.ResumeLayout(false);
            this.tpObecne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHeader)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.StyleController styleController;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel panelSpacer;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.PictureBox pictureHeader;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKopie;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStavMJ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMuzes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStredisko;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMidas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPSStav;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUcelAkce;
    }
}
