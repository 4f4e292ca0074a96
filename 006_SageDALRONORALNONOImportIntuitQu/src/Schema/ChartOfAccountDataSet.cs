/*
 * Defines a DataSet with a single table named ChartOfAccount, whose rows are ChartOfAccountRow
 * objects with typed accessors over nine columns. The constructors add the table and declare its
 * columns in order. Row creation goes through NewRowFromBuilder, so indexer and enumerator results
 * can be cast to ChartOfAccountRow.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class ChartOfAccountDataSet : DataSet
    {
        public ChartOfAccountDataSet()
        {
            this.DataSetName = "ChartOfAccountDataSet";
            // The ChartOfAccountTable property finds this table by the name "ChartOfAccount" set
            // in its constructor, not by the property's own name.
            base.Tables.Add(new ChartOfAccountDataTable());
        }

        public ChartOfAccountDataTable ChartOfAccountTable
        {
            get { return ((ChartOfAccountDataTable)(base.Tables["ChartOfAccount"])); }
        }

        public class ChartOfAccountDataTable : DataTable, System.Collections.IEnumerable
        {
            public ChartOfAccountDataTable()
            {
                this.TableName = "ChartOfAccount";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "FullName", typeof(string), "sFullName");
                // Parent is a plain int column, and this data set declares no DataRelation, so
                // links between accounts exist only as key values.
                SchemaColumns.Add(this, "Parent", typeof(int), "kParent");
                SchemaColumns.Add(this, "AccountType", typeof(string), "sAcctType");
                SchemaColumns.Add(this, "SpecialAccount", typeof(string), "sSpecialAcct");
                // Balance is the only decimal column; the other columns are int or string.
                SchemaColumns.Add(this, "Balance", typeof(decimal), "mBalance");
                SchemaColumns.Add(this, "Currency", typeof(int), "kCurrency");
                // Inactive is typed string, not bool, so callers compare text rather than test a
                // flag.
                SchemaColumns.Add(this, "Inactive", typeof(string), "bHidden");
                SchemaColumns.Add(this, "Note", typeof(string), "sNote");
            }

            /// <summary>
            /// Returns the row at the position cast to ChartOfAccountRow, which holds for rows the
            /// table built itself.
            /// </summary>
            public ChartOfAccountRow this[int index]
            {
                get { return ((ChartOfAccountRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this whenever it creates a row, so rows from NewRow are
                // ChartOfAccountRow.
                return new ChartOfAccountRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ChartOfAccountRow);
            }
        }

        public class ChartOfAccountRow : DataRow
        {
            internal ChartOfAccountRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // Reading a column that holds DBNull throws InvalidCastException here and in every
                // getter of this row, whether int, decimal or string.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string FullName
            {
                get { return ((string)(this["FullName"])); }
                set { this["FullName"] = value; }
            }

            public int Parent
            {
                get { return ((int)(this["Parent"])); }
                set { this["Parent"] = value; }
            }

            public string AccountType
            {
                get { return ((string)(this["AccountType"])); }
                set { this["AccountType"] = value; }
            }

            public string SpecialAccount
            {
                get { return ((string)(this["SpecialAccount"])); }
                set { this["SpecialAccount"] = value; }
            }

            public decimal Balance
            {
                get { return ((decimal)(this["Balance"])); }
                set { this["Balance"] = value; }
            }

            public int Currency
            {
                get { return ((int)(this["Currency"])); }
                set { this["Currency"] = value; }
            }

            public string Inactive
            {
                get { return ((string)(this["Inactive"])); }
                set { this["Inactive"] = value; }
            }

            public string Note
            {
                get { return ((string)(this["Note"])); }
                set { this["Note"] = value; }
            }
        }
    }
}
