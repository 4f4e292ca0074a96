/*
 * Defines a typed DataSet with one table of inventory items. Its columns hold keys and account
 * links as ints, costs and quantities as decimals, unit names and ratios, two string-array
 * columns, five custom fields and two price columns kept as text. The set constructor adds the
 * table, and the table constructor declares its columns through SchemaColumns.Add. Row creation is
 * routed to InventoryItemRow, so the typed indexer and property casts hold. Each row property
 * reads and writes its column by a name that must match the declared one.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class InventoryItemDataSet : DataSet
    {
        /// <summary>
        /// Every new set starts with its single InventoryItem table and no rows.
        /// </summary>
        public InventoryItemDataSet()
        {
            this.DataSetName = "InventoryItemDataSet";
            // The InventoryItem property finds this table by the name its constructor sets. If the
            // table is removed or renamed, that property returns null.
            base.Tables.Add(new InventoryItemDataTable());
        }

        public InventoryItemDataTable InventoryItem
        {
            get { return ((InventoryItemDataTable)(base.Tables["InventoryItem"])); }
        }

        public class InventoryItemDataTable : DataTable, System.Collections.IEnumerable
        {
            public InventoryItemDataTable()
            {
                // Must stay equal to the lookup key in InventoryItemDataSet.InventoryItem.
                this.TableName = "InventoryItem";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Name", typeof(string), "sName");
                // Parent and the three Account columns are ints. Reading DBNull from one of them
                // through its property throws InvalidCastException, so IsNull is the test to make
                // first.
                SchemaColumns.Add(this, "Parent", typeof(int), "kParent");
                SchemaColumns.Add(this, "ItemType", typeof(string), "sItemType");
                SchemaColumns.Add(this, "Description", typeof(string), "sDesc");
                SchemaColumns.Add(this, "PurchaseDescription", typeof(string), "sPurchDesc");
                SchemaColumns.Add(this, "AccountIncome", typeof(int), "kAcctIncome");
                SchemaColumns.Add(this, "AccountAsset", typeof(int), "kAcctAsset");
                SchemaColumns.Add(this, "AccountCOGS", typeof(int), "kAcctCOGS");
                // Costs, counts and the reorder and build points are decimal, unlike the double
                // ratios below. The getters unbox with (decimal), so the declared type and the
                // property type must agree exactly.
                SchemaColumns.Add(this, "EnteredCost", typeof(decimal), "mCost");
                SchemaColumns.Add(this, "AverageCost", typeof(decimal), "mAvgCost");
                SchemaColumns.Add(this, "OnHandCount", typeof(decimal), "nOnHand");
                SchemaColumns.Add(this, "OnHandValue", typeof(decimal), "mOnHandValue");
                SchemaColumns.Add(this, "ReorderPoint", typeof(decimal), "nReorderPoint");
                SchemaColumns.Add(this, "BuildPoint", typeof(decimal), "nBuildPoint");
                SchemaColumns.Add(this, "InActive", typeof(string), "bHidden");
                SchemaColumns.Add(this, "BuyUnit", typeof(string), "sBuyUnit");
                SchemaColumns.Add(this, "SellUnit", typeof(string), "sSellUnit");
                SchemaColumns.Add(this, "StockUnit", typeof(string), "sStockUnit");
                SchemaColumns.Add(this, "SellPerBuy", typeof(double), "nSellPerBuy");
                SchemaColumns.Add(this, "SellPerStock", typeof(double), "nSellPerStock");
                SchemaColumns.Add(this, "GroupCount", typeof(int), "nGroupCount");
                // Each of these two columns holds a whole string[] per row rather than a single
                // value. Their properties cast to string[].
                SchemaColumns.Add(this, "ArrayPartItems", typeof(string[]), "akPartItems");
                SchemaColumns.Add(this, "ArrayPartQty", typeof(string[]), "anPartQty");
                SchemaColumns.Add(this, "CustomField1", typeof(string), "sCustFld1");
                SchemaColumns.Add(this, "CustomField2", typeof(string), "sCustFld2");
                SchemaColumns.Add(this, "CustomField3", typeof(string), "sCustFld3");
                SchemaColumns.Add(this, "CustomField4", typeof(string), "sCustFld4");
                SchemaColumns.Add(this, "CustomField5", typeof(string), "sCustFld5");
                // Both price columns are declared as string, so no numeric conversion happens when
                // a row is filled or read.
                SchemaColumns.Add(this, "UnitPrice", typeof(string), "sUnitPrice");
                SchemaColumns.Add(this, "ForeignPrice", typeof(string), "sForeignPrice");
            }

            /// <summary>
            /// Zero-based over Rows. An index outside 0..Count-1 throws IndexOutOfRangeException.
            /// </summary>
            public InventoryItemRow this[int index]
            {
                get { return ((InventoryItemRow)(this.Rows[index])); }
            }

            /// <summary>
            /// Enumerates Rows, typed as object. Each item is an InventoryItemRow because of
            /// NewRowFromBuilder.
            /// </summary>
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Every row the table creates, whether through NewRow or from a value array, goes
            /// through this factory.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InventoryItemRow(builder);
            }

            /// <summary>
            /// Must name the same class as NewRowFromBuilder, since DataTable uses this type for
            /// typed row arrays such as those from Select.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(InventoryItemRow);
            }
        }

        /// <summary>
        /// A single inventory item. Its properties cast the untyped column values with no checks of
        /// their own.
        /// </summary>
        public class InventoryItemRow : DataRow
        {
            /// <summary>
            /// Only the table's factory constructs rows; the builder ties each row to its table.
            /// </summary>
            internal InventoryItemRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Reading DBNull through this or any property below throws InvalidCastException.
            /// </summary>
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

            public int Parent
            {
                get { return ((int)(this["Parent"])); }
                set { this["Parent"] = value; }
            }

            public string ItemType
            {
                get { return ((string)(this["ItemType"])); }
                set { this["ItemType"] = value; }
            }

            public string Description
            {
                get { return ((string)(this["Description"])); }
                set { this["Description"] = value; }
            }

            public string PurchaseDescription
            {
                get { return ((string)(this["PurchaseDescription"])); }
                set { this["PurchaseDescription"] = value; }
            }

            public int AccountIncome
            {
                get { return ((int)(this["AccountIncome"])); }
                set { this["AccountIncome"] = value; }
            }

            public int AccountAsset
            {
                get { return ((int)(this["AccountAsset"])); }
                set { this["AccountAsset"] = value; }
            }

            public int AccountCOGS
            {
                get { return ((int)(this["AccountCOGS"])); }
                set { this["AccountCOGS"] = value; }
            }

            /// <summary>
            /// An exact (decimal) unbox: the column must hold a boxed decimal.
            /// </summary>
            public decimal EnteredCost
            {
                get { return ((decimal)(this["EnteredCost"])); }
                set { this["EnteredCost"] = value; }
            }

            public decimal AverageCost
            {
                get { return ((decimal)(this["AverageCost"])); }
                set { this["AverageCost"] = value; }
            }

            public decimal OnHandCount
            {
                get { return ((decimal)(this["OnHandCount"])); }
                set { this["OnHandCount"] = value; }
            }

            public decimal OnHandValue
            {
                get { return ((decimal)(this["OnHandValue"])); }
                set { this["OnHandValue"] = value; }
            }

            public decimal ReorderPoint
            {
                get { return ((decimal)(this["ReorderPoint"])); }
                set { this["ReorderPoint"] = value; }
            }

            public decimal BuildPoint
            {
                get { return ((decimal)(this["BuildPoint"])); }
                set { this["BuildPoint"] = value; }
            }

            /// <summary>
            /// Returns the column's raw text, not a bool.
            /// </summary>
            public string InActive
            {
                get { return ((string)(this["InActive"])); }
                set { this["InActive"] = value; }
            }

            public string BuyUnit
            {
                get { return ((string)(this["BuyUnit"])); }
                set { this["BuyUnit"] = value; }
            }

            public string SellUnit
            {
                get { return ((string)(this["SellUnit"])); }
                set { this["SellUnit"] = value; }
            }

            public string StockUnit
            {
                get { return ((string)(this["StockUnit"])); }
                set { this["StockUnit"] = value; }
            }

            public double SellPerBuy
            {
                get { return ((double)(this["SellPerBuy"])); }
                set { this["SellPerBuy"] = value; }
            }

            public double SellPerStock
            {
                get { return ((double)(this["SellPerStock"])); }
                set { this["SellPerStock"] = value; }
            }

            public int GroupCount
            {
                get { return ((int)(this["GroupCount"])); }
                set { this["GroupCount"] = value; }
            }

            /// <summary>
            /// Returns whatever array the column holds. A row with DBNull here throws
            /// InvalidCastException on read.
            /// </summary>
            public string[] ArrayPartItems
            {
                get { return ((string[])(this["ArrayPartItems"])); }
                set { this["ArrayPartItems"] = value; }
            }

            public string[] ArrayPartQty
            {
                get { return ((string[])(this["ArrayPartQty"])); }
                set { this["ArrayPartQty"] = value; }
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

            /// <summary>The sales price as the source holds it: an amount, or a percentage ("15%") of the cost.</summary>
            public string UnitPrice
            {
                // Returns the raw text with no parsing, so the percentage form comes back
                // unchanged.
                get { return ((string)(this["UnitPrice"])); }
                set { this["UnitPrice"] = value; }
            }

            /// <summary>The sales price in the one foreign currency, held like UnitPrice.</summary>
            public string ForeignPrice
            {
                // Same text handling as UnitPrice, read from its own column.
                get { return ((string)(this["ForeignPrice"])); }
                set { this["ForeignPrice"] = value; }
            }
        }
    }
}
