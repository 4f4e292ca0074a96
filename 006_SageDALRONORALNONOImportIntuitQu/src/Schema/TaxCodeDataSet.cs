/*
 * Defines a typed DataSet with one TaxCode table describing tax codes by key, name, description,
 * two rates and three further settings. Every column except Key is declared as a string, including
 * the rates and the GSTExempt, PSTExempt and CalcProv fields. TaxCodeRow therefore hands them back
 * as text, and any numeric or true/false meaning is left to the caller. Rows are created as
 * TaxCodeRow through NewRowFromBuilder, and each property reads the column whose name is declared
 * in the table constructor.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class TaxCodeDataSet : DataSet
    {
        /// <summary>
        /// The TaxCode table is registered once here, so the TaxCode property finds it by name for
        /// the life of the set.
        /// </summary>
        public TaxCodeDataSet()
        {
            this.DataSetName = "TaxCodeDataSet";
            base.Tables.Add(new TaxCodeDataTable());
        }

        public TaxCodeDataTable TaxCode
        {
            // Returns null instead of throwing if no table named TaxCode exists, so this name and
            // the constructor's TableName must change together.
            get { return ((TaxCodeDataTable)(base.Tables["TaxCode"])); }
        }

        public class TaxCodeDataTable : DataTable, System.Collections.IEnumerable
        {
            public TaxCodeDataTable()
            {
                this.TableName = "TaxCode";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                SchemaColumns.Add(this, "Description", typeof(string), "sDesc");
                // Both rates are declared as strings, so a rate such as "7.5" is stored and
                // returned as that text, not as a number.
                SchemaColumns.Add(this, "GSTRate", typeof(string), "sGSTRate");
                SchemaColumns.Add(this, "PSTRate", typeof(string), "sPSTRate");
                // These three columns are declared as strings, not bools, so TaxCodeRow returns
                // their stored text and a caller must interpret it.
                SchemaColumns.Add(this, "GSTExempt", typeof(string), "bGSTExempt");
                SchemaColumns.Add(this, "PSTExempt", typeof(string), "bPSTExempt");
                SchemaColumns.Add(this, "CalcProv", typeof(string), "bCalcProv");
            }

            public TaxCodeRow this[int index]
            {
                // Throws for an index outside 0 to Rows.Count − 1.
                get { return ((TaxCodeRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable.NewRow calls this, so every row the table creates is a TaxCodeRow.
                return new TaxCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TaxCodeRow);
            }
        }

        public class TaxCodeRow : DataRow
        {
            internal TaxCodeRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }

            public string Description
            {
                get { return ((string)(this["Description"])); }
                set { this["Description"] = value; }
            }

            public string GSTRate
            {
                // Returns the rate text exactly as stored, and throws if the column holds DBNull.
                get { return ((string)(this["GSTRate"])); }
                set { this["GSTRate"] = value; }
            }

            public string PSTRate
            {
                get { return ((string)(this["PSTRate"])); }
                set { this["PSTRate"] = value; }
            }

            public string GSTExempt
            {
                get { return ((string)(this["GSTExempt"])); }
                set { this["GSTExempt"] = value; }
            }

            public string PSTExempt
            {
                get { return ((string)(this["PSTExempt"])); }
                set { this["PSTExempt"] = value; }
            }

            public string CalcProv
            {
                get { return ((string)(this["CalcProv"])); }
                set { this["CalcProv"] = value; }
            }
        }
    }
}
