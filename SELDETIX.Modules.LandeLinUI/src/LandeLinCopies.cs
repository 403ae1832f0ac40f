/*
 * A card dialog for adjusting per-row quantities in a DataTable handed in through DataReport and
 * shown in the designer grid via a BindingSource. Toolbar buttons built in StartForm, keyboard
 * shortcuts and grid events all edit that one table in place: they set or step StavMJ, split a
 * row's Kopie value into a cloned row, toggle the boolean "marked" column and remove rows. Most
 * bulk actions work on the marked rows when any exist and otherwise on the current row or on every
 * row. UpdateControls needs both the buttons from StartForm and the binding source from
 * DataReport, so both must exist before the form is shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CSW.Controls;
using CSW.CSWSystemUI;
using DevExpress.XtraEditors;
using SELDETIX.Modules.LandeLin;

namespace SELDETIX.Modules.LandeLinUI;

/// <summary>
/// Formulář klonování v oknech.
/// </summary>
public partial class LandeLinCopies : CardForm
{
    private ToolStripButton btnSetDefault;

    private ToolStripButton btnSetFromStock;

    private ToolStripButton btnRemove;

    private ToolStripButton btnRemoveAll;

    private ToolStripButton btnIncrease;

    private ToolStripButton btnDecrease;

    private ToolStripButton btnSetQuantity;

    private ToolStripTextBox txtQuantity;

    private ToolStripButton btnCheckAll;

    private ToolStripButton btnUncheckAll;

    /// <summary>
    /// The table set through DataReport; every edit on the form goes straight into it.
    /// </summary>
    private DataTable dataTable;

    /// <summary>
    /// Chooses the column layout and description in SetupColumns and hides the "Přidat nový" button
    /// when it is GrFormat.
    /// </summary>
    private TypZdroje source;

    /// <summary>
    /// Recreated on each DataReport assignment; Count and Current drive the enable state and the
    /// single-row fallbacks.
    /// </summary>
    private BindingSource bindingSource;

    private bool specialMode;

    /// <summary>
    /// The Kopie value a row had when its edit began, captured in OnGridCellBeginEdit and used as
    /// the upper bound and split total in OnGridCellEndEdit and CloneCurrentRow.
    /// </summary>
    private decimal editedQuantity;

    /// <summary>
    /// Tracks whether Ctrl is held, updated on every form key down and key up, so a mouse click can
    /// tell a toggle-mark click from a plain one.
    /// </summary>
    private bool controlPressed;

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public LandeLinCopies(TypZdroje Zdroj, bool SpecialMode)
    {
        source = Zdroj;
        specialMode = SpecialMode;
        // InitializeComponent must run first, because SetupColumns looks up grid columns by the
        // names the designer gives them.
        InitializeComponent();
        SetupColumns();
    }

    private void SetupColumns()
    {
        // For GrFormat the grid shows StavMJ and the ucelAkce column, bound to the purpose of the
        // action.
        bool grFormat = source == TypZdroje.GrFormat;
        grid.Columns["Nazev"].Visible = !grFormat;
        grid.Columns["Muzes"].Visible = !grFormat;
        grid.Columns["StrediskoKod"].Visible = !grFormat;
        grid.Columns["Midas"].Visible = !grFormat;
        grid.Columns["PS_Stav"].Visible = !grFormat;
        grid.Columns["ucelAkce"].Visible = grFormat;
        // Kopie is editable only in special mode and never for GrFormat, so row splitting through
        // OnGridCellEndEdit is possible only then.
        grid.Columns["Kopie"].Visible = !grFormat && specialMode;
        if (specialMode)
        {
            lblDescription.Text = "Zpřesňte množství";
        }
        else
        {
            string sPopisek = "Zpřesněte množství pro jednotlivé produkty s ohledem na platné předpisy a legislativu";
            string sCisAkceLze;
            string sCisAkceNelze;
            sCisAkceNelze = "Nelze editovat v případě produktu použitého v Listin.s.asci";
            sCisAkceLze = "Pro volbu editace množství označte příslušný řádek";
            // For GrFormat the middle sentence is dropped, leaving only the general text and the
            // hint to select a row.
            lblDescription.Text = sPopisek + (grFormat ? "" : sCisAkceNelze) + sCisAkceLze;
        }
        lblDescription.Text += " .";
    }

    /// <summary>
    /// Datová struktura editovaného pohledu.
    /// </summary>
    public DataTable DataReport
    {
        get
        {
            return dataTable;
        }
        set
        {
            // Turning off auto-generation keeps only the designer columns, which bind to the table
            // through their DataPropertyName values.
            grid.AutoGenerateColumns = false;
            dataTable = value;
            bindingSource = new BindingSource();
            bindingSource.DataSource = dataTable;
            grid.DataSource = bindingSource;
        }
    }

    /// <summary>
    /// Pracovní metoda okna.
    /// </summary>
    public override void StartForm()
    {
        base.StartForm();
        tsmiOKandNext.Visible = false;
        tssbOKdefault.Text = "Potvrdit";
        tsmiOK.Text = "Potvrdit";
        biApply.Visible = false;
        tsbHelp.Visible = false;
        // Each image is taken by its key from the images list set up in the designer, so the key
        // names must match those entries.
        btnSetDefault = new ToolStripButton("Vybrat vše", images.Images["Vybrat_vse"], OnSetDefaultClick);
        CardTool.Items.Add(btnSetDefault);
        btnSetFromStock = new ToolStripButton("Přidat nový", images.Images["Pridej_novy"], OnSetFromStockClick);
        CardTool.Items.Add(btnSetFromStock);
        btnRemove = new ToolStripButton("Klonovat záznam", images.Images["Klonuj_zaznam"], OnRemoveClick);
        CardTool.Items.Add(btnRemove);
        btnIncrease = new ToolStripButton("Zvýšit", images.Images["sipka-nahoru_32x32.png"], OnIncreaseClick);
        CardTool.Items.Add(btnIncrease);
        btnDecrease = new ToolStripButton("Snížit", images.Images["sipka-dolu_32x32.png"], OnDecreaseClick);
        CardTool.Items.Add(btnDecrease);
        btnSetQuantity = new ToolStripButton("Nastavit", images.Images["Nestavet"], OnSetQuantityClick);
        btnSetQuantity.ToolTipText = "Nastavit množství pro všechny zvolené řádky";
        CardTool.Items.Add(btnSetQuantity);
        txtQuantity = new ToolStripTextBox();
        txtQuantity.Size = new global::System.Drawing.Size(30, txtQuantity.Height);
        CardTool.Items.Add(txtQuantity);
        btnRemoveAll = new ToolStripButton("Obnovit", null, OnRemoveAllClick);
        btnRemoveAll.ToolTipText = "Obnovení výchozího nastavení množství jak na druhu a stavu majetku";
        CardTool.Items.Add(btnRemoveAll);
        btnCheckAll = new ToolStripButton("Zaškrtnout vše", null, OnCheckAllClick);
        btnCheckAll.ToolTipText = "Zaškrtnout vše pro zpracování";
        CardTool.Items.Add(btnCheckAll);
        btnUncheckAll = new ToolStripButton("Odškrtnout vše", null, OnUncheckAllClick);
        btnUncheckAll.ToolTipText = "Odškrtnout vše pro zpracování";
        CardTool.Items.Add(btnUncheckAll);
        // Hidden for GrFormat; UpdateControls still sets its Enabled state.
        btnSetFromStock.Visible = source != TypZdroje.GrFormat;
    }

    private void UpdateControls()
    {
        int count = bindingSource.Count;
        bool enabled = true;
        // With an empty list every action, including confirm, is disabled, which keeps the
        // handlers that read bindingSource.Current from running without a row.
        if (count < 1)
        {
            enabled = false;
        }
        tssbOKdefault.Enabled = enabled;
        tsmiOK.Enabled = enabled;
        btnRemove.Enabled = enabled;
        btnSetDefault.Enabled = enabled;
        btnSetFromStock.Enabled = enabled;
        btnIncrease.Enabled = enabled;
        btnDecrease.Enabled = enabled;
        btnSetQuantity.Enabled = enabled;
        txtQuantity.Enabled = enabled;
        btnRemoveAll.Enabled = enabled;
        btnCheckAll.Enabled = enabled;
        btnUncheckAll.Enabled = enabled;
        lblStatus.Text = "Počet položek " + count;
    }

    /// <summary>
    /// With delAll every row is removed; otherwise the marked rows go, and only when none are
    /// marked is the current row removed. The Delete key, the "Klonovat záznam" button and the
    /// "Obnovit" button all end up here.
    /// </summary>
    private void RemoveRows(bool delAll)
    {
        if (delAll)
        {
            // Select returns an array snapshot, so removing rows while looping over it does not
            // disturb the enumeration.
            foreach (DataRow row in dataTable.Select(""))
            {
                dataTable.Rows.Remove(row);
            }
            // Committing right away leaves no rows in the Deleted state in the table.
            dataTable.AcceptChanges();
        }
        else if (HasMarkedRows())
        {
            foreach (DataRow row in dataTable.Select("marked = true"))
            {
                dataTable.Rows.Remove(row);
            }
            dataTable.AcceptChanges();
        }
        else
        {
            bindingSource.RemoveCurrent();
        }
        UpdateControls();
    }

    private bool HasMarkedRows()
    {
        return dataTable.Select("marked = true").Length != 0;
    }

    /// <summary>
    /// Splits the current row in two after its Kopie cell was edited: the clone keeps the entered
    /// value and the original gets the rest of editedQuantity. Example: a row with Kopie 10 edited
    /// to 4 gives a clone with 4, inserted just above, while the original becomes 10 − 4 = 6.
    /// </summary>
    private void CloneCurrentRow()
    {
        DataRowView dataRowView = (DataRowView)bindingSource.Current;
        DataRow original = dataRowView.Row;
        DataRow clone = dataTable.NewRow();
        for (int i = 0; i <= dataTable.Columns.Count - 1; i++)
        {
            clone[i] = original[i];
        }
        clone["marked"] = false;
        // A non-null sourceMarked marks the clone as derived, and OnGridCellBeginEdit then refuses
        // to edit its Kopie cell.
        clone["sourceMarked"] = original["marked"];
        original["Kopie"] = editedQuantity - (decimal)original["Kopie"];
        dataTable.Rows.InsertAt(clone, dataTable.Rows.IndexOf(original));
    }

    /// <summary>
    /// Nastavení editovaného množství.
    /// </summary>
    public void SetNumberCopies(bool SetStavMj, int Pocet)
    {
        bool marked = HasMarkedRows();
        foreach (DataRow dataRow in dataTable.Rows)
        {
            if (dataRow.RowState == DataRowState.Deleted)
            {
                continue;
            }
            if (!marked || (bool)dataRow["marked"])
            {
                if (SetStavMj)
                {
                    dataRow["StavMJ"] = dataRow["PS_Stav"];
                    // The cast expects StavMJ to hold an Int32 value.
                    if ((int)dataRow["StavMJ"] < 1)
                    {
                        dataRow["StavMJ"] = 1;
                    }
                }
                else
                {
                    if (Pocet < 1)
                    {
                        Pocet = 1;
                    }
                    dataRow["StavMJ"] = Pocet;
                }
            }
        }
        bindingSource.EndEdit();
    }

    /// <summary>
    /// Steps StavMJ by one on the marked rows, or on the current row when nothing is marked;
    /// decreasing stops at 1, so 1 stays 1.
    /// </summary>
    private void ChangeQuantity(bool upQuantity)
    {
        DataRow[] rows;
        if (HasMarkedRows())
        {
            rows = dataTable.Select("marked = true");
        }
        else
        {
            rows = new DataRow[1] { ((DataRowView)bindingSource.Current).Row };
        }
        foreach (DataRow dataRow in rows)
        {
            dataRow.BeginEdit();
            int quantity = (int)dataRow["StavMJ"];
            if (upQuantity)
            {
                quantity++;
            }
            else
            {
                quantity--;
                if (quantity < 1)
                {
                    quantity = 1;
                }
            }
            dataRow["StavMJ"] = quantity;
            // Committing each row sets its state back to Unchanged once the new value is stored.
            dataRow.AcceptChanges();
        }
        bindingSource.EndEdit();
    }

    private void OnSetDefaultClick(object sender, EventArgs e)
    {
        SetNumberCopies(SetStavMj: false, 1);
    }

    private void OnSetFromStockClick(object sender, EventArgs e)
    {
        SetNumberCopies(SetStavMj: true, 1);
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        RemoveRows(delAll: false);
    }

    private void OnRemoveAllClick(object sender, EventArgs e)
    {
        RemoveRows(delAll: true);
    }

    private void OnIncreaseClick(object sender, EventArgs e)
    {
        ChangeQuantity(upQuantity: true);
    }

    private void OnDecreaseClick(object sender, EventArgs e)
    {
        ChangeQuantity(upQuantity: false);
    }

    private void OnCheckAllClick(object sender, EventArgs e)
    {
        SetMarked(aState: true);
    }

    private void OnUncheckAllClick(object sender, EventArgs e)
    {
        SetMarked(aState: false);
    }

    /// <summary>
    /// An empty box only shows a notice, and text that is not an integer shows an error; a parsed
    /// value goes through SetNumberCopies, which applies the minimum of 1.
    /// </summary>
    private void OnSetQuantityClick(object sender, EventArgs e)
    {
        int quantity = 1;
        if (string.IsNullOrEmpty(txtQuantity.Text))
        {
            MessageBox.Show("Nemáte zadáno množství pro nastavení.", "Chybové okno", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (!int.TryParse(txtQuantity.Text, out quantity))
        {
            MessageBox.Show("Nemáte zadáno zadanou hodnotu do textového pole, která reprezentuje číslo.", "Chybová hláška", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            SetNumberCopies(SetStavMj: false, quantity);
        }
    }

    private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        DataRowView dataRowView = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
        // Convert.ToDecimal accepts both integer and decimal column types here, so any StavMJ
        // below 1 is raised to 1 after every cell edit.
        if (Convert.ToDecimal(dataRowView["StavMJ"]) < 1m)
        {
            dataRowView["StavMJ"] = 1;
        }
        if (grid.Columns[e.ColumnIndex].DataPropertyName == "Kopie")
        {
            decimal kopie = (decimal)dataRowView["Kopie"];
            // The new Kopie must be strictly between 0 and the value before the edit. Example:
            // with editedQuantity 5, entering 5 or 0 restores 5, while entering 2 splits the row
            // into 2 and 3.
            if (kopie <= 0m || kopie >= editedQuantity)
            {
                MessageBoxEx.ShowDialogEx("Zadané množství nemůže být větší než pracovní množství nebo menší než 0.", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataRowView["Kopie"] = editedQuantity;
            }
            else
            {
                CloneCurrentRow();
                UpdateControls();
            }
        }
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        grid.Select();
        UpdateControls();
    }

    /// <summary>
    /// Aplikování změn provedených ve formuláři.
    /// </summary>
    public override int ApplyNewValues()
    {
        // Returns −1 when the list is empty and 0 otherwise; the edits are already stored in the
        // table exposed by DataReport.
        int result = -1;
        if (bindingSource.Count < 1)
        {
            return result;
        }
        result = 0;
        return result;
    }

    private void OnGridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        DataRowView dataRowView = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
        if (grid.Columns[e.ColumnIndex].DataPropertyName == "Kopie")
        {
            // Rows made by CloneCurrentRow carry a sourceMarked value and cannot have their Kopie
            // edited.
            if (dataRowView["sourceMarked"] != DBNull.Value)
            {
                MessageBoxEx.ShowDialogEx("Množství je závislé na nadřazeném záznamu a tudíž nelze editovat.", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            // Recorded even when the edit was cancelled just above, so it always holds the Kopie
            // of the last row whose edit began.
            editedQuantity = (decimal)dataRowView["Kopie"];
        }
    }

    private void OnGridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        // The grid column is matched to its table column through DataPropertyName. Text that does
        // not parse as that column's Int32 or Decimal type is discarded with CancelEdit, and
        // e.Cancel keeps the cell from being left.
        if (dataTable.Columns[grid.Columns[e.ColumnIndex].DataPropertyName].DataType == Type.GetType("System.Int32") && !int.TryParse(e.FormattedValue.ToString(), out _))
        {
            grid.CancelEdit();
            e.Cancel = true;
        }
        if (dataTable.Columns[grid.Columns[e.ColumnIndex].DataPropertyName].DataType == Type.GetType("System.Decimal"))
        {
            if (!decimal.TryParse(e.FormattedValue.ToString(), out _))
            {
                grid.CancelEdit();
                e.Cancel = true;
            }
        }
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        controlPressed = e.Control;
        // Keys.Add and Keys.Subtract are the numeric keypad plus and minus, so Ctrl with them
        // marks or unmarks every row.
        if (e.KeyData == (Keys.Control | Keys.Add))
        {
            SetMarked(aState: true);
        }
        if (e.KeyData == (Keys.Control | Keys.Subtract))
        {
            SetMarked(aState: false);
        }
        if (e.KeyCode == Keys.Return)
        {
            tsmiOK.PerformClick();
        }
        // Delete is left alone while the quantity text box is selected, so it can still erase
        // typed digits there.
        if (e.KeyCode == Keys.Delete && !txtQuantity.Selected)
        {
            btnRemove.PerformClick();
        }
    }

    /// <summary>
    /// Marked rows are drawn grey with white text; the handlers that toggle "marked" invalidate or
    /// refresh the grid so this runs again.
    /// </summary>
    private void OnGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
        {
            DataRowView dataRowView = (grid.Rows[e.RowIndex].DataBoundItem as DataRowView);
            // The bool cast expects "marked" to be filled for every row.
            if (dataRowView != null && (bool)dataRowView["marked"])
            {
                e.CellStyle.BackColor = global::System.Drawing.Color.Gray;
                e.CellStyle.ForeColor = global::System.Drawing.Color.White;
            }
        }
    }

    private void OnGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Header cells have index −1 and are skipped; only clicks made with Ctrl held toggle the
        // row's mark.
        if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && controlPressed)
        {
            ((grid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row)["marked"] = !(bool)((grid.Rows[e.RowIndex].DataBoundItem as DataRowView).Row)["marked"];
            grid.InvalidateRow(e.RowIndex);
        }
    }

    private void OnFormKeyUp(object sender, KeyEventArgs e)
    {
        controlPressed = e.Control;
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        // Shift with Up or Down toggles the mark of the current row, and an empty list is ignored.
        if (e.KeyData == (Keys.Shift | Keys.Down))
        {
            if (bindingSource.Count < 1)
            {
                return;
            }
            ((bindingSource.Current as DataRowView).Row)["marked"] = !(bool)((bindingSource.Current as DataRowView).Row)["marked"];
            grid.InvalidateRow(grid.CurrentRow.Index);
        }
        if (e.KeyData == (Keys.Shift | Keys.Up))
        {
            if (bindingSource.Count < 1)
            {
                return;
            }
            ((bindingSource.Current as DataRowView).Row)["marked"] = !(bool)((bindingSource.Current as DataRowView).Row)["marked"];
            grid.InvalidateRow(grid.CurrentRow.Index);
        }
    }

    /// <summary>
    /// Writes the same state to every row the binding source shows, then refreshes the grid so
    /// CellFormatting repaints all rows.
    /// </summary>
    private void SetMarked(bool aState)
    {
        if (bindingSource.Count < 1)
        {
            return;
        }
        for (int i = 0; i < bindingSource.Count; i++)
        {
            ((DataRowView)bindingSource[i]).Row["marked"] = aState;
        }
        grid.Refresh();
    }
}
