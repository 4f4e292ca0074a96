/*
 * Defines a typed DataSet with one "VendorType" table of an int Key and a string Name, built the
 * same way as the vendor set. The constructor registers the table, the table declares its columns,
 * and its row factory makes every row a VendorTypeRow. The VendorType property finds the table by
 * name, and the row properties index columns by the same strings, which must match those passed to
 * SchemaColumns.Add.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class VendorTypeDataSet : DataSet
    {
        public VendorTypeDataSet()
        {
            this.DataSetName = "VendorTypeDataSet";
            base.Tables.Add(new VendorTypeDataTable());
        }

        public VendorTypeDataTable VendorType
        {
            get { return ((VendorTypeDataTable)(base.Tables["VendorType"])); }
        }

        public class VendorTypeDataTable : DataTable, System.Collections.IEnumerable
        {
            public VendorTypeDataTable()
            {
                this.TableName = "VendorType";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates every row. An index outside the row
            /// range throws from Rows.
            /// </summary>
            public VendorTypeRow this[int index]
            {
                get { return ((VendorTypeRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VendorTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VendorTypeRow);
            }
        }

        public class VendorTypeRow : DataRow
        {
            internal VendorTypeRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // A DBNull in Key or Name makes the typed getters throw InvalidCastException.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }
        }
    }
}
