/*
 * Defines a typed DataSet with one ShipVia table of a key and a name. It follows the same
 * construction path as the other schema sets: register the table, create typed rows through
 * NewRowFromBuilder, and read columns by the names declared in the table constructor.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class ShipViaDataSet : DataSet
    {
        public ShipViaDataSet()
        {
            this.DataSetName = "ShipViaDataSet";
            base.Tables.Add(new ShipViaDataTable());
        }

        public ShipViaDataTable ShipVia
        {
            get { return ((ShipViaDataTable)(base.Tables["ShipVia"])); }
        }

        public class ShipViaDataTable : DataTable, System.Collections.IEnumerable
        {
            public ShipViaDataTable()
            {
                this.TableName = "ShipVia";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
            }

            public ShipViaRow this[int index]
            {
                get { return ((ShipViaRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Yields the rows as plain objects in Rows order, so a foreach over the table must
            /// cast each item to ShipViaRow.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ShipViaRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ShipViaRow);
            }
        }

        public class ShipViaRow : DataRow
        {
            internal ShipViaRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // Key unboxes an int and throws if the column holds DBNull or a value of any other
                // type.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                // Name throws on read if the column holds DBNull rather than a string.
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }
        }
    }
}
