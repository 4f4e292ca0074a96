/*
 * Defines a DataSet with one table named Company, made of twelve string columns for the company's
 * names, address and phone numbers, read and written through CompanyRow properties. The data set
 * constructor adds the table, and the table constructor declares the columns in order.
 * NewRowFromBuilder and GetRowType make every row the table creates a CompanyRow.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class CompanyDataSet : DataSet
    {
        public CompanyDataSet()
        {
            this.DataSetName = "CompanyDataSet";
            // The Company property looks the table up by the name "Company", which the table
            // constructor sets; if the two names differ, the property returns null.
            base.Tables.Add(new CompanyDataTable());
        }

        public CompanyDataTable Company
        {
            get { return ((CompanyDataTable)(base.Tables["Company"])); }
        }

        public class CompanyDataTable : DataTable, System.Collections.IEnumerable
        {
            public CompanyDataTable()
            {
                this.TableName = "Company";
                // Unlike the other tables here, there is no Key column and every column is a
                // string. Columns get ordinals in call order, from CompanyName at 0 through
                // PhoneFax at 11.
                SchemaColumns.Add(this, "CompanyName", typeof(string), "sCompanyName");
                SchemaColumns.Add(this, "LegalName", typeof(string), "sLegalName");
                // Three free address lines come first, then the legal address split into line,
                // city, state, zip and country.
                SchemaColumns.Add(this, "Address1", typeof(string), "sAddr1");
                SchemaColumns.Add(this, "Address2", typeof(string), "sAddr2");
                SchemaColumns.Add(this, "Address3", typeof(string), "sAddr3");
                SchemaColumns.Add(this, "LegalAddr1", typeof(string), "sLegalAddr1");
                SchemaColumns.Add(this, "LegalCity", typeof(string), "sLegalCity");
                SchemaColumns.Add(this, "LegalState", typeof(string), "sLegalState");
                SchemaColumns.Add(this, "LegalZip", typeof(string), "sLegalZip");
                SchemaColumns.Add(this, "LegalCountry", typeof(string), "sLegalCountry");
                SchemaColumns.Add(this, "Phone", typeof(string), "sPhone");
                SchemaColumns.Add(this, "PhoneFax", typeof(string), "sFax");
            }

            /// <summary>
            /// The cast to CompanyRow holds for rows the table created, since NewRowFromBuilder
            /// builds them.
            /// </summary>
            public CompanyRow this[int index]
            {
                get { return ((CompanyRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Makes foreach over the table yield its rows directly.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this to build each new row, for example from NewRow.
                return new CompanyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CompanyRow);
            }
        }

        public class CompanyRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come only from the table.
            /// </summary>
            internal CompanyRow(DataRowBuilder rb) : base(rb)
            {
            }

            public string CompanyName
            {
                // The (string) cast throws InvalidCastException when the column holds DBNull, so
                // check IsNull wherever a value may be absent; every string getter of this row
                // behaves the same way.
                get { return ((string)(this["CompanyName"])); }
                set { this["CompanyName"] = value; }
            }

            public string LegalName
            {
                get { return ((string)(this["LegalName"])); }
                set { this["LegalName"] = value; }
            }

            public string Address1
            {
                get { return ((string)(this["Address1"])); }
                set { this["Address1"] = value; }
            }

            public string Address2
            {
                get { return ((string)(this["Address2"])); }
                set { this["Address2"] = value; }
            }

            public string Address3
            {
                get { return ((string)(this["Address3"])); }
                set { this["Address3"] = value; }
            }

            public string LegalAddr1
            {
                get { return ((string)(this["LegalAddr1"])); }
                set { this["LegalAddr1"] = value; }
            }

            public string LegalCity
            {
                get { return ((string)(this["LegalCity"])); }
                set { this["LegalCity"] = value; }
            }

            public string LegalState
            {
                get { return ((string)(this["LegalState"])); }
                set { this["LegalState"] = value; }
            }

            public string LegalZip
            {
                get { return ((string)(this["LegalZip"])); }
                set { this["LegalZip"] = value; }
            }

            public string LegalCountry
            {
                get { return ((string)(this["LegalCountry"])); }
                set { this["LegalCountry"] = value; }
            }

            public string Phone
            {
                get { return ((string)(this["Phone"])); }
                set { this["Phone"] = value; }
            }

            public string PhoneFax
            {
                get { return ((string)(this["PhoneFax"])); }
                set { this["PhoneFax"] = value; }
            }
        }
    }
}
