/*
 * Defines a typed DataSet with one PriceLevel table holding a key, a name and an adjustment
 * percentage, read and written through PriceLevelRow properties. The table's NewRowFromBuilder
 * override makes every new row a PriceLevelRow, and the indexer's cast depends on that.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class PriceLevelDataSet : DataSet
    {
        public PriceLevelDataSet()
        {
            this.DataSetName = "PriceLevelDataSet";
            base.Tables.Add(new PriceLevelDataTable());
        }

        public PriceLevelDataTable PriceLevel
        {
            // Finds the table by the TableName set in its constructor, and returns null instead of
            // throwing if the two names ever differ.
            get { return ((PriceLevelDataTable)(base.Tables["PriceLevel"])); }
        }

        public class PriceLevelDataTable : DataTable, System.Collections.IEnumerable
        {
            public PriceLevelDataTable()
            {
                this.TableName = "PriceLevel";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                // AdjustPercent is declared as a string, so the value is kept as text and any
                // arithmetic on it needs parsing first.
                SchemaColumns.Add(this, "AdjustPercent", typeof(string), "sAdjustPct");
            }

            public PriceLevelRow this[int index]
            {
                // Throws when index is negative or not less than Rows.Count.
                get { return ((PriceLevelRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PriceLevelRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PriceLevelRow);
            }
        }

        public class PriceLevelRow : DataRow
        {
            internal PriceLevelRow(DataRowBuilder rb) : base(rb)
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

            public string AdjustPercent
            {
                // The cast throws, rather than returning null, when the column holds DBNull.
                get { return ((string)(this["AdjustPercent"])); }
                set { this["AdjustPercent"] = value; }
            }
        }
    }
}
