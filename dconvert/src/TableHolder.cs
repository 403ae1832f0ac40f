/*
 * Keeps a reference to the DataTable supplied at construction.
 */
using System.Data;

internal sealed class TableHolder
{
    private DataTable table;

    public TableHolder(DataTable table)
    {
        this.table = table;
    }
}
