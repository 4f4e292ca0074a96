/*
 * Defines a typed DataSet with one PayrollYTD table of two int columns, Key and Employee. It
 * follows the same pattern as the other schema sets: the set's constructor registers the table,
 * NewRowFromBuilder makes each new row a PayrollYTDRow, and the row's properties read columns by
 * the names declared in the table constructor.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data: one year-to-date payroll record per employee.
    ///</summary>
    public class PayrollYTDDataSet : DataSet
    {
        public PayrollYTDDataSet()
        {
            this.DataSetName = "PayrollYTDDataSet";
            base.Tables.Add(new PayrollYTDDataTable());
        }

        public PayrollYTDDataTable PayrollYTD
        {
            // Returns null rather than throwing if no table named PayrollYTD is registered, so
            // this name must match the one set in the table constructor.
            get { return ((PayrollYTDDataTable)(base.Tables["PayrollYTD"])); }
        }

        public class PayrollYTDDataTable : DataTable, System.Collections.IEnumerable
        {
            public PayrollYTDDataTable()
            {
                this.TableName = "PayrollYTD";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Employee", typeof(int), "kEmployee");
            }

            public PayrollYTDRow this[int index]
            {
                get { return ((PayrollYTDRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable.NewRow calls this, so every row here is a PayrollYTDRow and the
                // indexer's cast holds.
                return new PayrollYTDRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PayrollYTDRow);
            }
        }

        public class PayrollYTDRow : DataRow
        {
            internal PayrollYTDRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public int Employee
            {
                // Employee is read by unboxing, so it throws if the column holds DBNull instead of
                // an int.
                get { return ((int)(this["Employee"])); }
                set { this["Employee"] = value; }
            }
        }
    }
}
