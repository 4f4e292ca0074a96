/*
 * Defines a typed DataSet holding one table of employee records, whose columns cover identity,
 * address and phone, dates, tax and deduction settings, vacation figures and fifteen custom text
 * fields. The set's constructor creates and registers the table, and the table's constructor
 * declares its columns through SchemaColumns.Add. The row class reads and writes those columns by
 * name, casting each value to a fixed CLR type. Rows created by the table come back as EmployeeRow
 * because the table overrides the row factory, so the indexer and property casts hold for them.
 * The column names declared here and the string keys used in the row properties have to stay
 * identical.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class EmployeeDataSet : DataSet
    {
        /// <summary>
        /// Every new set starts with exactly one table and no rows, reachable by name through the
        /// Employee property.
        /// </summary>
        public EmployeeDataSet()
        {
            // DataSet uses this name as the root element when the set is written to or read from
            // XML.
            this.DataSetName = "EmployeeDataSet";
            // The table is only added here. The Employee getter finds it under the name
            // "Employee", which the table's own constructor assigns before this Add runs.
            base.Tables.Add(new EmployeeDataTable());
        }

        /// <summary>
        /// Typed access to the single table held by the set.
        /// </summary>
        public EmployeeDataTable Employee
        {
            // Looks the table up by name on every call rather than keeping a field. If the table
            // were removed or renamed, the name lookup yields null and this getter returns null
            // instead of throwing.
            get { return ((EmployeeDataTable)(base.Tables["Employee"])); }
        }

        /// <summary>
        /// Typed employee table. It also implements the non-generic IEnumerable, which DataTable
        /// itself does not, so a foreach can run directly over the table.
        /// </summary>
        public class EmployeeDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// All columns are declared once, at construction, so every instance starts with the
            /// same column set and no rows.
            /// </summary>
            public EmployeeDataTable()
            {
                // Must equal the key used by EmployeeDataSet.Employee, or that lookup returns
                // null.
                this.TableName = "Employee";
                // Each call passes this table, the column name that the EmployeeRow properties
                // index by, the column's CLR type, and a second name string. The first name and
                // the type must agree with the matching property, because the getters unbox with
                // an exact cast.
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                SchemaColumns.Add(this, "Address2", typeof(string), "sAddr2");
                SchemaColumns.Add(this, "Address3", typeof(string), "sAddr3");
                SchemaColumns.Add(this, "Address4", typeof(string), "sAddr4");
                SchemaColumns.Add(this, "City", typeof(string), "sCity");
                SchemaColumns.Add(this, "State", typeof(string), "sState");
                SchemaColumns.Add(this, "PostalCode", typeof(string), "sPostalCode");
                SchemaColumns.Add(this, "Phone", typeof(string), "sPhone");
                SchemaColumns.Add(this, "Phone2", typeof(string), "sPhone2");
                SchemaColumns.Add(this, "SocialSecurityNumber", typeof(string), "sSSN");
                // Birth, Hired and Released are DateTime columns. If a row holds DBNull in one of
                // them, reading it through the property throws InvalidCastException, so
                // IsNull("Released") is the test to make before the read.
                SchemaColumns.Add(this, "Birth", typeof(DateTime), "dBirth");
                SchemaColumns.Add(this, "Hired", typeof(DateTime), "dHired");
                SchemaColumns.Add(this, "Released", typeof(DateTime), "dReleased");
                // InActive is declared as a string column and read as a string. It is not a bool
                // like the Deduct columns below.
                SchemaColumns.Add(this, "InActive", typeof(string), "bHidden");
                SchemaColumns.Add(this, "Notes", typeof(string), "sNotes");
                SchemaColumns.Add(this, "TaxProv", typeof(string), "sTaxProv");
                SchemaColumns.Add(this, "TD1Claim", typeof(double), "mTD1Claim");
                SchemaColumns.Add(this, "ProvTD1Claim", typeof(double), "mProvTD1Claim");
                SchemaColumns.Add(this, "DeductFedTax", typeof(bool), "bDeductFedTax");
                SchemaColumns.Add(this, "DeductQueTax", typeof(bool), "bDeductQueTax");
                SchemaColumns.Add(this, "DeductEI", typeof(bool), "bDeductEI");
                SchemaColumns.Add(this, "DeductCPP", typeof(bool), "bDeductCPP");
                SchemaColumns.Add(this, "DeductQPP", typeof(bool), "bDeductQPP");
                SchemaColumns.Add(this, "DeductQPIP", typeof(bool), "bDeductQPIP");
                SchemaColumns.Add(this, "EIFactor", typeof(double), "nEIFactor");
                SchemaColumns.Add(this, "FederalExtraWithHolding", typeof(double), "mFedExtraWithholding");
                // Declared as short to match the (short) cast in PayPeriodCount. A boxed int
                // stored in this column would make that unboxing throw InvalidCastException.
                SchemaColumns.Add(this, "PayPeriodCount", typeof(short), "nPayPeriods");
                SchemaColumns.Add(this, "RetainVac", typeof(bool), "bRetainVac");
                SchemaColumns.Add(this, "VacationRate", typeof(double), "nVacRate");
                SchemaColumns.Add(this, "VacationAccrd", typeof(double), "mVacAccrued");
                // The fifteen custom fields are plain string columns with numbered names. Each one
                // pairs with a row property of the same name.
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
            /// Zero-based positional access over Rows. An index outside 0..Count-1 throws
            /// IndexOutOfRangeException from DataRowCollection. The cast holds because every row
            /// this table creates comes from NewRowFromBuilder.
            /// </summary>
            public EmployeeRow this[int index]
            {
                get { return ((EmployeeRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Hands out the enumerator of Rows, so items arrive typed as object and are
            /// EmployeeRow instances. The method is a new virtual member, not an override, since
            /// DataTable has no GetEnumerator of its own.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this factory whenever it creates a row, both for NewRow and for rows
            /// added from value arrays. That is why every row in this table is an EmployeeRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeeRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use when it allocates typed row arrays, such as
            /// the result of Select. It must name the same class that NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(EmployeeRow);
            }
        }

        /// <summary>
        /// A single employee record. Every property is a thin cast over the untyped column indexer,
        /// with no validation or defaulting of its own.
        /// </summary>
        public class EmployeeRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly cannot construct a row directly. The table's
            /// NewRowFromBuilder calls it, and the builder binds the row to that table.
            /// </summary>
            internal EmployeeRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Key maps to the int column "Key". Reading it while the column holds DBNull throws
            /// InvalidCastException; the same holds for every property below, strings included.
            /// </summary>
            public int Key
            {
                get { return ((int)(this["Key"])); }
                // Assignment goes through DataRow's indexer. The indexer raises the table's
                // column-changing events and, during BeginEdit, keeps the value as proposed until
                // EndEdit.
                set { this["Key"] = value; }
            }

            public string Name
            {
                get { return ((string)(this["Name"])); }
                set { this["Name"] = value; }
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

            public string City
            {
                get { return ((string)(this["City"])); }
                set { this["City"] = value; }
            }

            public string State
            {
                get { return ((string)(this["State"])); }
                set { this["State"] = value; }
            }

            public string PostalCode
            {
                get { return ((string)(this["PostalCode"])); }
                set { this["PostalCode"] = value; }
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

            public string SocialSecurityNumber
            {
                get { return ((string)(this["SocialSecurityNumber"])); }
                set { this["SocialSecurityNumber"] = value; }
            }

            public DateTime Birth
            {
                get { return ((DateTime)(this["Birth"])); }
                set { this["Birth"] = value; }
            }

            public DateTime Hired
            {
                get { return ((DateTime)(this["Hired"])); }
                set { this["Hired"] = value; }
            }

            public DateTime Released
            {
                get { return ((DateTime)(this["Released"])); }
                set { this["Released"] = value; }
            }

            /// <summary>
            /// Returns the raw text stored in the string column, not a bool.
            /// </summary>
            public string InActive
            {
                get { return ((string)(this["InActive"])); }
                set { this["InActive"] = value; }
            }

            public string Notes
            {
                get { return ((string)(this["Notes"])); }
                set { this["Notes"] = value; }
            }

            public string TaxProv
            {
                get { return ((string)(this["TaxProv"])); }
                set { this["TaxProv"] = value; }
            }

            /// <summary>
            /// The (double) unbox needs a boxed double in the column. TD1Claim, ProvTD1Claim and
            /// the other double properties share this requirement.
            /// </summary>
            public double TD1Claim
            {
                get { return ((double)(this["TD1Claim"])); }
                set { this["TD1Claim"] = value; }
            }

            public double ProvTD1Claim
            {
                get { return ((double)(this["ProvTD1Claim"])); }
                set { this["ProvTD1Claim"] = value; }
            }

            public bool DeductFedTax
            {
                get { return ((bool)(this["DeductFedTax"])); }
                set { this["DeductFedTax"] = value; }
            }

            public bool DeductQueTax
            {
                get { return ((bool)(this["DeductQueTax"])); }
                set { this["DeductQueTax"] = value; }
            }

            public bool DeductEI
            {
                get { return ((bool)(this["DeductEI"])); }
                set { this["DeductEI"] = value; }
            }

            public bool DeductCPP
            {
                get { return ((bool)(this["DeductCPP"])); }
                set { this["DeductCPP"] = value; }
            }

            public bool DeductQPP
            {
                get { return ((bool)(this["DeductQPP"])); }
                set { this["DeductQPP"] = value; }
            }

            public bool DeductQPIP
            {
                get { return ((bool)(this["DeductQPIP"])); }
                set { this["DeductQPIP"] = value; }
            }

            public double EIFactor
            {
                get { return ((double)(this["EIFactor"])); }
                set { this["EIFactor"] = value; }
            }

            public double FederalExtraWithHolding
            {
                get { return ((double)(this["FederalExtraWithHolding"])); }
                set { this["FederalExtraWithHolding"] = value; }
            }

            /// <summary>
            /// The setter takes a short, so a caller holding an int count must narrow it first, for
            /// example (short)26. Counts above 32767 do not fit.
            /// </summary>
            public short PayPeriodCount
            {
                get { return ((short)(this["PayPeriodCount"])); }
                set { this["PayPeriodCount"] = value; }
            }

            public bool RetainVac
            {
                get { return ((bool)(this["RetainVac"])); }
                set { this["RetainVac"] = value; }
            }

            public double VacationRate
            {
                get { return ((double)(this["VacationRate"])); }
                set { this["VacationRate"] = value; }
            }

            public double VacationAccrd
            {
                get { return ((double)(this["VacationAccrd"])); }
                set { this["VacationAccrd"] = value; }
            }

            /// <summary>
            /// CustomField1 to CustomField15 share one pattern: the property name equals the column
            /// key. Renaming one without the other makes the indexer throw ArgumentException for a
            /// column that does not belong to the table.
            /// </summary>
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

            /// <summary>
            /// This is the last declared column. Adding a field means adding both a
            /// SchemaColumns.Add call and a matching property here.
            /// </summary>
            public string CustomField15
            {
                get { return ((string)(this["CustomField15"])); }
                set { this["CustomField15"] = value; }
            }
        }
    }
}
