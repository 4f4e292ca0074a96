/*
 * Defines a DataSet with one table named CustomerJob for customers and their jobs: 43 columns read
 * and written through CustomerJobRow properties. The data set constructor adds the table, and the
 * table constructor declares the columns in order. NewRowFromBuilder and GetRowType make DataTable
 * create CustomerJobRow instances, which the indexer and enumerator rely on. Parent and NestLevel
 * are plain int columns, and no DataRelation is declared. Every getter casts the stored object to
 * the property's type, so reading a column that holds DBNull throws.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class CustomerJobDataSet : DataSet
    {
        public CustomerJobDataSet()
        {
            this.DataSetName = "CustomerJobDataSet";
            // Added under the name "CustomerJob"; the CustomerJob property finds the table by that
            // string, so renaming TableName alone makes the property return null.
            base.Tables.Add(new CustomerJobDataTable());
        }

        public CustomerJobDataTable CustomerJob
        {
            get { return ((CustomerJobDataTable)(base.Tables["CustomerJob"])); }
        }

        public class CustomerJobDataTable : DataTable, System.Collections.IEnumerable
        {
            public CustomerJobDataTable()
            {
                this.TableName = "CustomerJob";
                // Columns get ordinals in call order: Key 0, Name 1, FullName 2, Parent 3, and so
                // on up to CustomField15 at 42. Each call also passes a second name string
                // alongside the column name.
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                SchemaColumns.Add(this, "FullName", typeof(string), "sFullName");
                // Parent and NestLevel are plain int columns, and this data set declares no
                // DataRelation, so any parent lookup has to go through the key values.
                SchemaColumns.Add(this, "Parent", typeof(int), "kParent");
                SchemaColumns.Add(this, "NestLevel", typeof(int), "nNestLevel");
                // Five billing address lines, all strings, at ordinals 5 to 9.
                SchemaColumns.Add(this, "BillAddress1", typeof(string), "sBAddr1");
                SchemaColumns.Add(this, "BillAddress2", typeof(string), "sBAddr2");
                SchemaColumns.Add(this, "BillAddress3", typeof(string), "sBAddr3");
                SchemaColumns.Add(this, "BillAddress4", typeof(string), "sBAddr4");
                SchemaColumns.Add(this, "BillAddress5", typeof(string), "sBAddr5");
                // Phone, Phone2, PhoneFax, Email and Contact follow as five string columns at
                // ordinals 10 to 14.
                SchemaColumns.Add(this, "Phone", typeof(string), "sPhone");
                SchemaColumns.Add(this, "Phone2", typeof(string), "sPhone2");
                SchemaColumns.Add(this, "PhoneFax", typeof(string), "sFax");
                SchemaColumns.Add(this, "Email", typeof(string), "sEmail");
                SchemaColumns.Add(this, "Contact", typeof(string), "sContact");
                // CreditLimit, at ordinal 15, is the table's only decimal column.
                SchemaColumns.Add(this, "CreditLimit", typeof(decimal), "mCreditLimit");
                SchemaColumns.Add(this, "Currency", typeof(int), "kCurrency");
                // InActive is a string column rather than a bool, so its value is text to compare,
                // not a flag.
                SchemaColumns.Add(this, "InActive", typeof(string), "bHidden");
                SchemaColumns.Add(this, "Notes", typeof(string), "sNotes");
                // Terms and TaxCode are int columns at ordinals 19 and 20.
                SchemaColumns.Add(this, "Terms", typeof(int), "kTerms");
                SchemaColumns.Add(this, "TaxCode", typeof(int), "kTaxCode");
                // PriceLevel is typed short and SalesRepKey uint, unlike the int key columns
                // around them, and their getters unbox to exactly those types.
                SchemaColumns.Add(this, "PriceLevel", typeof(short), "kPriceLevel");
                SchemaColumns.Add(this, "SalesRepKey", typeof(uint), "kSalesRep");
                SchemaColumns.Add(this, "JobDescription", typeof(string), "sJobDesc");
                SchemaColumns.Add(this, "JobStatus", typeof(string), "sJobStatus");
                // Three DateTime columns for job start, projected end and actual end. When one
                // holds DBNull, its getter throws InvalidCastException, so check IsNull first.
                SchemaColumns.Add(this, "JobStart", typeof(DateTime), "dJobStart");
                SchemaColumns.Add(this, "JobProjectedEnd", typeof(DateTime), "dJobProjEnd");
                SchemaColumns.Add(this, "JobActualEnd", typeof(DateTime), "dJobEnd");
                // Fifteen generic string columns, CustomField1 through CustomField15, at ordinals
                // 28 to 42.
                SchemaColumns.Add(this, "CustomField1", typeof(string), "sCustFld1");
                SchemaColumns.Add(this, "CustomField2", typeof(string), "sCustFld2");
                SchemaColumns.Add(this, "CustomField3", typeof(string), "sCustFld3");
                SchemaColumns.Add(this, "CustomField4", typeof(string), "sCustFld4");
                SchemaColumns.Add(this, "CustomField5", typeof(string), "sCustFld5");
                SchemaColumns.Add(this, "CustomField6", typeof(string), "sCustFld6");
                SchemaColumns.Add(this, "CustomField7", typeof(string), "sCustFld7");
                SchemaColumns.Add(this, "CustomField8", typeof(string), "sCustFld8");
                SchemaColumns.Add(this, "CustomField9", typeof(string), "sCustFld9");
                SchemaColumns.Add(this, "CustomField10", typeof(string), "sCustFld10");
                SchemaColumns.Add(this, "CustomField11", typeof(string), "sCustFld11");
                SchemaColumns.Add(this, "CustomField12", typeof(string), "sCustFld12");
                SchemaColumns.Add(this, "CustomField13", typeof(string), "sCustFld13");
                SchemaColumns.Add(this, "CustomField14", typeof(string), "sCustFld14");
                SchemaColumns.Add(this, "CustomField15", typeof(string), "sCustFld15");
            }

            /// <summary>
            /// Casts the row at the position to CustomerJobRow, which holds for every row the table
            /// built through NewRowFromBuilder.
            /// </summary>
            public CustomerJobRow this[int index]
            {
                get { return ((CustomerJobRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Lets foreach walk the rows without going through Rows; items are typed object and
            /// need a cast to CustomerJobRow.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this to create each row, for instance in NewRow; together with
            /// GetRowType, it fixes the row type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomerJobRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomerJobRow);
            }
        }

        public class CustomerJobRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are obtained from the table rather than built
            /// directly by code in other assemblies.
            /// </summary>
            internal CustomerJobRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // Each property reads its column by name: a misspelt name throws
                // ArgumentException, and a DBNull value throws InvalidCastException on the cast.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }

            public string FullName
            {
                get { return ((string)(this["FullName"])); }
                set { this["FullName"] = value; }
            }

            /// <summary>
            /// Reads Parent as an int; what it refers to depends on the values loaded, since this
            /// table puts no constraint on it.
            /// </summary>
            public int Parent
            {
                get { return ((int)(this["Parent"])); }
                set { this["Parent"] = value; }
            }

            public int NestLevel
            {
                get { return ((int)(this["NestLevel"])); }
                set { this["NestLevel"] = value; }
            }

            public string BillAddress1
            {
                get { return ((string)(this["BillAddress1"])); }
                set { this["BillAddress1"] = value; }
            }

            public string BillAddress2
            {
                get { return ((string)(this["BillAddress2"])); }
                set { this["BillAddress2"] = value; }
            }

            public string BillAddress3
            {
                get { return ((string)(this["BillAddress3"])); }
                set { this["BillAddress3"] = value; }
            }

            public string BillAddress4
            {
                get { return ((string)(this["BillAddress4"])); }
                set { this["BillAddress4"] = value; }
            }

            public string BillAddress5
            {
                get { return ((string)(this["BillAddress5"])); }
                set { this["BillAddress5"] = value; }
            }

            public string Phone
            {
                get { return ((string)(this["Phone"])); }
                set { this["Phone"] = value; }
            }

            public string Phone2
            {
                get { return ((string)(this["Phone2"])); }
                set { this["Phone2"] = value; }
            }

            public string PhoneFax
            {
                get { return ((string)(this["PhoneFax"])); }
                set { this["PhoneFax"] = value; }
            }

            public string Email
            {
                get { return ((string)(this["Email"])); }
                set { this["Email"] = value; }
            }

            public string Contact
            {
                get { return ((string)(this["Contact"])); }
                set { this["Contact"] = value; }
            }

            public decimal CreditLimit
            {
                // The column is typed decimal, so the stored object unboxes directly.
                get { return ((decimal)(this["CreditLimit"])); }
                set { this["CreditLimit"] = value; }
            }

            public int Currency
            {
                get { return ((int)(this["Currency"])); }
                set { this["Currency"] = value; }
            }

            public string InActive
            {
                // Returns the InActive text as stored, with no conversion to bool.
                get { return ((string)(this["InActive"])); }
                set { this["InActive"] = value; }
            }

            public string Notes
            {
                get { return ((string)(this["Notes"])); }
                set { this["Notes"] = value; }
            }

            public int Terms
            {
                get { return ((int)(this["Terms"])); }
                set { this["Terms"] = value; }
            }

            public int TaxCode
            {
                get { return ((int)(this["TaxCode"])); }
                set { this["TaxCode"] = value; }
            }

            public short PriceLevel
            {
                // Unboxes as short, matching the column type declared for PriceLevel; an (int)
                // cast here would throw InvalidCastException.
                get { return ((short)(this["PriceLevel"])); }
                set { this["PriceLevel"] = value; }
            }

            public uint SalesRepKey
            {
                // Unboxes as uint to match the SalesRepKey column; the setter takes uint, so no
                // negative value can be assigned through this property.
                get { return ((uint)(this["SalesRepKey"])); }
                set { this["SalesRepKey"] = value; }
            }

            public string JobDescription
            {
                get { return ((string)(this["JobDescription"])); }
                set { this["JobDescription"] = value; }
            }

            public string JobStatus
            {
                get { return ((string)(this["JobStatus"])); }
                set { this["JobStatus"] = value; }
            }

            public DateTime JobStart
            {
                // Throws InvalidCastException when JobStart holds DBNull, and JobProjectedEnd and
                // JobActualEnd behave the same way.
                get { return ((DateTime)(this["JobStart"])); }
                set { this["JobStart"] = value; }
            }

            public DateTime JobProjectedEnd
            {
                get { return ((DateTime)(this["JobProjectedEnd"])); }
                set { this["JobProjectedEnd"] = value; }
            }

            public DateTime JobActualEnd
            {
                get { return ((DateTime)(this["JobActualEnd"])); }
                set { this["JobActualEnd"] = value; }
            }

            public string CustomField1
            {
                // All fifteen custom fields follow this pattern: a string read by column name,
                // which throws if the column holds DBNull.
                get { return ((string)(this["CustomField1"])); }
                set { this["CustomField1"] = value; }
            }

            public string CustomField2
            {
                get { return ((string)(this["CustomField2"])); }
                set { this["CustomField2"] = value; }
            }

            public string CustomField3
            {
                get { return ((string)(this["CustomField3"])); }
                set { this["CustomField3"] = value; }
            }

            public string CustomField4
            {
                get { return ((string)(this["CustomField4"])); }
                set { this["CustomField4"] = value; }
            }

            public string CustomField5
            {
                get { return ((string)(this["CustomField5"])); }
                set { this["CustomField5"] = value; }
            }

            public string CustomField6
            {
                get { return ((string)(this["CustomField6"])); }
                set { this["CustomField6"] = value; }
            }

            public string CustomField7
            {
                get { return ((string)(this["CustomField7"])); }
                set { this["CustomField7"] = value; }
            }

            public string CustomField8
            {
                get { return ((string)(this["CustomField8"])); }
                set { this["CustomField8"] = value; }
            }

            public string CustomField9
            {
                get { return ((string)(this["CustomField9"])); }
                set { this["CustomField9"] = value; }
            }

            public string CustomField10
            {
                get { return ((string)(this["CustomField10"])); }
                set { this["CustomField10"] = value; }
            }

            public string CustomField11
            {
                get { return ((string)(this["CustomField11"])); }
                set { this["CustomField11"] = value; }
            }

            public string CustomField12
            {
                get { return ((string)(this["CustomField12"])); }
                set { this["CustomField12"] = value; }
            }

            public string CustomField13
            {
                get { return ((string)(this["CustomField13"])); }
                set { this["CustomField13"] = value; }
            }

            public string CustomField14
            {
                get { return ((string)(this["CustomField14"])); }
                set { this["CustomField14"] = value; }
            }

            public string CustomField15
            {
                get { return ((string)(this["CustomField15"])); }
                set { this["CustomField15"] = value; }
            }
        }
    }
}
