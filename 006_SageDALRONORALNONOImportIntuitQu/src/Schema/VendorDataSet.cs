/*
 * Defines a typed DataSet that holds one "Vendor" table and gives each of its rows a typed
 * property per column. The DataSet constructor builds the table and registers it. The table
 * constructor declares the columns through SchemaColumns.Add. The table's row-factory overrides
 * make every row it creates a VendorRow. Callers reach the table through _Vendor, index or
 * enumerate its rows, and read or write fields through VendorRow properties that look columns up
 * by name. Those column-name strings are the contract between the two halves: the name given to
 * SchemaColumns.Add and the string used in the matching VendorRow property must stay identical.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class VendorDataSet : DataSet
    {
        /// <summary>
        /// Every new instance starts with exactly one table, named "Vendor", and no rows.
        /// </summary>
        public VendorDataSet()
        {
            this.DataSetName = "VendorDataSet";
            // Adding the table here is what makes the _Vendor lookup succeed. Without a table of
            // that name, the Tables indexer returns null and _Vendor passes that null through the
            // cast.
            base.Tables.Add(new VendorDataTable());
        }

        /// <summary>
        /// Looks the table up by name on every access instead of caching it, so it returns whatever
        /// table is registered under "Vendor" at that moment.
        /// </summary>
        public VendorDataTable _Vendor
        {
            get { return ((VendorDataTable)(base.Tables["Vendor"])); }
        }

        /// <summary>
        /// Implements IEnumerable, which DataTable itself does not, so a VendorDataTable can be
        /// used directly in a foreach.
        /// </summary>
        public class VendorDataTable : DataTable, System.Collections.IEnumerable
        {
            public VendorDataTable()
            {
                this.TableName = "Vendor";
                // Each call passes the table, the column name that the VendorRow property indexes
                // by, the column type, and a second name. If the first name drifts from the string
                // used in VendorRow, that property fails at runtime. The order of these calls sets
                // the column order.
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                SchemaColumns.Add(this, "Address1", typeof(string), "sAddr1");
                SchemaColumns.Add(this, "Address2", typeof(string), "sAddr2");
                SchemaColumns.Add(this, "Address3", typeof(string), "sAddr3");
                SchemaColumns.Add(this, "Address4", typeof(string), "sAddr4");
                SchemaColumns.Add(this, "Address5", typeof(string), "sAddr5");
                SchemaColumns.Add(this, "Phone", typeof(string), "sPhone");
                SchemaColumns.Add(this, "Phone2", typeof(string), "sPhone2");
                SchemaColumns.Add(this, "PhoneFax", typeof(string), "sFax");
                SchemaColumns.Add(this, "Email", typeof(string), "sEmail");
                SchemaColumns.Add(this, "Contact", typeof(string), "sContact");
                SchemaColumns.Add(this, "Inactive", typeof(string), "bHidden");
                SchemaColumns.Add(this, "Notes", typeof(string), "sNotes");
                SchemaColumns.Add(this, "BusinessNumber", typeof(string), "sTaxId");
                // Currency, Terms and VendorType are declared int, like Key, so their row
                // properties unbox to int; every other column is declared string.
                SchemaColumns.Add(this, "Currency", typeof(int), "kCurrency");
                SchemaColumns.Add(this, "Terms", typeof(int), "kTerms");
                SchemaColumns.Add(this, "VendorType", typeof(int), "kVendorType");
                // CustomField1 to CustomField15 each get a column of their own. A further field
                // would need both a SchemaColumns.Add call here and a matching VendorRow property.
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
            /// The cast holds because NewRowFromBuilder makes every row of this table a VendorRow.
            /// An index outside 0 to Rows.Count - 1 throws from the Rows collection.
            /// </summary>
            public VendorRow this[int index]
            {
                get { return ((VendorRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Yields the rows in Rows order, typed only as object. Each item is a VendorRow and
            /// must be cast to use its properties.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this whenever it makes a row, for example through NewRow, so every
            /// row of this table comes out as a VendorRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VendorRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class this table uses, in step with NewRowFromBuilder.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(VendorRow);
            }
        }

        /// <summary>
        /// Typed view of one Vendor row. Each property reads or writes the column of the same name
        /// through the DataRow indexer, so the usual DataRow rules on column types and row state
        /// apply.
        /// </summary>
        public class VendorRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly obtains rows only through the table's
            /// NewRowFromBuilder path.
            /// </summary>
            internal VendorRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // A Key holding DBNull makes this unbox throw InvalidCastException, so the value
                // must be set before it is read.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                // Reading a DBNull value throws InvalidCastException instead of returning null.
                // The same holds for every string property of this row.
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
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

            public string Address4
            {
                get { return ((string)(this["Address4"])); }
                set { this["Address4"] = value; }
            }

            public string Address5
            {
                get { return ((string)(this["Address5"])); }
                set { this["Address5"] = value; }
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

            public string Inactive
            {
                get { return ((string)(this["Inactive"])); }
                set { this["Inactive"] = value; }
            }

            public string Notes
            {
                get { return ((string)(this["Notes"])); }
                set { this["Notes"] = value; }
            }

            public string BusinessNumber
            {
                get { return ((string)(this["BusinessNumber"])); }
                set { this["BusinessNumber"] = value; }
            }

            public int Currency
            {
                // Like Key, this unboxes to int, so a DBNull here throws InvalidCastException;
                // Terms and VendorType behave the same way.
                get { return ((int)(this["Currency"])); }
                set { this["Currency"] = value; }
            }

            public int Terms
            {
                get { return ((int)(this["Terms"])); }
                set { this["Terms"] = value; }
            }

            public int VendorType
            {
                get { return ((int)(this["VendorType"])); }
                set { this["VendorType"] = value; }
            }

            public string CustomField1
            {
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
