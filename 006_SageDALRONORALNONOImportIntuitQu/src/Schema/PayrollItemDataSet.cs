/*
 * Builds a typed DataSet holding a single PayrollItem table, so payroll item records can be read
 * and written through named, typed properties instead of raw column lookups. The DataSet
 * constructor creates and registers the table, and the table constructor declares its columns. The
 * table's NewRowFromBuilder override makes every row it creates a PayrollItemRow, and the
 * indexer's cast relies on that. Each row property passes a column name to the DataRow indexer, so
 * those names must stay identical to the ones declared in the table constructor.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class PayrollItemDataSet : DataSet
    {
        /// <summary>
        /// Registers the one table at construction, so the PayrollItem property can find it by name
        /// from the start; the set holds no rows until a caller adds them.
        /// </summary>
        public PayrollItemDataSet()
        {
            this.DataSetName = "PayrollItemDataSet";
            base.Tables.Add(new PayrollItemDataTable());
        }

        /// <summary>
        /// Looks the table up by the name its constructor sets. DataTableCollection returns null
        /// for an unknown name, so if either name is changed alone, this property returns null
        /// instead of throwing.
        /// </summary>
        public PayrollItemDataTable PayrollItem
        {
            get { return ((PayrollItemDataTable)(base.Tables["PayrollItem"])); }
        }

        /// <summary>
        /// Implementing IEnumerable lets callers use foreach on the table directly. The items come
        /// back as object in Rows order, so each one needs a cast to PayrollItemRow.
        /// </summary>
        public class PayrollItemDataTable : DataTable, System.Collections.IEnumerable
        {
            public PayrollItemDataTable()
            {
                this.TableName = "PayrollItem";
                // Each call names a column and a type, and the matching PayrollItemRow property
                // repeats both in its indexer lookup and cast. A change on one side must be
                // mirrored on the other, or reading that property fails.
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                SchemaColumns.Add(this, "PayrollItemType", typeof(string), "sItemType");
                SchemaColumns.Add(this, "SpecialItem", typeof(string), "sSpecialItem");
                SchemaColumns.Add(this, "AccountExpense", typeof(int), "kAcctExpense");
                SchemaColumns.Add(this, "AccountLiability", typeof(int), "kAcctLiability");
                SchemaColumns.Add(this, "Vendor", typeof(int), "kVendor");
                // DefaultAmount and AdjustGross are declared as strings, so their values stay as
                // text and any numeric or true/false use needs parsing by the caller.
                SchemaColumns.Add(this, "DefaultAmount", typeof(string), "mDefaultAmount");
                SchemaColumns.Add(this, "AdjustGross", typeof(string), "bAdjustGross");
                // From here to the end of the list every column is declared bool, and the matching
                // row properties unbox a bool.
                SchemaColumns.Add(this, "FederalTax", typeof(bool), "bFederalTax");
                SchemaColumns.Add(this, "QuebecTax", typeof(bool), "bQuebecTax");
                SchemaColumns.Add(this, "EI", typeof(bool), "bEI");
                SchemaColumns.Add(this, "CppQpp", typeof(bool), "bCppQpp");
                SchemaColumns.Add(this, "InsHour", typeof(bool), "bInsHour");
                SchemaColumns.Add(this, "Eht", typeof(bool), "bEht");
                SchemaColumns.Add(this, "Qhsf", typeof(bool), "bQhsf");
                SchemaColumns.Add(this, "Vac", typeof(bool), "bVac");
                SchemaColumns.Add(this, "Qpip", typeof(bool), "bQpip");
                SchemaColumns.Add(this, "ToBeImport", typeof(bool), "bToBeImport");
            }

            /// <summary>
            /// Rows[index] throws for an index outside 0 to Rows.Count − 1. The cast holds because
            /// NewRowFromBuilder makes every row of this table a PayrollItemRow.
            /// </summary>
            public PayrollItemRow this[int index]
            {
                get { return ((PayrollItemRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable.NewRow calls this to create rows, so returning the typed row here is what
            /// makes every row of the table a PayrollItemRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PayrollItemRow(builder);
            }

            /// <summary>
            /// Reports the same row class that NewRowFromBuilder builds, so row arrays the table
            /// produces are typed to match the rows themselves.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PayrollItemRow);
            }
        }

        /// <summary>
        /// Each property wraps the base DataRow indexer by column name. It reads the row's current
        /// value, and its setter goes through the DataRow's normal change tracking.
        /// </summary>
        public class PayrollItemRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly gets rows only through the table, which
            /// supplies the builder via NewRowFromBuilder.
            /// </summary>
            internal PayrollItemRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // The unboxing cast needs the stored value to be an int. A DBNull or a value of
                // any other type in the column makes the getter throw InvalidCastException.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Name
            {
                // A string cast of DBNull throws rather than giving null, so this getter fails on
                // a row whose Name was never set to text.
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
            }

            public string PayrollItemType
            {
                get { return ((string)(this["PayrollItemType"])); }
                set { this["PayrollItemType"] = value; }
            }

            public string SpecialItem
            {
                get { return ((string)(this["SpecialItem"])); }
                set { this["SpecialItem"] = value; }
            }

            public int AccountExpense
            {
                get { return ((int)(this["AccountExpense"])); }
                set { this["AccountExpense"] = value; }
            }

            public int AccountLiability
            {
                get { return ((int)(this["AccountLiability"])); }
                set { this["AccountLiability"] = value; }
            }

            public int Vendor
            {
                get { return ((int)(this["Vendor"])); }
                set { this["Vendor"] = value; }
            }

            public string DefaultAmount
            {
                get { return ((string)(this["DefaultAmount"])); }
                set { this["DefaultAmount"] = value; }
            }

            public string AdjustGross
            {
                get { return ((string)(this["AdjustGross"])); }
                set { this["AdjustGross"] = value; }
            }

            public bool FederalTax
            {
                // The bool getters throw in the same way when the column holds DBNull rather than
                // true or false.
                get { return ((bool)(this["FederalTax"])); }
                set { this["FederalTax"] = value; }
            }

            public bool QuebecTax
            {
                get { return ((bool)(this["QuebecTax"])); }
                set { this["QuebecTax"] = value; }
            }

            public bool EI
            {
                get { return ((bool)(this["EI"])); }
                set { this["EI"] = value; }
            }

            public bool CppQpp
            {
                get { return ((bool)(this["CppQpp"])); }
                set { this["CppQpp"] = value; }
            }

            public bool InsHour
            {
                get { return ((bool)(this["InsHour"])); }
                set { this["InsHour"] = value; }
            }

            public bool Eht
            {
                get { return ((bool)(this["Eht"])); }
                set { this["Eht"] = value; }
            }

            public bool Qhsf
            {
                get { return ((bool)(this["Qhsf"])); }
                set { this["Qhsf"] = value; }
            }

            public bool Vac
            {
                get { return ((bool)(this["Vac"])); }
                set { this["Vac"] = value; }
            }

            public bool Qpip
            {
                get { return ((bool)(this["Qpip"])); }
                set { this["Qpip"] = value; }
            }

            public bool ToBeImport
            {
                get { return ((bool)(this["ToBeImport"])); }
                set { this["ToBeImport"] = value; }
            }
        }
    }
}
