namespace SELDETIX.Modules.LandeLinUI
{
    partial class LandeLinAbout
    {
        private global::System.ComponentModel.IContainer components;
        private BorderedPanel line1;
        private global::DevExpress.XtraEditors.StyleController styleController1;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.PictureBox pictureBox1;
        private global::System.Windows.Forms.Label label7;
        private global::System.Windows.Forms.Label label8;
        private global::System.Windows.Forms.LinkLabel linkLabel1;
        private global::System.Windows.Forms.Label label9;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::SELDETIX.Modules.LandeLinUI.LandeLinAbout));
            this.styleController1 = new global::DevExpress.XtraEditors.StyleController(this.components);
            this.line1 = new BorderedPanel();
            this.label1 = new global::System.Windows.Forms.Label();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.label8 = new global::System.Windows.Forms.Label();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.label9 = new global::System.Windows.Forms.Label();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.TabControlExConatiner.SuspendLayout();
            this.tpObecne.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // toolStripContainer1.ContentPanel
            this.toolStripContainer1.ContentPanel.Size = new global::System.Drawing.Size(396, 155);
            // toolStripContainer1
            this.toolStripContainer1.Size = new global::System.Drawing.Size(396, 155);
            // panelContent
            this.panelContent.Controls.Add(this.label9);
            this.panelContent.Controls.Add(this.linkLabel1);
            this.panelContent.Controls.Add(this.line1);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Controls.Add(this.pictureBox1);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.label8);
            this.panelContent.Size = new global::System.Drawing.Size(372, 110);
            // TabControlExConatiner
            this.TabControlExConatiner.DisplayStyleProvider.BorderColor = global::System.Drawing.SystemColors.ControlDark;
            this.TabControlExConatiner.DisplayStyleProvider.BorderColorHot = global::System.Drawing.SystemColors.ControlDark;
            this.TabControlExConatiner.DisplayStyleProvider.BorderColorSelected = global::System.Drawing.Color.FromArgb(132, 130, 132);
            this.TabControlExConatiner.DisplayStyleProvider.CloserColor = global::System.Drawing.Color.DarkGray;
            this.TabControlExConatiner.DisplayStyleProvider.FocusTrack = false;
            this.TabControlExConatiner.DisplayStyleProvider.HotTrack = true;
            this.TabControlExConatiner.DisplayStyleProvider.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.TabControlExConatiner.DisplayStyleProvider.Opacity = 1F;
            this.TabControlExConatiner.DisplayStyleProvider.Overlap = 0;
            this.TabControlExConatiner.DisplayStyleProvider.Padding = new global::System.Drawing.Point(10, 4);
            this.TabControlExConatiner.DisplayStyleProvider.Radius = 2;
            this.TabControlExConatiner.DisplayStyleProvider.ShowTabCloser = false;
            this.TabControlExConatiner.DisplayStyleProvider.TextColor = global::System.Drawing.SystemColors.ControlText;
            this.TabControlExConatiner.DisplayStyleProvider.TextColorDisabled = global::System.Drawing.SystemColors.ControlDark;
            this.TabControlExConatiner.DisplayStyleProvider.TextColorSelected = global::System.Drawing.SystemColors.ControlText;
            this.TabControlExConatiner.Size = new global::System.Drawing.Size(386, 145);
            // tpObecne
            this.tpObecne.Location = new global::System.Drawing.Point(4, 25);
            this.tpObecne.Size = new global::System.Drawing.Size(378, 116);
            // tpUzivatelPromenne
            this.tpUzivatelPromenne.Location = new global::System.Drawing.Point(4, 25);
            this.tpUzivatelPromenne.Size = new global::System.Drawing.Size(654, 377);
            // tpAttachments
            this.tpAttachments.Location = new global::System.Drawing.Point(4, 25);
            this.tpAttachments.Size = new global::System.Drawing.Size(654, 377);
            // imageList
            this.imageList.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "image0");
            this.imageList.Images.SetKeyName(1, "image1");
            this.imageList.Images.SetKeyName(2, "image2");
            // styleController1
            this.styleController1.LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.styleController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.styleController1.LookAndFeel.UseWindowsXPTheme = true;
            // label1
            this.label1.Font = new global::System.Drawing.Font("Segoe UI", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new global::System.Drawing.Point(46, 9);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(322, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "#BraviraSELDETIXName#";
            // pictureBox1
            this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new global::System.Drawing.Point(4, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // label7
            this.label7.Location = new global::System.Drawing.Point(4, 80);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(190, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Pro tisk většího počtu různých štítků je nutné zakoupit# PrintCARD.NET";
            // label8
            this.label8.Location = new global::System.Drawing.Point(46, 29);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(322, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "#BraviraSELDETIXName#";
            // linkLabel1
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new global::System.Drawing.Point(4, 96);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new global::System.Drawing.Size(86, 13);
            this.linkLabel1.TabIndex = 16;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "PrintCARD __ # http://printcard.cz";
            this.linkLabel1.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // line1
            this.line1.BackColor1 = global::System.Drawing.SystemColors.ButtonHighlight;
            this.line1.BackColor2 = global::System.Drawing.SystemColors.ButtonShadow;
            this.line1.Location = new global::System.Drawing.Point(6, 69);
            this.line1.Name = "line1";
            this.line1.Orientation = LineStyle.Horizontal;
            this.line1.Alignment = LineAlignment.Center;
            this.line1.Size = new global::System.Drawing.Size(381, 3);
            this.line1.TabIndex = 15;
            this.line1.Text = "line1";
            // label9
            this.label9.Location = new global::System.Drawing.Point(46, 49);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(322, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "#BraviraSELDETIXName#";
            // Form settings
            this.Appearance.BackColor = global::System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(396, 155);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.S5HelpProvider.SetHelpKeyword(this, "30020040");
            this.S5HelpProvider.SetHelpNavigator(this, global::System.Windows.Forms.HelpNavigator.TopicId);
            this.IconOptions.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.IconOptions.Icon");
            this.LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.MaximizeBox = false;
            this.MaximumSize = new global::System.Drawing.Size(412, 194);
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(412, 194);
            this.Name = "LandeLinAbout";
            this.S5HelpProvider.SetShowHelp(this, true);
            this.Text = "O modulu";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.TabControlExConatiner.ResumeLayout(false);
            this.tpObecne.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
