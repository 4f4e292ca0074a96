namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    /// Builds the columns of the typed tables: the column name is the typed row's property, the
    /// caption the reader's field name that fills it. A flag column starts out false.
    /// </summary>
    internal static class SchemaColumns
    {
        internal static DataColumn Add(DataTable table, string name, Type type, string caption)
        {
            DataColumn column = new DataColumn(name, type, null, MappingType.Element);
            column.Caption = caption;
            if (type == typeof(bool))
            {
                column.DefaultValue = false;
            }
            table.Columns.Add(column);
            return column;
        }
    }
}
