// Stand-in for the host accounting program's list window: the records of one kind from the loaded
// agenda file in a grid, with the user's selection. Called members only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CSW.CSWSystem;
using CSW.CSWSystem.Interfaces;
using CSW.Modules.EconomicBase.Interfaces;

namespace CSW.CSWSystem.Interfaces
{
    /// <summary>The records a host list shows, in list order, with its selection.</summary>
    public interface IS5ListObject
    {
        Type ObjectType { get; }

        IList<Guid> IDs { get; }

        IList<Guid> SelectedIDs { get; }

        Guid ActualID { get; }
    }
}

namespace CSW.CSWSystemUI
{
    public class ListForm : Form, IS5ListObject
    {
        private readonly DataGridView grid = new DataGridView();

        public ListForm(Type objectType)
        {
            ObjectType = objectType;
            Text = objectType.Name;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Columns.Add("ID", "ID");
            grid.Columns.Add("Nazev", "Číslo / název");
            foreach (S5Object zaznam in AgendaFile.Seznam<S5Object>().Where(z => z.GetType() == objectType))
            {
                string nazev = zaznam is IDoklad doklad ? doklad.CisloDokladu : Convert.ToString(objectType.GetProperty("Nazev")?.GetValue(zaznam));
                grid.Rows.Add(zaznam.ID, nazev);
            }
            Controls.Add(grid);
        }

        public IS5ListObject ListObject => this;

        public Type ObjectType { get; }

        public IList<Guid> IDs => grid.Rows.Cast<DataGridViewRow>().Select(r => (Guid)r.Cells[0].Value).ToList();

        public IList<Guid> SelectedIDs => grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Select(r => (Guid)r.Cells[0].Value).ToList();

        public Guid ActualID => grid.CurrentRow == null ? Guid.Empty : (Guid)grid.CurrentRow.Cells[0].Value;

        /// <summary>Selects the rows at the given positions (0-based); the first becomes current.</summary>
        public void Select(IList<int> rows)
        {
            grid.CurrentCell = grid.Rows[rows[0]].Cells[1];
            grid.ClearSelection();
            foreach (int row in rows)
            {
                grid.Rows[row].Selected = true;
            }
        }
    }
}
