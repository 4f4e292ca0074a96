/*
 * Defines a typed DataSet with one table of payment terms: a key, a name, day counts held as
 * shorts, a discount percentage and a date flag kept as text. The set constructor adds the table,
 * the table declares its columns through SchemaColumns.Add, and rows are created as
 * PaymentTermsRow, whose properties cast each column by name.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class PaymentTermsDataSet : DataSet
    {
        public PaymentTermsDataSet()
        {
            this.DataSetName = "PaymentTermsDataSet";
            // The PaymentTerms property finds this table by the name "PaymentTerms"; without it,
            // that property returns null.
            base.Tables.Add(new PaymentTermsDataTable());
        }

        public PaymentTermsDataTable PaymentTerms
        {
            get { return ((PaymentTermsDataTable)(base.Tables["PaymentTerms"])); }
        }

        public class PaymentTermsDataTable : DataTable, System.Collections.IEnumerable
        {
            public PaymentTermsDataTable()
            {
                this.TableName = "PaymentTerms";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                // The day columns are short to match the (short) casts in their properties. A
                // boxed int stored there would make those reads throw InvalidCastException.
                SchemaColumns.Add(this, "DueDays", typeof(short), "nDueDays");
                SchemaColumns.Add(this, "DiscountDays", typeof(short), "nDiscDays");
                // DiscountPercent and DateDriven are string columns, so their values are read and
                // written as text.
                SchemaColumns.Add(this, "DiscountPercent", typeof(string), "sDiscPct");
                SchemaColumns.Add(this, "DateDriven", typeof(string), "bDateDriven");
                SchemaColumns.Add(this, "DiscountBefore", typeof(short), "nDiscBefore");
            }

            /// <summary>
            /// Zero-based; an index outside 0..Count-1 throws IndexOutOfRangeException.
            /// </summary>
            public PaymentTermsRow this[int index]
            {
                get { return ((PaymentTermsRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Routes all row creation to PaymentTermsRow, which keeps the indexer cast valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentTermsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentTermsRow);
            }
        }

        /// <summary>
        /// A single payment term. Reading DBNull through any property throws InvalidCastException.
        /// </summary>
        public class PaymentTermsRow : DataRow
        {
            internal PaymentTermsRow(DataRowBuilder rb) : base(rb)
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

            /// <summary>
            /// The setter takes a short, so 30 days is passed as (short)30.
            /// </summary>
            public short DueDays
            {
                get { return ((short)(this["DueDays"])); }
                set { this["DueDays"] = value; }
            }

            public short DiscountDays
            {
                get { return ((short)(this["DiscountDays"])); }
                set { this["DiscountDays"] = value; }
            }

            public string DiscountPercent
            {
                get { return ((string)(this["DiscountPercent"])); }
                set { this["DiscountPercent"] = value; }
            }

            public string DateDriven
            {
                get { return ((string)(this["DateDriven"])); }
                set { this["DateDriven"] = value; }
            }

            public short DiscountBefore
            {
                get { return ((short)(this["DiscountBefore"])); }
                set { this["DiscountBefore"] = value; }
            }
        }
    }
}
