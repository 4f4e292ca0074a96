/*
 * Defines a DataSet holding one table named Budget, whose rows are BudgetRow objects with typed
 * accessors. The data set constructor adds a BudgetDataTable, which declares its fifteen columns
 * in order. Through NewRowFromBuilder and GetRowType, the table makes DataTable create BudgetRow
 * instances. Each row property reads and writes its column by name and casts the stored object to
 * the declared type.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class BudgetDataSet : DataSet
    {
        public BudgetDataSet()
        {
            this.DataSetName = "BudgetDataSet";
            // Adds the table under the name set in its constructor. The Budget property looks it
            // up by that name, so the two strings must match, or the property returns null.
            base.Tables.Add(new BudgetDataTable());
        }

        public BudgetDataTable Budget
        {
            get { return ((BudgetDataTable)(base.Tables["Budget"])); }
        }

        public class BudgetDataTable : DataTable, System.Collections.IEnumerable
        {
            public BudgetDataTable()
            {
                this.TableName = "Budget";
                // Each call passes the table, the column name the row properties use, the column
                // type and a second name string. Columns get ordinals in call order, so Key is 0
                // and Period12 is 14.
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Account", typeof(int), "kAcct");
                SchemaColumns.Add(this, "Year", typeof(int), "nYear");
                // Twelve period amounts, Period1 to Period12, all typed double, one column per
                // period in ascending order.
                SchemaColumns.Add(this, "Period1", typeof(double), "mPeriod1");
                SchemaColumns.Add(this, "Period2", typeof(double), "mPeriod2");
                SchemaColumns.Add(this, "Period3", typeof(double), "mPeriod3");
                SchemaColumns.Add(this, "Period4", typeof(double), "mPeriod4");
                SchemaColumns.Add(this, "Period5", typeof(double), "mPeriod5");
                SchemaColumns.Add(this, "Period6", typeof(double), "mPeriod6");
                SchemaColumns.Add(this, "Period7", typeof(double), "mPeriod7");
                SchemaColumns.Add(this, "Period8", typeof(double), "mPeriod8");
                SchemaColumns.Add(this, "Period9", typeof(double), "mPeriod9");
                SchemaColumns.Add(this, "Period10", typeof(double), "mPeriod10");
                SchemaColumns.Add(this, "Period11", typeof(double), "mPeriod11");
                SchemaColumns.Add(this, "Period12", typeof(double), "mPeriod12");
            }

            /// <summary>
            /// Casts the row at the position; any row the table made itself is a BudgetRow because
            /// of NewRowFromBuilder.
            /// </summary>
            public BudgetRow this[int index]
            {
                get { return ((BudgetRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Lets foreach run over the table directly; it yields the rows as objects, each of
            /// them a BudgetRow.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this when it builds a row, for example from NewRow, which is how
            /// every row of the table gets the BudgetRow type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BudgetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BudgetRow);
            }
        }

        public class BudgetRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so other assemblies get rows only from the table's
            /// builder.
            /// </summary>
            internal BudgetRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                // Unboxing with (int) throws InvalidCastException when the column holds DBNull, so
                // test IsNull first on rows whose Key may be unset.
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public int Account
            {
                get { return ((int)(this["Account"])); }
                set { this["Account"] = value; }
            }

            public int Year
            {
                get { return ((int)(this["Year"])); }
                set { this["Year"] = value; }
            }

            /// <summary>
            /// All twelve periods follow this pattern: the getter throws on DBNull, and the setter
            /// stores a double into the double column.
            /// </summary>
            public double Period1
            {
                get { return ((double)(this["Period1"])); }
                set { this["Period1"] = value; }
            }

            public double Period2
            {
                get { return ((double)(this["Period2"])); }
                set { this["Period2"] = value; }
            }

            public double Period3
            {
                get { return ((double)(this["Period3"])); }
                set { this["Period3"] = value; }
            }

            public double Period4
            {
                get { return ((double)(this["Period4"])); }
                set { this["Period4"] = value; }
            }

            public double Period5
            {
                get { return ((double)(this["Period5"])); }
                set { this["Period5"] = value; }
            }

            public double Period6
            {
                get { return ((double)(this["Period6"])); }
                set { this["Period6"] = value; }
            }

            public double Period7
            {
                get { return ((double)(this["Period7"])); }
                set { this["Period7"] = value; }
            }

            public double Period8
            {
                get { return ((double)(this["Period8"])); }
                set { this["Period8"] = value; }
            }

            public double Period9
            {
                get { return ((double)(this["Period9"])); }
                set { this["Period9"] = value; }
            }

            public double Period10
            {
                get { return ((double)(this["Period10"])); }
                set { this["Period10"] = value; }
            }

            public double Period11
            {
                get { return ((double)(this["Period11"])); }
                set { this["Period11"] = value; }
            }

            public double Period12
            {
                get { return ((double)(this["Period12"])); }
                set { this["Period12"] = value; }
            }
        }
    }
}
