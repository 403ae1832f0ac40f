/*
 * Lets a user pick, add, delete, import and export report layouts in a modal dialog. ReportPicker
 * holds the state both sides share: the report whose connection settings each ReportChannel is
 * built from, the loaded layout table, the chosen id and the New flag. ShowPicker stores the
 * starting id and opens ReportPickerForm. On Load the form asks the picker to load the table,
 * binds it and moves to that id. Select or New writes the current row's id and the flag back to
 * the picker and closes with OK, which ShowPicker turns into 0; other closes give -1.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Bevel;
using PrintCard;

internal sealed class ReportPicker
{
  /// <summary>
  /// SetSelectedId must run before ShowDialog, because the form's Load handler reads it to position
  /// the grid. After a 0 result, SelectedId and IsNew hold the user's choice. On cancel, SelectedId
  /// keeps the value passed in.
  /// </summary>
  public int ShowPicker(int selectedId)
  {
    int result = -1;
    using (ReportPickerForm form = new ReportPickerForm(this))
    {
      this.SetSelectedId(selectedId);
      if (form.ShowDialog() == DialogResult.OK)
      {
        result = 0;
      }
    }
    return result;
  }

  /// <summary>
  /// Returns 0 after replacing Items with the table from LoadLayouts. Returns -1, leaving Items as
  /// it was, when LoadLayouts gives a nonzero code. Report must be set first, since the channel is
  /// built from its connection and prefix.
  /// </summary>
  public int LoadItems()
  {
    int result = -1;
    ReportChannel channel = new ReportChannel(this.Report().LabelConnection, this.Report().ModulePrefix);
    DataTable items;
    if (channel.LoadLayouts(out items) != 0)
    {
      return result;
    }
    this.SetItems(items);
    result = 0;
    return result;
  }

  public PrintCardReport Report()
  {
    return this.report;
  }

  public void SetReport(PrintCardReport value)
  {
    this.report = value;
  }

  public int SelectedId()
  {
    return this.selectedId;
  }

  public void SetSelectedId(int value)
  {
    this.selectedId = value;
  }

  public bool IsNew()
  {
    return this.isNew;
  }

  public void SetIsNew(bool value)
  {
    this.isNew = value;
  }

  public DataTable Items()
  {
    return this.items;
  }

  public void SetItems(DataTable value)
  {
    this.items = value;
  }

  private PrintCardReport report;
  private int selectedId;
  /// <summary>
  /// Set only by the form when it closes with OK: false for Select, true for New.
  /// </summary>
  private bool isNew;
  /// <summary>
  /// Null until the first successful LoadItems; the form binds whatever this holds.
  /// </summary>
  private System.Data.DataTable items;
}

internal sealed partial class ReportPickerForm : Form
{
  /// <summary>
  /// The `new` modifier hides the inherited Form.Owner property with a method that returns the
  /// picker, not the form's owner window.
  /// </summary>
  public new ReportPicker Owner()
  {
    return this.owner;
  }

  public void SetOwner(ReportPicker value)
  {
    this.owner = value;
  }

  private void OnSelectClick(object sender, EventArgs args)
  {
    this.CloseWithSelection(false);
  }

  private void OnNewClick(object sender, EventArgs args)
  {
    this.CloseWithSelection(true);
  }

  /// <summary>
  /// With no current row, as with an empty list, nothing is written and the dialog stays open.
  /// Setting DialogResult on a modal form closes it, which ends ShowDialog in ShowPicker.
  /// </summary>
  private void CloseWithSelection(bool isNew)
  {
    DataRowView row = (DataRowView)this.bindingSource.Current;
    if (row == null)
    {
      return;
    }
    this.Owner().SetSelectedId(Convert.ToInt32(row[ResourceStrings.Lookup(-1333306427)]));
    this.Owner().SetIsNew(isNew);
    this.DialogResult = DialogResult.OK;
  }

  private void OnCancelClick(object sender, EventArgs args)
  {
    this.DialogResult = DialogResult.Cancel;
  }

  private void OnFormLoad(object sender, EventArgs args)
  {
    this.InitializeBindings();
  }

  private void InitializeBindings()
  {
    this.bindingSource = new BindingSource();
    this.itemsGrid.AutoGenerateColumns = false;
    this.itemsGrid.DataSource = this.bindingSource;
    this.ReloadItems(this.Owner().SelectedId());
    this.commentLabel.DataBindings.Add(ResourceStrings.Lookup(-1333298805), this.bindingSource, ResourceStrings.Lookup(-1333306455));
    this.firstFactorValueLabel.DataBindings.Add(ResourceStrings.Lookup(-1333298805), this.bindingSource, ResourceStrings.Lookup(-1333306484));
    this.secondFactorValueLabel.DataBindings.Add(ResourceStrings.Lookup(-1333298805), this.bindingSource, ResourceStrings.Lookup(-1333306497));
    this.idValueLabel.DataBindings.Add(ResourceStrings.Lookup(-1333298805), this.bindingSource, ResourceStrings.Lookup(-1333306427));
    // The handler is attached only after ReloadItems, so the initial positioning does not fire it;
    // ShowCurrentDetails is then called once directly.
    this.bindingSource.PositionChanged += new System.EventHandler(this.OnPositionChanged);
    this.ShowCurrentDetails();
  }

  private void OnPositionChanged(object sender, EventArgs args)
  {
    this.ShowCurrentDetails();
  }

  /// <summary>
  /// Total is the product of the two count fields. For example, 3 and 4 show 12. The preview image
  /// and the state text are read from the current row as well. With no layouts they are cleared.
  /// </summary>
  private void ShowCurrentDetails()
  {
    if (this.bindingSource.Current == null)
    {
      this.totalValueLabel.Text = string.Empty;
      this.stateValueLabel.Text = string.Empty;
      this.preview.ShowImage(string.Empty);
      return;
    }
    // A DBNull in either count column makes Convert.ToInt32 throw here.
    int total = Convert.ToInt32(((DataRowView)this.bindingSource.Current)[ResourceStrings.Lookup(-1333306484)]) * Convert.ToInt32(((DataRowView)this.bindingSource.Current)[ResourceStrings.Lookup(-1333306497)]);
    this.totalValueLabel.Text = total.ToString();
    string state = ((DataRowView)this.bindingSource.Current)[ResourceStrings.Lookup(-1333306514)].ToString();
    // DBNull.ToString() gives an empty string, so a null state counts as empty and picks the first
    // text.
    this.stateValueLabel.Text = string.IsNullOrEmpty(state) ? ResourceStrings.Lookup(-1333298817) : ResourceStrings.Lookup(-1333298810);
    string image = ((DataRowView)this.bindingSource.Current)[ResourceStrings.Lookup(-1333306529)].ToString();
    this.preview.ShowImage(image);
  }

  /// <summary>
  /// Setting DataSource makes the first row current; Find then moves to the row whose id column
  /// equals selectedId. With no match, such as -1 after a delete, the first row stays current, or
  /// none when the table is empty.
  /// </summary>
  private void ReloadItems(int selectedId)
  {
    this.Owner().LoadItems();
    this.bindingSource.DataSource = this.Owner().Items();
    int position = this.bindingSource.Find(ResourceStrings.Lookup(-1333306427), selectedId);
    if (position > -1)
    {
      this.bindingSource.Position = position;
    }
  }

  private void OnDeleteClick(object sender, EventArgs args)
  {
    this.DeleteCurrent();
  }

  private void DeleteCurrent()
  {
    DataRowView row = (DataRowView)this.bindingSource.Current;
    if (row == null)
    {
      return;
    }
    // Rows with a value in this column are refused after the notice unless the report is in
    // service mode. In service mode the notice is shown and the confirmation still follows.
    // OnGridCellFormatting tints the opposite case, rows where it is empty.
    if (!string.IsNullOrEmpty(row[ResourceStrings.Lookup(-1333298827)].ToString()))
    {
      MessageBox.Show(
        string.Format(ResourceStrings.Lookup(-1333298854)),
        ResourceStrings.Lookup(-1333306316),
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk
      );
      if (!this.Owner().Report().ServiceMode)
      {
        return;
      }
    }
    if (MessageBox.Show(
      string.Format(ResourceStrings.Lookup(-1333299513)),
      ResourceStrings.Lookup(-1333299652),
      MessageBoxButtons.YesNo,
      MessageBoxIcon.Exclamation) != DialogResult.Yes)
    {
      return;
    }
    // A fresh channel loads the layout by id. After the delete, ReloadItems(-1) leaves the first
    // remaining row current.
    ReportChannel channel = new ReportChannel(this.Owner().Report().LabelConnection, this.Owner().Report().ModulePrefix);
    channel.SetId(Convert.ToInt32(row[ResourceStrings.Lookup(-1333306427)]));
    // The delete step and the reload run only when LoadLayout() reports success after loading the row by
    // id.
    if (channel.LoadLayout())
    {
      channel.DeleteLayout();
      this.ReloadItems(-1);
    }
  }

  private void OnImportClick(object sender, EventArgs args)
  {
    this.ImportFile();
  }

  private void OnExportClick(object sender, EventArgs args)
  {
    this.ExportCurrent();
  }

  private void ExportCurrent()
  {
    using (SaveFileDialog dialog = new SaveFileDialog())
    {
      dialog.Filter = ResourceStrings.Lookup(-1333299672);
      dialog.Title = ResourceStrings.Lookup(-1333299277);
      dialog.OverwritePrompt = true;
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      ReportChannel channel = new ReportChannel(this.Owner().Report().LabelConnection, this.Owner().Report().ModulePrefix);
      // The current row is read only after a file is chosen; with no row the method returns
      // without calling ExportLayout.
      DataRowView dataRowView = (DataRowView)this.bindingSource.Current;
      if (dataRowView == null)
      {
        return;
      }
      channel.SetId(Convert.ToInt32(dataRowView[ResourceStrings.Lookup(-1333306427)]));
      if (channel.LoadLayout())
      {
        channel.ExportLayout(dialog.FileName, this.Owner().Report().ProgramVersion, this.Owner().Report().ProgramName);
      }
    }
  }

  private void ImportFile()
  {
    using (OpenFileDialog dialog = new OpenFileDialog())
    {
      dialog.Filter = ResourceStrings.Lookup(-1333299672);
      dialog.Title = ResourceStrings.Lookup(-1333299297);
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      ReportChannel channel = new ReportChannel(this.Owner().Report().LabelConnection, this.Owner().Report().ModulePrefix);
      int importedId;
      // ImportLayout returns 0 on success and gives the new row's id, which ReloadItems then makes
      // current; ServiceMode is passed through to it.
      if (channel.ImportLayout(dialog.FileName, out importedId, this.Owner().Report().ServiceMode) == 0)
      {
        this.ReloadItems(importedId);
      }
    }
  }

  private void OnGridCellDoubleClick(object sender, DataGridViewCellMouseEventArgs args)
  {
    // RowIndex -1 is the column header row.
    if (args.RowIndex == -1)
    {
      return;
    }
    // PerformClick goes through OnSelectClick, so a double-click acts exactly like Select.
    this.selectButton.PerformClick();
  }

  private void OnGridKeyDown(object sender, KeyEventArgs args)
  {
    // SuppressKeyPress stops the grid from also moving to the next row before Select runs.
    if (args.KeyCode != Keys.Enter)
    {
      return;
    }
    args.SuppressKeyPress = true;
    this.selectButton.PerformClick();
  }

  private void OnFormShown(object sender, EventArgs args)
  {
    try
    {
      // Focusing the grid lets arrow keys and Enter reach OnGridKeyDown as soon as the dialog
      // appears.
      this.itemsGrid.Select();
    }
    catch
    {
    }
  }

  private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs args)
  {
    if (args.RowIndex >= 0 && args.ColumnIndex >= 0)
    {
      DataRowView dataRowView = this.itemsGrid.Rows[args.RowIndex].DataBoundItem as DataRowView;
      if (dataRowView != null && string.IsNullOrEmpty(dataRowView[ResourceStrings.Lookup(-1333298827)].ToString()))
      {
        // The current row is drawn with selection colors, so it gets a dark red selection with
        // white text and returns early. Other rows with this column empty get a light red
        // background instead.
        if (args.RowIndex == this.itemsGrid.CurrentCell.RowIndex)
        {
          args.CellStyle.SelectionBackColor = Color.FromArgb(192, 0, 0);
          args.CellStyle.SelectionForeColor = Color.White;
          return;
        }
        args.CellStyle.BackColor = Color.FromArgb(255, 192, 192);
      }
    }
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
    {
      this.components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the fixed-size layout: a header, a right-hand column of buttons, and a main panel with
  /// the grid and the detail panels. Select is the AcceptButton and Cancel the CancelButton, so
  /// Enter and Escape on the form map to them. The grid is read-only, single-select and full-row,
  /// which makes the current row the one choice the buttons act on.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportPickerForm));
    DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
    this.headerPanel = new Panel();
    this.titleLabel = new Label();
    this.logoPictureBox = new PictureBox();
    this.buttonPanel = new Panel();
    this.exportButton = new Button();
    this.importButton = new Button();
    this.deleteButton = new Button();
    this.cancelButton = new Button();
    this.newButton = new Button();
    this.selectButton = new Button();
    this.mainPanel = new Panel();
    this.infoPanel = new Panel();
    this.idValueLabel = new Label();
    this.idCaptionLabel = new Label();
    this.stateValueLabel = new Label();
    this.stateCaptionLabel = new Label();
    this.previewPanel = new Panel();
    this.countsPanel = new Panel();
    this.secondFactorValueLabel = new Label();
    this.firstFactorValueLabel = new Label();
    this.totalValueLabel = new Label();
    this.secondFactorCaptionLabel = new Label();
    this.firstFactorCaptionLabel = new Label();
    this.totalCaptionLabel = new Label();
    this.commentPanel = new Panel();
    this.commentLabel = new Label();
    this.itemsGrid = new DataGridView();
    this.nameColumn = new DataGridViewTextBoxColumn();
    this.mainBevel = new BevelControl();
    this.infoHeader = new InputField();
    this.preview = new PreviewBox();
    this.previewHeader = new InputField();
    this.countsHeader = new InputField();
    this.commentHeader = new InputField();
    this.buttonLeftBevel = new BevelControl();
    this.buttonTopBevel = new BevelControl();
    this.headerPanel.SuspendLayout();
    ((ISupportInitialize)this.logoPictureBox).BeginInit();
    this.buttonPanel.SuspendLayout();
    this.mainPanel.SuspendLayout();
    this.infoPanel.SuspendLayout();
    this.previewPanel.SuspendLayout();
    this.countsPanel.SuspendLayout();
    this.commentPanel.SuspendLayout();
    ((ISupportInitialize)this.itemsGrid).BeginInit();
    base.SuspendLayout();
    this.headerPanel.BackColor = Color.White;
    this.headerPanel.Controls.Add(this.titleLabel);
    this.headerPanel.Controls.Add(this.logoPictureBox);
    this.headerPanel.Dock = DockStyle.Top;
    this.headerPanel.Location = new Point(0, 0);
    this.headerPanel.Name = ResourceStrings.Lookup(-1333306332);
    this.headerPanel.Size = new Size(741, 74);
    this.headerPanel.TabIndex = 1;
    this.titleLabel.Location = new Point(77, 9);
    this.titleLabel.Name = ResourceStrings.Lookup(-1333306127);
    this.titleLabel.Size = new Size(650, 60);
    this.titleLabel.TabIndex = 2;
    this.titleLabel.Text = componentResourceManager.GetString(ResourceStrings.Lookup(-1333299333));
    this.logoPictureBox.Image = (Image)componentResourceManager.GetObject(ResourceStrings.Lookup(-1333306003));
    this.logoPictureBox.Location = new Point(0, 3);
    this.logoPictureBox.Name = ResourceStrings.Lookup(-1333306027);
    this.logoPictureBox.Size = new Size(69, 66);
    this.logoPictureBox.TabIndex = 1;
    this.logoPictureBox.TabStop = false;
    this.buttonPanel.Controls.Add(this.buttonLeftBevel);
    this.buttonPanel.Controls.Add(this.buttonTopBevel);
    this.buttonPanel.Controls.Add(this.exportButton);
    this.buttonPanel.Controls.Add(this.importButton);
    this.buttonPanel.Controls.Add(this.deleteButton);
    this.buttonPanel.Controls.Add(this.cancelButton);
    this.buttonPanel.Controls.Add(this.newButton);
    this.buttonPanel.Controls.Add(this.selectButton);
    this.buttonPanel.Dock = DockStyle.Right;
    this.buttonPanel.Location = new Point(626, 74);
    this.buttonPanel.Name = ResourceStrings.Lookup(-1333306053);
    this.buttonPanel.Size = new Size(115, 484);
    this.buttonPanel.TabIndex = 2;
    this.exportButton.Location = new Point(12, 448);
    this.exportButton.Name = ResourceStrings.Lookup(-1333299351);
    this.exportButton.Size = new Size(93, 27);
    this.exportButton.TabIndex = 5;
    this.exportButton.Text = ResourceStrings.Lookup(-1333299367);
    this.exportButton.UseVisualStyleBackColor = true;
    this.exportButton.Click += this.OnExportClick;
    this.importButton.Location = new Point(12, 411);
    this.importButton.Name = ResourceStrings.Lookup(-1333299378);
    this.importButton.Size = new Size(93, 27);
    this.importButton.TabIndex = 4;
    this.importButton.Text = ResourceStrings.Lookup(-1333299394);
    this.importButton.UseVisualStyleBackColor = true;
    this.importButton.Click += this.OnImportClick;
    this.deleteButton.Location = new Point(12, 374);
    this.deleteButton.Name = ResourceStrings.Lookup(-1333299409);
    this.deleteButton.Size = new Size(93, 27);
    this.deleteButton.TabIndex = 3;
    this.deleteButton.Text = ResourceStrings.Lookup(-1333299425);
    this.deleteButton.UseVisualStyleBackColor = true;
    this.deleteButton.Click += this.OnDeleteClick;
    this.cancelButton.DialogResult = DialogResult.Cancel;
    this.cancelButton.Location = new Point(12, 92);
    this.cancelButton.Name = ResourceStrings.Lookup(-1333306084);
    this.cancelButton.Size = new Size(93, 27);
    this.cancelButton.TabIndex = 2;
    this.cancelButton.Text = ResourceStrings.Lookup(-1333306097);
    this.cancelButton.UseVisualStyleBackColor = true;
    this.cancelButton.Click += this.OnCancelClick;
    this.newButton.Location = new Point(12, 55);
    this.newButton.Name = ResourceStrings.Lookup(-1333299448);
    this.newButton.Size = new Size(93, 27);
    this.newButton.TabIndex = 1;
    this.newButton.Text = ResourceStrings.Lookup(-1333299975);
    this.newButton.UseVisualStyleBackColor = true;
    this.newButton.Click += this.OnNewClick;
    this.selectButton.Location = new Point(12, 18);
    this.selectButton.Name = ResourceStrings.Lookup(-1333306638);
    this.selectButton.Size = new Size(93, 27);
    this.selectButton.TabIndex = 0;
    this.selectButton.Text = ResourceStrings.Lookup(-1333306642);
    this.selectButton.UseVisualStyleBackColor = true;
    this.selectButton.Click += this.OnSelectClick;
    this.mainPanel.Controls.Add(this.mainBevel);
    this.mainPanel.Controls.Add(this.infoPanel);
    this.mainPanel.Controls.Add(this.previewPanel);
    this.mainPanel.Controls.Add(this.countsPanel);
    this.mainPanel.Controls.Add(this.commentPanel);
    this.mainPanel.Controls.Add(this.itemsGrid);
    this.mainPanel.Dock = DockStyle.Fill;
    this.mainPanel.Location = new Point(0, 74);
    this.mainPanel.Name = ResourceStrings.Lookup(-1333299988);
    this.mainPanel.Size = new Size(626, 484);
    this.mainPanel.TabIndex = 3;
    this.infoPanel.Controls.Add(this.infoHeader);
    this.infoPanel.Controls.Add(this.idValueLabel);
    this.infoPanel.Controls.Add(this.idCaptionLabel);
    this.infoPanel.Controls.Add(this.stateValueLabel);
    this.infoPanel.Controls.Add(this.stateCaptionLabel);
    this.infoPanel.Location = new Point(469, 302);
    this.infoPanel.Name = ResourceStrings.Lookup(-1333300002);
    this.infoPanel.Size = new Size(145, 66);
    this.infoPanel.TabIndex = 10;
    this.idValueLabel.Location = new Point(105, 46);
    this.idValueLabel.Name = ResourceStrings.Lookup(-1333300021);
    this.idValueLabel.Size = new Size(40, 15);
    this.idValueLabel.TabIndex = 13;
    this.idValueLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.idValueLabel.TextAlign = ContentAlignment.TopRight;
    this.idCaptionLabel.AutoSize = true;
    this.idCaptionLabel.Location = new Point(0, 46);
    this.idCaptionLabel.Name = ResourceStrings.Lookup(-1333313088);
    this.idCaptionLabel.Size = new Size(76, 15);
    this.idCaptionLabel.TabIndex = 12;
    this.idCaptionLabel.Text = ResourceStrings.Lookup(-1333300040);
    this.stateValueLabel.Location = new Point(105, 28);
    this.stateValueLabel.Name = ResourceStrings.Lookup(-1333300071);
    this.stateValueLabel.Size = new Size(40, 15);
    this.stateValueLabel.TabIndex = 11;
    this.stateValueLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.stateValueLabel.TextAlign = ContentAlignment.TopRight;
    this.stateCaptionLabel.AutoSize = true;
    this.stateCaptionLabel.Location = new Point(0, 28);
    this.stateCaptionLabel.Name = ResourceStrings.Lookup(-1333313115);
    this.stateCaptionLabel.Size = new Size(68, 15);
    this.stateCaptionLabel.TabIndex = 4;
    this.stateCaptionLabel.Text = ResourceStrings.Lookup(-1333300084);
    this.previewPanel.Controls.Add(this.preview);
    this.previewPanel.Controls.Add(this.previewHeader);
    this.previewPanel.Location = new Point(469, 9);
    this.previewPanel.Name = ResourceStrings.Lookup(-1333300113);
    this.previewPanel.Size = new Size(145, 193);
    this.previewPanel.TabIndex = 9;
    this.countsPanel.Controls.Add(this.secondFactorValueLabel);
    this.countsPanel.Controls.Add(this.firstFactorValueLabel);
    this.countsPanel.Controls.Add(this.totalValueLabel);
    this.countsPanel.Controls.Add(this.countsHeader);
    this.countsPanel.Controls.Add(this.secondFactorCaptionLabel);
    this.countsPanel.Controls.Add(this.firstFactorCaptionLabel);
    this.countsPanel.Controls.Add(this.totalCaptionLabel);
    this.countsPanel.Location = new Point(469, 209);
    this.countsPanel.Name = ResourceStrings.Lookup(-1333300144);
    this.countsPanel.Size = new Size(145, 85);
    this.countsPanel.TabIndex = 8;
    this.secondFactorValueLabel.Location = new Point(105, 65);
    this.secondFactorValueLabel.Name = ResourceStrings.Lookup(-1333300154);
    this.secondFactorValueLabel.Size = new Size(40, 15);
    this.secondFactorValueLabel.TabIndex = 8;
    this.secondFactorValueLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.secondFactorValueLabel.TextAlign = ContentAlignment.TopRight;
    this.firstFactorValueLabel.Location = new Point(105, 46);
    this.firstFactorValueLabel.Name = ResourceStrings.Lookup(-1333300172);
    this.firstFactorValueLabel.Size = new Size(40, 15);
    this.firstFactorValueLabel.TabIndex = 7;
    this.firstFactorValueLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.firstFactorValueLabel.TextAlign = ContentAlignment.TopRight;
    this.totalValueLabel.Location = new Point(105, 28);
    this.totalValueLabel.Name = ResourceStrings.Lookup(-1333300198);
    this.totalValueLabel.Size = new Size(40, 15);
    this.totalValueLabel.TabIndex = 6;
    this.totalValueLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.totalValueLabel.TextAlign = ContentAlignment.TopRight;
    this.secondFactorCaptionLabel.AutoSize = true;
    this.secondFactorCaptionLabel.Location = new Point(0, 65);
    this.secondFactorCaptionLabel.Name = ResourceStrings.Lookup(-1333297533);
    this.secondFactorCaptionLabel.Size = new Size(73, 15);
    this.secondFactorCaptionLabel.TabIndex = 2;
    this.secondFactorCaptionLabel.Text = ResourceStrings.Lookup(-1333300221);
    this.firstFactorCaptionLabel.AutoSize = true;
    this.firstFactorCaptionLabel.Location = new Point(0, 46);
    this.firstFactorCaptionLabel.Name = ResourceStrings.Lookup(-1333297175);
    this.firstFactorCaptionLabel.Size = new Size(85, 15);
    this.firstFactorCaptionLabel.TabIndex = 1;
    this.firstFactorCaptionLabel.Text = ResourceStrings.Lookup(-1333299742);
    this.totalCaptionLabel.AutoSize = true;
    this.totalCaptionLabel.Location = new Point(0, 28);
    this.totalCaptionLabel.Name = ResourceStrings.Lookup(-1333297276);
    this.totalCaptionLabel.Size = new Size(89, 15);
    this.totalCaptionLabel.TabIndex = 0;
    this.totalCaptionLabel.Text = ResourceStrings.Lookup(-1333299775);
    this.commentPanel.Controls.Add(this.commentHeader);
    this.commentPanel.Controls.Add(this.commentLabel);
    this.commentPanel.Location = new Point(9, 252);
    this.commentPanel.Name = ResourceStrings.Lookup(-1333299816);
    this.commentPanel.Size = new Size(451, 223);
    this.commentPanel.TabIndex = 7;
    this.commentLabel.Location = new Point(0, 28);
    this.commentLabel.Name = ResourceStrings.Lookup(-1333299827);
    this.commentLabel.Size = new Size(448, 185);
    this.commentLabel.TabIndex = 4;
    this.commentLabel.Text = ResourceStrings.Lookup(-1333312170);
    this.itemsGrid.AllowUserToAddRows = false;
    this.itemsGrid.AllowUserToDeleteRows = false;
    this.itemsGrid.AllowUserToResizeColumns = false;
    this.itemsGrid.AllowUserToResizeRows = false;
    dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
    dataGridViewCellStyle.BackColor = SystemColors.Control;
    dataGridViewCellStyle.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    dataGridViewCellStyle.ForeColor = Color.Gray;
    dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
    dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
    dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
    this.itemsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
    this.itemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.itemsGrid.Columns.AddRange(new DataGridViewColumn[]
    {
      this.nameColumn
    });
    this.itemsGrid.EnableHeadersVisualStyles = false;
    this.itemsGrid.GridColor = Color.White;
    this.itemsGrid.Location = new Point(9, 9);
    this.itemsGrid.MultiSelect = false;
    this.itemsGrid.Name = ResourceStrings.Lookup(-1333306187);
    this.itemsGrid.ReadOnly = true;
    this.itemsGrid.RowHeadersVisible = false;
    this.itemsGrid.RowHeadersWidth = 21;
    this.itemsGrid.RowTemplate.Height = 21;
    this.itemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    this.itemsGrid.Size = new Size(448, 231);
    this.itemsGrid.TabIndex = 6;
    this.itemsGrid.CellFormatting += this.OnGridCellFormatting;
    this.itemsGrid.CellMouseDoubleClick += this.OnGridCellDoubleClick;
    this.itemsGrid.KeyDown += this.OnGridKeyDown;
    this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    this.nameColumn.DataPropertyName = ResourceStrings.Lookup(-1333306446);
    this.nameColumn.HeaderText = ResourceStrings.Lookup(-1333306675);
    this.nameColumn.Name = ResourceStrings.Lookup(-1333299861);
    this.nameColumn.ReadOnly = true;
    this.nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
    this.mainBevel.BevelStyle = BevelStyle.Lowered;
    this.mainBevel.BevelType = BevelType.TopLine;
    this.mainBevel.Dock = DockStyle.Top;
    this.mainBevel.HighlightColor = SystemColors.ButtonHighlight;
    this.mainBevel.Location = new Point(0, 0);
    this.mainBevel.Name = ResourceStrings.Lookup(-1333312807);
    this.mainBevel.ShadowColor = SystemColors.ButtonShadow;
    this.mainBevel.Size = new Size(626, 3);
    this.mainBevel.TabIndex = 11;
    this.mainBevel.Text = ResourceStrings.Lookup(-1333312807);
    this.infoHeader.SetCaption(ResourceStrings.Lookup(-1333299877));
    this.infoHeader.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    this.infoHeader.Location = new Point(0, 0);
    this.infoHeader.Name = ResourceStrings.Lookup(-1333299902);
    this.infoHeader.Size = new Size(143, 21);
    this.infoHeader.TabIndex = 14;
    this.preview.BackColor = SystemColors.Control;
    this.preview.ShowImage(ResourceStrings.Lookup(-1333299907));
    this.preview.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    this.preview.Location = new Point(0, 25);
    this.preview.Name = ResourceStrings.Lookup(-1333300616);
    this.preview.Size = new Size(143, 164);
    this.preview.TabIndex = 1;
    this.previewHeader.SetCaption(ResourceStrings.Lookup(-1333300631));
    this.previewHeader.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    this.previewHeader.Location = new Point(0, 0);
    this.previewHeader.Name = ResourceStrings.Lookup(-1333300654);
    this.previewHeader.Size = new Size(143, 21);
    this.previewHeader.TabIndex = 0;
    this.countsHeader.SetCaption(ResourceStrings.Lookup(-1333300659));
    this.countsHeader.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    this.countsHeader.Location = new Point(0, 0);
    this.countsHeader.Name = ResourceStrings.Lookup(-1333300683);
    this.countsHeader.Size = new Size(143, 21);
    this.countsHeader.TabIndex = 5;
    this.commentHeader.SetCaption(ResourceStrings.Lookup(-1333306765));
    this.commentHeader.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    this.commentHeader.Location = new Point(0, 0);
    this.commentHeader.Name = ResourceStrings.Lookup(-1333300700);
    this.commentHeader.Size = new Size(448, 21);
    this.commentHeader.TabIndex = 5;
    this.buttonLeftBevel.BevelStyle = BevelStyle.Lowered;
    this.buttonLeftBevel.BevelType = BevelType.Box;
    this.buttonLeftBevel.Dock = DockStyle.Left;
    this.buttonLeftBevel.HighlightColor = SystemColors.ButtonHighlight;
    this.buttonLeftBevel.Location = new Point(0, 3);
    this.buttonLeftBevel.Name = ResourceStrings.Lookup(-1333305687);
    this.buttonLeftBevel.ShadowColor = SystemColors.ButtonShadow;
    this.buttonLeftBevel.Size = new Size(2, 481);
    this.buttonLeftBevel.TabIndex = 7;
    this.buttonLeftBevel.Text = ResourceStrings.Lookup(-1333305687);
    this.buttonTopBevel.BevelStyle = BevelStyle.Lowered;
    this.buttonTopBevel.BevelType = BevelType.TopLine;
    this.buttonTopBevel.Dock = DockStyle.Top;
    this.buttonTopBevel.HighlightColor = SystemColors.ButtonHighlight;
    this.buttonTopBevel.Location = new Point(0, 0);
    this.buttonTopBevel.Name = ResourceStrings.Lookup(-1333306072);
    this.buttonTopBevel.ShadowColor = SystemColors.ButtonShadow;
    this.buttonTopBevel.Size = new Size(115, 3);
    this.buttonTopBevel.TabIndex = 6;
    this.buttonTopBevel.Text = ResourceStrings.Lookup(-1333306072);
    base.AcceptButton = this.selectButton;
    base.AutoScaleDimensions = new SizeF(7f, 15f);
    base.AutoScaleMode = AutoScaleMode.Font;
    base.CancelButton = this.cancelButton;
    base.ClientSize = new Size(741, 558);
    base.Controls.Add(this.mainPanel);
    base.Controls.Add(this.buttonPanel);
    base.Controls.Add(this.headerPanel);
    base.Font = new Font(ResourceStrings.Lookup(-1333305618), 9f);
    base.FormBorderStyle = FormBorderStyle.FixedSingle;
    base.Icon = (Icon)componentResourceManager.GetObject(ResourceStrings.Lookup(-1333306821));
    base.MaximizeBox = false;
    base.MinimizeBox = false;
    base.Name = ResourceStrings.Lookup(-1333300713);
    base.StartPosition = FormStartPosition.CenterScreen;
    this.Text = ResourceStrings.Lookup(-1333300232);
    base.Load += this.OnFormLoad;
    base.Shown += this.OnFormShown;
    this.headerPanel.ResumeLayout(false);
    ((ISupportInitialize)this.logoPictureBox).EndInit();
    this.buttonPanel.ResumeLayout(false);
    this.mainPanel.ResumeLayout(false);
    this.infoPanel.ResumeLayout(false);
    this.infoPanel.PerformLayout();
    this.previewPanel.ResumeLayout(false);
    this.countsPanel.ResumeLayout(false);
    this.countsPanel.PerformLayout();
    this.commentPanel.ResumeLayout(false);
    ((ISupportInitialize)this.itemsGrid).EndInit();
    base.ResumeLayout(false);
  }

  private ReportPicker owner;

  /// <summary>
  /// Created in InitializeBindings during Load, not in InitializeComponent, so it is null before
  /// the form loads.
  /// </summary>
  private BindingSource bindingSource;

  private IContainer components;

  private Panel headerPanel;

  private Panel buttonPanel;

  private Button cancelButton;

  private Button newButton;

  private Button selectButton;

  private Panel mainPanel;

  private DataGridView itemsGrid;

  private Panel commentPanel;

  private Label commentLabel;

  private Button deleteButton;

  private Button importButton;

  private Button exportButton;

  private Panel countsPanel;

  private Label secondFactorCaptionLabel;

  private Label firstFactorCaptionLabel;

  private Label totalCaptionLabel;

  private InputField countsHeader;

  private Label totalValueLabel;

  private Label secondFactorValueLabel;

  private Label firstFactorValueLabel;

  private Panel previewPanel;

  private PreviewBox preview;

  private InputField previewHeader;

  private InputField commentHeader;

  private Panel infoPanel;

  private InputField infoHeader;

  private Label idValueLabel;

  private Label idCaptionLabel;

  private Label stateValueLabel;

  private Label stateCaptionLabel;

  private PictureBox logoPictureBox;

  private Label titleLabel;

  private BevelControl mainBevel;

  private BevelControl buttonTopBevel;

  private BevelControl buttonLeftBevel;

  private DataGridViewTextBoxColumn nameColumn;
}
