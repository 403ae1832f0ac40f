/*
 * Card form that loads one user-column definition into its controls and writes the edited values
 * back to an XML definition file. A constructor records the source type and, when editing, the
 * file name. StartForm then hides unused toolbar items, binds the three drop-down lists and, for
 * an existing file, calls LoadData. ApplyNewValues calls SaveData, which builds an
 * ExtendedUserColumns object from the controls and saves it, choosing a Guid file name first if
 * none was set. _ID and _FileNameToEdit carry state between loading and saving.
 */
using System;
using CSW.CSWSystem;
using CSW.CSWSystem.Shared;
using CSW.CSWSystemUI;
using DevExpress.Utils;
using PrintCard;
using SELDETIX.Modules.LandeLin;
using SELDETIX.Modules.LandeLin.Controls;
using SELDETIX.Modules.LandeLin.Properties;
using static SELDETIX.Modules.LandeLin.LandeLinCommon;

namespace SELDETIX.Modules.LandeLinUI
{
    /// <summary>
    /// Card form that edits one user column definition, stored as an XML file. An empty file name
    /// means a new column.
    /// </summary>
    public class LandeLinExtendedUserColumns : CardForm
    {
        /// <summary>
        /// Source type handed to GetObjectNamesForUserColumns to fill the object-name list in
        /// StartForm.
        /// </summary>
        private TypZdroje _Zdroj;

        /// <summary>
        /// Backing value for ID. LoadData sets it from the file, or SaveData sets it on the first
        /// save of a new column.
        /// </summary>
        private Guid _ID;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private CSW.Controls.S5TextBox tbName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbJenProAgendu;
        private System.Windows.Forms.ComboBox cbSQLRemote;
        private System.Windows.Forms.Label label3;
        private CSW.Controls.S5TextBox tbSQL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbObjectName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbColumnDataType;
        private System.Windows.Forms.Label label7;
        private CSW.Controls.S5TextBox tbID;
        /// <summary>
        /// The empty string, not null, marks a new column. StartForm and SaveData both compare
        /// against string.Empty.
        /// </summary>
        private string _FileNameToEdit = string.Empty;
        public LandeLinExtendedUserColumns(TypZdroje Zdroj)
        {
            InitializeComponent();

            _Zdroj = Zdroj;
        }


        /// <summary>
        /// Editing an existing definition file. The form reads it in StartForm.
        /// </summary>
        public LandeLinExtendedUserColumns(string FileNameToEdit, TypZdroje Zdroj)
            : this(Zdroj)
        {
            _FileNameToEdit = FileNameToEdit;
            _Zdroj = Zdroj;
        }


        public override void StartForm()
        {
            base.StartForm();

            tsmiOKandNext.Visible = false;
            biApply.Visible = false;
            tsbHelp.Visible = false;

            Text = Resources.LandeLinExtendedUserColumns_StartForm_Uzivatelske_sloupce;

            // LoadData and SaveData cast between SelectedIndex and these enums. This only holds
            // while the enum values run 0, 1, 2… in declaration order.
            cbColumnDataType.DataSource = Enum.GetValues(typeof(UserDataType));
            cbObjectName.DataSource = GetObjectNamesForUserColumns(_Zdroj);
            cbSQLRemote.DataSource = Enum.GetValues(typeof(ConnectType));

            // The ID box is shown only for an existing file, since a new column has no Guid until
            // it is first saved.
            tbID.Visible = _FileNameToEdit != string.Empty;

            // Loading must follow the DataSource bindings above, because it sets the selection on
            // these lists.
            if (_FileNameToEdit != string.Empty)
            {
                LoadData();
                // This runs after LoadData because LoadData is what sets _ID, which the ID
                // property returns.
                tbID.Text = ID.ToString();
            }
        }


        private void LoadData()
        {
            var c = new ExtendedUserColumns(_FileNameToEdit);
            c.Load();

            tbName.Text = c.ColumnName;
            _ID = c.ID;

            // Checked only when the stored database name matches the current agenda's catalog
            // name, ignoring case. A column saved for another agenda therefore loads unchecked,
            // and saving it then writes an empty name.
            cbJenProAgendu.Checked = c.AgendaDBName.ToLower() == S5Application.Instance.ActualAgenda.CatalogName.ToLower();

            cbColumnDataType.SelectedIndex = (int)c.ColumnDataType;
            // The stored name is matched against the list returned by
            // GetObjectNamesForUserColumns, so it selects an entry only if that list contains an
            // equal value.
            cbObjectName.SelectedItem = c.ObjectName;
            tbSQL.Text = c.SQL;
            cbSQLRemote.SelectedIndex = (int)c.SQLConnectionType;
        }


        private void SaveData()
        {
            // On the first save a new Guid names both the column and its file, for example
            // "<path><guid>.xml". Later saves from the same form overwrite that file.
            if (_FileNameToEdit == string.Empty)
            {
                _ID = Guid.NewGuid();
                _FileNameToEdit = $"{CommonUtils.GetExtendedUserColumnsPath()}{_ID.ToString()}.xml";
            }

            // Every value written comes from the controls, and the file is not read again before
            // saving. SelectedItem must be non-null here, or the ToString call on it throws.
            var uco = new ExtendedUserColumns(_FileNameToEdit)
            {
                ColumnName = tbName.Text,
                AgendaDBName = cbJenProAgendu.Checked ? S5Application.Instance.ActualAgenda.CatalogName : string.Empty,
                ColumnDataType = (UserDataType)cbColumnDataType.SelectedIndex,
                ObjectName = cbObjectName.SelectedItem.ToString(),
                SQL = tbSQL.Text,
                SQLConnectionType = (ConnectType)cbSQLRemote.SelectedIndex
            };

            // Save writes to _FileNameToEdit. That is the loaded file when editing, or the
            // Guid-named path chosen just above for a new column.
            uco.Save();

        }


