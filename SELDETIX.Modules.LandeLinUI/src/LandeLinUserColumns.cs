/*
 * Shows a list of user columns as a WinForms card form and lets the user pick one. The DataTable
 * handed to the constructor is bound through a BindingSource to a read-only, single-selection
 * grid. Context-menu commands create, edit or delete columns. Create and edit open
 * LandeLinExtendedUserColumns and then reload the list from the user-columns folder, while delete
 * removes the column's XML file and then its row. SetState keeps the OK button and the edit and
 * delete items in line with the current row. ApplyNewValues stores the chosen row's ID, which
 * callers read through ColumnID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystemUI;
using CSW.Controls;
using SELDETIX.Modules.LandeLin;


namespace SELDETIX.Modules.LandeLinUI
{
	/// <summary>
	/// Seznam uživatelských sloupců.
	/// </summary>
	public class LandeLinUserColumns : CardForm
	{
		#region Deklarace
			/// <summary>
			/// Shared by the grid and every handler; its Current row drives SetState, edit, delete
			/// and ApplyNewValues, and RefreshRowList replaces its DataSource.
			/// </summary>
			private BindingSource	bindingSource	=	null;
			/// <summary>
			/// Stays Guid.Empty until ApplyNewValues runs.
			/// </summary>
			private Guid			columnId  =	Guid.Empty;
			private TypZdroje		zdroj;
            private System.ComponentModel.IContainer components;
			private DataGridView dataGrid;
			private ContextMenuStrip contextMenu;
			private ToolStripMenuItem contextMenuNew;
			private ToolStripMenuItem contextMenuEdit;
			private ToolStripMenuItem contextMenuDelete;
			private DataGridViewTextBoxColumn clmName;
			private DataGridViewTextBoxColumn clmType;
		#endregion
		

		#region Konstruktory
			//------------------------------------------------------------------
			/// <summary>
			/// Konstruktor.
			/// </summary>
			public LandeLinUserColumns(DataTable dt, TypZdroje Zdroj)
			{
				InitializeComponent();
				this.zdroj						=	Zdroj;
				this.bindingSource				=	new BindingSource();
				this.bindingSource.DataSource	=	dt;
				// Only the designer columns clmName and clmType, bound to ColumnName and
				// TypeSloupce, are shown, so the table needs those names plus the ID and flag
				// columns read in code.
				this.dataGrid.AutoGenerateColumns	=	false;
				this.dataGrid.DataSource			=	this.bindingSource;
			}
		#endregion


		#region Vlastnosti
			//------------------------------------------------------------------
			/// <summary>
			/// ID naposledy modifikovaného uživatelského sloupce.
			/// </summary>
			public Guid ColumnID
			{
				get { return this.columnId; }
			}
		#endregion


		#region Public metody
			//------------------------------------------------------------------
			/// <summary>
			/// Nastavuje formulář.
			/// </summary>
			/// <remarks>
			/// Viz <see cref="CardForm.StartForm">CardForm.StartForm (virtuální metoda)</see>.
			/// </remarks>
			public override void StartForm()
			{
				base.StartForm();

				this.tsmiOKandNext.Visible	=	false;
				this.biApply.Visible		=	false;
				this.tsbHelp.Visible		=	false;

				// Without full access the whole context menu is disabled, so new, edit and delete
				// are all unreachable.
				this.contextMenu.Enabled	=	S5Application.Instance.User.FullAccess;
			}
		#endregion


        #region Private metody
        //------------------------------------------------------------------
        /// <summary>
        /// Povoluje nastavuje stav tlačítek dle stavu formuláře.
        /// </summary>
        private void SetState()
		{
			// OK is enabled only with at least one row, which lets ApplyNewValues rely on a
			// current row.
			this.tssbOKdefault.Enabled	=	bindingSource.Count > 0;
			
			bool PromennaJeUzivatelska	=	false;
			if (bindingSource.Count > 0)
			{
				// The flag column is cast straight to bool, so it must hold a boolean value in
				// every row.
				PromennaJeUzivatelska	=	(bool)(((DataRowView)bindingSource.Current)[LandeLinCommon.CbVariableIsUser]);
			}
			
			//Není-li uživatelská, je mazání i editace zakázaná.
			contextMenuEdit.Enabled		=	PromennaJeUzivatelska;
			contextMenuDelete.Enabled	=	PromennaJeUzivatelska;
		}
		//------------------------------------------------------------------
		private void LandeLinUserColumns_Shown (object sender, EventArgs e)
		{
			SetState();
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Uloží ID vybraného uživatelského sloupce.
		/// </summary>
		public override int ApplyNewValues()
		{
			// Reads the ID column of whichever row is current when the form is confirmed,
			// including by double-click.
			DataRowView row	=	(DataRowView)bindingSource.Current;
			columnId		=	(Guid)row[LandeLinCommon.CbColumnID];

			return	0;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Při dvojkliku na řádek potvrdí výběr.
		/// </summary>
		private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			tsmiOK.PerformClick();
		}
		//------------------------------------------------------------------
		private void contextMenuNew_Click(object sender, EventArgs e)
		{
			NewUserColumn();
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Vytvoření nového sloupce.
		/// </summary>
		private void NewUserColumn()
		{
			// A new column gets only the source type; the ID the dialog reports after OK is used
			// to focus the new row.
			using (LandeLinExtendedUserColumns uf =	new	LandeLinExtendedUserColumns(zdroj))
			{
				uf.Init(S5Application.Instance);
				if (uf.ShowDialog() == DialogResult.OK)
				{
                    RefreshRowList(uf.ID);
				}
			}
		}
		//------------------------------------------------------------------
		private void contextMenuEdit_Click(object sender, EventArgs e)
		{
			EditUserColumn();
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Zavolá formulář pro opravu vybraného uživatelského sloupce.
		/// </summary>
		private void EditUserColumn()
		{
			DataRowView row	=	(DataRowView)bindingSource.Current;
			// Each column is stored as its own file named by its ID, e.g. the folder path followed
			// by the GUID text and ".xml".
			using (LandeLinExtendedUserColumns uf =	new	LandeLinExtendedUserColumns
				(CommonUtils.GetExtendedUserColumnsPath()+row[LandeLinCommon.CbColumnID].ToString()
				+ ".xml", zdroj))
			{
				uf.Init(S5Application.Instance);
				if (uf.ShowDialog() == DialogResult.OK)
				{
					// The ID is read from the old row before RefreshRowList swaps the data source,
					// so it still refers to the edited column.
					RefreshRowList((Guid)row[LandeLinCommon.CbColumnID]);
				}
			}
		}
		//------------------------------------------------------------------
		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
			DataRowView row	=	(DataRowView)bindingSource.Current;
			DialogResult result = MessageBoxEx.ShowDialogEx(string.Format("Chcete vymazat vybraný uživatelský sloupec?\r\n{0}"
				, row[LandeLinCommon.CbColumnName]), "Mazání uživatelského sloupce", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				// Uses the same file naming as EditUserColumn.
				string path	=	CommonUtils.GetExtendedUserColumnsPath()
					+row[LandeLinCommon.CbColumnID].ToString() + ".xml";
				try
				{
					System.IO.File.Delete(path);
				}
				catch
				{
					// If the file cannot be deleted, the row is kept and the list is left
					// unchanged.
					MessageBoxEx.ShowDialogEx("Chyba při mazání uživatelského sloupce.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The row is removed only after the file is gone, so the grid matches the folder.
				this.bindingSource.RemoveCurrent();
				this.SetState();
			}
		}
		//------------------------------------------------------------------
		private void dataGrid_SelectionChanged(object sender, DataGridViewCellEventArgs e)
		{
			SetState();
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Obnoví seznam uživatelských sloupců.
		/// </summary>
		/// <param name="focusedColumn">ID naposled editovaného nebo vytvořeného sloupce.</param>
		private void RefreshRowList(Guid	focusedColumn)
		{
			// The whole list is rebuilt from the folder rather than patched.
			this.bindingSource.DataSource	=	LandeLinCommon.GetUserColumnList(zdroj
				, CommonUtils.GetExtendedUserColumnsPath());
			// Find returns -1 when the ID is not in the new list, and the position is then left
			// where the data-source change put it.
			int	position		=	this.bindingSource.Find(LandeLinCommon.CbColumnID, focusedColumn);
			if (position > -1) this.bindingSource.Position	=	position;
			this.SetState();
		}
		//------------------------------------------------------------------
		private void dataGrid_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-click on an unselected cell first moves selection and the current cell to
			// that row, so the context menu's edit and delete act on the clicked row.
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				DataGridView.HitTestInfo hti = dataGrid.HitTest(e.X,e.Y);
				if(hti.Type == DataGridViewHitTestType.Cell)
				{
					if(!dataGrid.Rows[hti.RowIndex].Selected)
					{
						dataGrid.ClearSelection();
						dataGrid.Rows[hti.RowIndex].Selected = true;
						dataGrid.CurrentCell	=	dataGrid.Rows[hti.RowIndex].Cells[0];
					}
				}
			}
		}
		#endregion


		/// <summary>
		/// Uvolní všechny použité prostředky.
		/// </summary>
		/// <param name="disposing">True pokud by se měly uvolnit spravované prostředky, jinak false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && ((this.components) != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandeLinUserColumns));
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.clmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.TabControlExConatiner.SuspendLayout();
            this.tpObecne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(672, 416);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.dataGrid);
            this.panelContent.Size = new System.Drawing.Size(648, 374);
            this.panelContent.Controls.SetChildIndex(this.dataGrid, 0);
            // 
            // tpObecne
            // 
            this.tpObecne.Size = new System.Drawing.Size(654, 380);
            this.tpUzivatelPromenne.Size = new System.Drawing.Size(654, 380);
            this.tpAttachments.Size = new System.Drawing.Size(654, 380);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.Images.SetKeyName(0, "Panel.bmp");
            this.imageList.Images.SetKeyName(1, "UserNel.bmp");
            this.imageList.Images.SetKeyName(2, "UserCent.bmp");
            // 
            // S5StyleController
            // 
            this.S5StyleController.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.S5StyleController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.S5StyleController.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmName,
            this.clmType});
            this.dataGrid.ContextMenuStrip = this.contextMenu;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EnableHeadersVisualStyles = false;
            this.dataGrid.GridColor = System.Drawing.Color.White;
            this.dataGrid.Location = new System.Drawing.Point(0, 2);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 21;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(648, 370);
            this.dataGrid.TabIndex = 5;
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseDown);
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_SelectionChanged);
            // 
            // clmName
            // 
            this.clmName.DataPropertyName = "ColumnName";
            this.clmName.HeaderText = "Jméno sloupce";
            this.clmName.Name = "ColumnName";
            this.clmName.ReadOnly = true;
            this.clmName.Width = 250;
            // 
            // clmType
            // 
            this.clmType.DataPropertyName = "TypeSloupce";
            this.clmType.HeaderText = "Zobrazované proměnné";
            this.clmType.Name = "TypeSloupce";
            this.clmType.ReadOnly = true;
            this.clmType.Width = 250;
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuNew,
            this.contextMenuEdit,
            this.contextMenuDelete});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(204, 70);
            // 
            // contextMenuNew
            // 
            this.contextMenuNew.Name = "contextMenuNew";
            this.contextMenuNew.Size = new System.Drawing.Size(203, 22);
            this.contextMenuNew.Text = "Kopie uživatelského sloupce";
            this.contextMenuNew.Click += new System.EventHandler(this.contextMenuNew_Click);
            // 
            // contextMenuEdit
            // 
            this.contextMenuEdit.Name = "contextMenuEdit";
            this.contextMenuEdit.Size = new System.Drawing.Size(203, 22);
            this.contextMenuEdit.Text = "Změna uživatelského sloupce";
            this.contextMenuEdit.Click += new System.EventHandler(this.contextMenuEdit_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.Size = new System.Drawing.Size(203, 22);
            this.contextMenuDelete.Text = "Smazat uživatelský sloupec";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // LandeLinUserColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 416);
            this.S5HelpProvider.SetHelpKeyword(this, "SELDETIXLabelsLayout.CommonRs.Columns");
            this.S5HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.Name = "LandeLinUserColumns";
            this.S5HelpProvider.SetShowHelp(this, true);
            this.Text = "Seznam uživatelských sloupců";
            this.Shown += new System.EventHandler(this.LandeLinUserColumns_Shown);
            this.Controls.SetChildIndex(this.toolStripContainer1, 0);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.TabControlExConatiner.ResumeLayout(false);
            this.tpObecne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S5StyleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