        /// <summary>
        /// Always returns 0 once the save has run.
        /// </summary>
        public override int ApplyNewValues()
        {
            SaveData();

            return 0;
        }


        /// <summary>
        /// Guid.Empty until a file is loaded or the first save has run.
        /// </summary>
        public Guid ID
        {
            get
            {
                return _ID;
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns S5StyleController, before the base card form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: labels sit at x = 8 and inputs at x = 149. The form is locked to 481 by
        /// 320 because its minimum and maximum sizes are equal.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandeLinExtendedUserColumns));
            this.S5StyleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new CSW.Controls.S5TextBox();
            this.cbJenProAgendu = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbColumnDataType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbObjectName = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSQL = new CSW.Controls.S5TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSQLRemote = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbID = new CSW.Controls.S5TextBox();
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
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(475, 292);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Size = new System.Drawing.Size(475, 292);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.tbID);
            this.panelContent.Controls.Add(this.label2);
            this.panelContent.Controls.Add(this.cbSQLRemote);
            this.panelContent.Controls.Add(this.label3);
            this.panelContent.Controls.Add(this.tbSQL);
            this.panelContent.Controls.Add(this.label6);
            this.panelContent.Controls.Add(this.cbObjectName);
            this.panelContent.Controls.Add(this.label7);
            this.panelContent.Controls.Add(this.cbColumnDataType);
            this.panelContent.Controls.Add(this.label4);
            this.panelContent.Controls.Add(this.cbJenProAgendu);
            this.panelContent.Controls.Add(this.tbName);
            this.panelContent.Controls.Add(this.label1);
            this.panelContent.Size = new System.Drawing.Size(451, 250);
            // 
            // TabControlExConatiner
            // 
            this.TabControlExConatiner.Size = new System.Drawing.Size(465, 282);
            // 
            // tpObecne
            // 
            this.tpObecne.Size = new System.Drawing.Size(457, 256);
            // 
            // tpUzivatelPromenne
            // 
            this.tpUzivatelPromenne.Size = new System.Drawing.Size(457, 252);
            // 
            // tpAttachments
            // 
            this.tpAttachments.Size = new System.Drawing.Size(457, 252);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_Nazev_sloupce;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(149, 13);
            this.tbName.Name = "tbName";
            this.tbName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbName.ShowVerticalScrollBarOnlyWhenNeeded = true;
            this.tbName.Size = new System.Drawing.Size(309, 21);
            this.tbName.TabIndex = 2;
            // 
            // cbJenProAgendu
            // 
            this.cbJenProAgendu.AutoSize = true;
            this.cbJenProAgendu.Location = new System.Drawing.Point(149, 69);
            this.cbJenProAgendu.Name = "cbJenProAgendu";
            this.cbJenProAgendu.Size = new System.Drawing.Size(186, 17);
            this.cbJenProAgendu.TabIndex = 3;
            this.cbJenProAgendu.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_jen_pro_SQL_z_agendy_;
            this.cbJenProAgendu.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_Datovy_typ;
            // 
            // cbColumnDataType
            // 
            this.cbColumnDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumnDataType.FormattingEnabled = true;
            this.cbColumnDataType.Location = new System.Drawing.Point(149, 92);
            this.cbColumnDataType.Name = "cbColumnDataType";
            this.cbColumnDataType.Size = new System.Drawing.Size(309, 21);
            this.cbColumnDataType.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 122);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_Tabulka;
            // 
            // cbObjectName
            // 
            this.cbObjectName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjectName.FormattingEnabled = true;
            this.cbObjectName.Location = new System.Drawing.Point(149, 119);
            this.cbObjectName.Name = "cbObjectName";
            this.cbObjectName.Size = new System.Drawing.Size(309, 21);
            this.cbObjectName.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_SQL;
            // 
            // tbSQL
            // 
            this.tbSQL.Location = new System.Drawing.Point(149, 146);
            this.tbSQL.Name = "tbSQL";
            this.tbSQL.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbSQL.ShowVerticalScrollBarOnlyWhenNeeded = true;
            this.tbSQL.Size = new System.Drawing.Size(309, 21);
            this.tbSQL.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumns_DB;
            // 
            // cbSQLRemote
            // 
            this.cbSQLRemote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSQLRemote.FormattingEnabled = true;
            this.cbSQLRemote.Location = new System.Drawing.Point(149, 173);
            this.cbSQLRemote.Name = "cbSQLRemote";
            this.cbSQLRemote.Size = new System.Drawing.Size(309, 21);
            this.cbSQLRemote.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 209);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 47);
            this.label2.TabIndex = 12;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(149, 40);
            this.tbID.Name = "tbID";
            this.tbID.ReadOnly = true;
            this.tbID.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbID.ShowVerticalScrollBarOnlyWhenNeeded = true;
            this.tbID.Size = new System.Drawing.Size(309, 21);
            this.tbID.TabIndex = 13;
            this.tbID.TabStop = false;
            // 
            // LandeLinExtendedUserColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 292);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.S5HelpProvider.SetHelpKeyword(this, global::SELDETIX.Modules.LandeLin.Properties.Resources.LandeLinExtendedUserColumnsFormHelpKeyword);
            this.S5HelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(((System.Windows.Forms.HelpNavigator.TableOfContents | System.Windows.Forms.HelpNavigator.TopicId) 
            | System.Windows.Forms.HelpNavigator.Find))));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(481, 320);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(481, 320);
            this.Name = "LandeLinExtendedUserColumns";
            this.S5HelpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LandeLinExtendedUserColumns";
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
