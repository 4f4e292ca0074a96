/*
 * Gathers four tables in one typed DataSet: transaction documents (TranDocs), transaction lines
 * (TranLines), links between documents (TranLinks), and a map matching order lines to transaction
 * lines (OrderTransactionMap). The constructor registers all four. Each table's NewRowFromBuilder
 * override makes its rows the matching typed row class, whose properties read and write columns by
 * the names declared in that table's constructor. The constructor declares no DataRelation between
 * the tables, so the int and uint reference columns connect rows only by matching values.
 * OrderTransactionMap is the one table with a method that builds and adds a row in a single call.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///The transaction documents, their lines and links, and the order-to-transaction matches.
    ///</summary>
    public partial class TransactionDataSet : DataSet
    {
        /// <summary>
        /// Registration order fixes the tables' positions 0 to 3 in Tables for any code that
        /// indexes by number; the typed properties below look them up by name instead.
        /// </summary>
        public TransactionDataSet()
        {
            this.DataSetName = "TransactionDataSet";
            base.Tables.Add(new TranDocsDataTable());
            base.Tables.Add(new TranLinesDataTable());
            base.Tables.Add(new TranLinksDataTable());
            base.Tables.Add(new OrderTransactionMapDataTable());
        }

        /// <summary>
        /// Each of these four getters finds its table by the TableName set in that table's
        /// constructor, and gets null instead of an exception if the two names drift apart.
        /// </summary>
        public TranDocsDataTable TranDocs
        {
            get { return ((TranDocsDataTable)(base.Tables["TranDocs"])); }
        }

        public TranLinesDataTable TranLines
        {
            get { return ((TranLinesDataTable)(base.Tables["TranLines"])); }
        }

        public TranLinksDataTable TranLinks
        {
            get { return ((TranLinksDataTable)(base.Tables["TranLinks"])); }
        }

        public OrderTransactionMapDataTable OrderTransactionMap
        {
            get { return ((OrderTransactionMapDataTable)(base.Tables["OrderTransactionMap"])); }
        }

        /// <summary>
        /// Each TranDocsRow property unboxes to exactly the type declared for its column here, so
        /// the constructor and the row class must change together.
        /// </summary>
        public class TranDocsDataTable : DataTable, System.Collections.IEnumerable
        {
            public TranDocsDataTable()
            {
                this.TableName = "TranDocs";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Date", typeof(DateTime), "dDate");
                SchemaColumns.Add(this, "TransactionType", typeof(string), "sTranType");
                SchemaColumns.Add(this, "DocumentNumber", typeof(string), "sDocNum");
                // FirstTransaction and FirstLink are plain int columns with no declared relation
                // to TranLines or TranLinks. A row they refer to has to be found by matching
                // values, not through DataRow.GetChildRows.
                SchemaColumns.Add(this, "FirstTransaction", typeof(int), "kFirstTran");
                SchemaColumns.Add(this, "FirstLink", typeof(int), "kFirstLink");
                SchemaColumns.Add(this, "Memo", typeof(string), "sMemo");
                SchemaColumns.Add(this, "Currency", typeof(int), "kCurrency");
                SchemaColumns.Add(this, "Terms", typeof(int), "kTerms");
            }

            /// <summary>
            /// Throws for an index outside 0 to Rows.Count − 1. The cast holds because
            /// NewRowFromBuilder makes every row here a TranDocsRow.
            /// </summary>
            public TranDocsRow this[int index]
            {
                get { return ((TranDocsRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable.NewRow calls this, so TranDocs never holds a row of any other class.
                return new TranDocsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TranDocsRow);
            }
        }

        public class TranDocsRow : DataRow
        {
            internal TranDocsRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            /// <summary>
            /// Unboxes a DateTime, so reading a document whose Date column holds DBNull throws.
            /// </summary>
            public DateTime Date
            {
                get { return ((DateTime)(this["Date"])); }
                set { this["Date"] = value; }
            }

            public string TransactionType
            {
                get { return ((string)(this["TransactionType"])); }
                set { this["TransactionType"] = value; }
            }

            public string DocumentNumber
            {
                get { return ((string)(this["DocumentNumber"])); }
                set { this["DocumentNumber"] = value; }
            }

            /// <summary>
            /// Returns the stored int as is; it does not look up or check the row that value refers
            /// to.
            /// </summary>
            public int FirstTransaction
            {
                get { return ((int)(this["FirstTransaction"])); }
                set { this["FirstTransaction"] = value; }
            }

            public int FirstLink
            {
                get { return ((int)(this["FirstLink"])); }
                set { this["FirstLink"] = value; }
            }

            public string Memo
            {
                get { return ((string)(this["Memo"])); }
                set { this["Memo"] = value; }
            }

            public int Currency
            {
                get { return ((int)(this["Currency"])); }
                set { this["Currency"] = value; }
            }

            public int Terms
            {
                get { return ((int)(this["Terms"])); }
                set { this["Terms"] = value; }
            }
        }

        /// <summary>
        /// This is the widest table in the set, mixing int, uint, decimal, DateTime and string
        /// columns. Each TranLinesRow property unboxes to exactly the type declared here.
        /// </summary>
        public class TranLinesDataTable : DataTable, System.Collections.IEnumerable
        {
            public TranLinesDataTable()
            {
                this.TableName = "TranLines";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Date", typeof(DateTime), "dDate");
                SchemaColumns.Add(this, "TransactionType", typeof(string), "sTranType");
                SchemaColumns.Add(this, "Line", typeof(int), "nLine");
                SchemaColumns.Add(this, "DocumentNumber", typeof(string), "sDocNum");
                // Entity, Account and Item are declared uint while Key, Document and the other
                // references are int. Comparing them with int keys from the other tables needs an
                // explicit conversion, and a negative int has no uint equivalent.
                SchemaColumns.Add(this, "Entity", typeof(uint), "kEntity");
                SchemaColumns.Add(this, "EntityType", typeof(string), "sEntityType");
                SchemaColumns.Add(this, "Document", typeof(int), "kDoc");
                SchemaColumns.Add(this, "DocKey", typeof(int), "kDoc");
                SchemaColumns.Add(this, "DocumentMain", typeof(string), "bDocMain");
                SchemaColumns.Add(this, "Account", typeof(uint), "kAcct");
                SchemaColumns.Add(this, "AccountType", typeof(string), "sAcctType");
                // Amount, NetAmount, BalanceDue and the three count columns are decimal. UnitPrice
                // further down is a string, so it reaches callers as text and needs parsing before
                // arithmetic.
                SchemaColumns.Add(this, "Amount", typeof(decimal), "mAmount");
                SchemaColumns.Add(this, "NetAmount", typeof(decimal), "mNetAmount");
                SchemaColumns.Add(this, "BalanceDue", typeof(decimal), "mBalanceDue");
                SchemaColumns.Add(this, "Memo", typeof(string), "sMemo");
                SchemaColumns.Add(this, "NextTransaction", typeof(int), "kNextTran");
                SchemaColumns.Add(this, "Item", typeof(uint), "kItem");
                SchemaColumns.Add(this, "ItemType", typeof(string), "sItemType");
                SchemaColumns.Add(this, "ItemCount", typeof(decimal), "nItemCount");
                SchemaColumns.Add(this, "ReceivedCount", typeof(decimal), "nReceivedCount");
                SchemaColumns.Add(this, "InvoicedCount", typeof(decimal), "nInvoicedCount");
                SchemaColumns.Add(this, "UnitPrice", typeof(string), "sUnitPrice");
                SchemaColumns.Add(this, "Due", typeof(DateTime), "dDue");
                // Paid, AutoTax and NoPost, like DocumentMain above, are strings rather than
                // bools, so their properties return the stored text and the caller decides what it
                // means.
                SchemaColumns.Add(this, "Paid", typeof(string), "bPaid");
                SchemaColumns.Add(this, "AutoTax", typeof(string), "bAutoTax");
                SchemaColumns.Add(this, "NoPost", typeof(string), "bNoPost");
                SchemaColumns.Add(this, "SalesTaxKey", typeof(int), "kSalesTax");
            }

            /// <summary>
            /// Throws for an index outside 0 to Rows.Count − 1; the cast relies on
            /// NewRowFromBuilder.
            /// </summary>
            public TranLinesRow this[int index]
            {
                get { return ((TranLinesRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable.NewRow calls this, so the rows of TranLines are always TranLinesRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TranLinesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TranLinesRow);
            }
        }

        public class TranLinesRow : DataRow
        {
            internal TranLinesRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public DateTime Date
            {
                get { return ((DateTime)(this["Date"])); }
                set { this["Date"] = value; }
            }

            public string TransactionType
            {
                get { return ((string)(this["TransactionType"])); }
                set { this["TransactionType"] = value; }
            }

            public int Line
            {
                get { return ((int)(this["Line"])); }
                set { this["Line"] = value; }
            }

            public string DocumentNumber
            {
                get { return ((string)(this["DocumentNumber"])); }
                set { this["DocumentNumber"] = value; }
            }

            public uint Entity
            {
                // The cast is to uint, so it throws unless the stored value is a uint, and a
                // DBNull fails the same way.
                get { return ((uint)(this["Entity"])); }
                set { this["Entity"] = value; }
            }

            public string EntityType
            {
                get { return ((string)(this["EntityType"])); }
                set { this["EntityType"] = value; }
            }

            public int Document
            {
                get { return ((int)(this["Document"])); }
                set { this["Document"] = value; }
            }

            public int DocKey
            {
                get { return ((int)(this["DocKey"])); }
                set { this["DocKey"] = value; }
            }

            public string DocumentMain
            {
                get { return ((string)(this["DocumentMain"])); }
                set { this["DocumentMain"] = value; }
            }

            public uint Account
            {
                get { return ((uint)(this["Account"])); }
                set { this["Account"] = value; }
            }

            public string AccountType
            {
                get { return ((string)(this["AccountType"])); }
                set { this["AccountType"] = value; }
            }

            public decimal Amount
            {
                // Amount, NetAmount and BalanceDue each unbox a decimal. A DBNull in any of them
                // makes that getter throw rather than return zero.
                get { return ((decimal)(this["Amount"])); }
                set { this["Amount"] = value; }
            }

            public decimal NetAmount
            {
                get { return ((decimal)(this["NetAmount"])); }
                set { this["NetAmount"] = value; }
            }

            public decimal BalanceDue
            {
                get { return ((decimal)(this["BalanceDue"])); }
                set { this["BalanceDue"] = value; }
            }

            public string Memo
            {
                get { return ((string)(this["Memo"])); }
                set { this["Memo"] = value; }
            }

            /// <summary>
            /// NextTransaction is a plain int with no declared relation; the row it refers to, if
            /// any, must be found by matching values.
            /// </summary>
            public int NextTransaction
            {
                get { return ((int)(this["NextTransaction"])); }
                set { this["NextTransaction"] = value; }
            }

            public uint Item
            {
                get { return ((uint)(this["Item"])); }
                set { this["Item"] = value; }
            }

            public string ItemType
            {
                get { return ((string)(this["ItemType"])); }
                set { this["ItemType"] = value; }
            }

            public decimal ItemCount
            {
                get { return ((decimal)(this["ItemCount"])); }
                set { this["ItemCount"] = value; }
            }

            public decimal ReceivedCount
            {
                get { return ((decimal)(this["ReceivedCount"])); }
                set { this["ReceivedCount"] = value; }
            }

            public decimal InvoicedCount
            {
                get { return ((decimal)(this["InvoicedCount"])); }
                set { this["InvoicedCount"] = value; }
            }

            public string UnitPrice
            {
                get { return ((string)(this["UnitPrice"])); }
                set { this["UnitPrice"] = value; }
            }

            public DateTime Due
            {
                // Due throws on read when the column holds no DateTime.
                get { return ((DateTime)(this["Due"])); }
                set { this["Due"] = value; }
            }

            public string Paid
            {
                get { return ((string)(this["Paid"])); }
                set { this["Paid"] = value; }
            }

            public string AutoTax
            {
                get { return ((string)(this["AutoTax"])); }
                set { this["AutoTax"] = value; }
            }

            public string NoPost
            {
                get { return ((string)(this["NoPost"])); }
                set { this["NoPost"] = value; }
            }

            public int SalesTaxKey
            {
                get { return ((int)(this["SalesTaxKey"])); }
                set { this["SalesTaxKey"] = value; }
            }
        }

        /// <summary>
        /// Each row records a link between a DocumentFrom and a DocumentTo, with its date, amount,
        /// balance and discount settings. NextLink is an int column with no declared relation, like
        /// the other references in this set.
        /// </summary>
        public class TranLinksDataTable : DataTable, System.Collections.IEnumerable
        {
            public TranLinksDataTable()
            {
                this.TableName = "TranLinks";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "TransactionType", typeof(string), "sTranTypeFrom");
                SchemaColumns.Add(this, "TransactionTypeFrom", typeof(string), "sTranTypeFrom");
                SchemaColumns.Add(this, "DocumentFrom", typeof(int), "kDocFrom");
                SchemaColumns.Add(this, "TransactionTypeTo", typeof(string), "sTranTypeTo");
                SchemaColumns.Add(this, "DocumentTo", typeof(int), "kDocTo");
                SchemaColumns.Add(this, "Date", typeof(DateTime), "dDate");
                SchemaColumns.Add(this, "Amount", typeof(decimal), "mAmount");
                SchemaColumns.Add(this, "Balance", typeof(decimal), "mBalance");
                SchemaColumns.Add(this, "LinkType", typeof(string), "sLinkType");
                SchemaColumns.Add(this, "NextLink", typeof(int), "kNextLink");
                SchemaColumns.Add(this, "DateDriven", typeof(string), "bDateDriven");
                // DiscountBefore and DiscountDays are int, while DiscountPercent is kept as a
                // string and needs parsing before any arithmetic.
                SchemaColumns.Add(this, "DiscountBefore", typeof(int), "nDiscBefore");
                SchemaColumns.Add(this, "DiscountDays", typeof(int), "nDiscDays");
                SchemaColumns.Add(this, "DiscountPercent", typeof(string), "sDiscPct");
            }

            public TranLinksRow this[int index]
            {
                // Throws for an index outside 0 to Rows.Count − 1.
                get { return ((TranLinksRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TranLinksRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TranLinksRow);
            }
        }

        public class TranLinksRow : DataRow
        {
            /// <summary>
            /// Internal, so outside code obtains TranLinksRow instances only through the table's
            /// NewRow.
            /// </summary>
            internal TranLinksRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string TransactionType
            {
                get { return ((string)(this["TransactionType"])); }
                set { this["TransactionType"] = value; }
            }

            public string TransactionTypeFrom
            {
                get { return ((string)(this["TransactionTypeFrom"])); }
                set { this["TransactionTypeFrom"] = value; }
            }

            public int DocumentFrom
            {
                // DocumentFrom and DocumentTo are int references read by unboxing; they throw when
                // the column holds DBNull.
                get { return ((int)(this["DocumentFrom"])); }
                set { this["DocumentFrom"] = value; }
            }

            public string TransactionTypeTo
            {
                get { return ((string)(this["TransactionTypeTo"])); }
                set { this["TransactionTypeTo"] = value; }
            }

            public int DocumentTo
            {
                get { return ((int)(this["DocumentTo"])); }
                set { this["DocumentTo"] = value; }
            }

            public DateTime Date
            {
                get { return ((DateTime)(this["Date"])); }
                set { this["Date"] = value; }
            }

            public decimal Amount
            {
                get { return ((decimal)(this["Amount"])); }
                set { this["Amount"] = value; }
            }

            public decimal Balance
            {
                // Balance unboxes a decimal and throws on DBNull rather than reading as zero.
                get { return ((decimal)(this["Balance"])); }
                set { this["Balance"] = value; }
            }

            public string LinkType
            {
                get { return ((string)(this["LinkType"])); }
                set { this["LinkType"] = value; }
            }

            public int NextLink
            {
                get { return ((int)(this["NextLink"])); }
                set { this["NextLink"] = value; }
            }

            public string DateDriven
            {
                get { return ((string)(this["DateDriven"])); }
                set { this["DateDriven"] = value; }
            }

            public int DiscountBefore
            {
                get { return ((int)(this["DiscountBefore"])); }
                set { this["DiscountBefore"] = value; }
            }

            public int DiscountDays
            {
                get { return ((int)(this["DiscountDays"])); }
                set { this["DiscountDays"] = value; }
            }

            public string DiscountPercent
            {
                get { return ((string)(this["DiscountPercent"])); }
                set { this["DiscountPercent"] = value; }
            }
        }

        /// <summary>
        /// Maps an order line, identified by OrderKey, OrderType and OrderLine, to a transaction
        /// line identified by TransactionKey, TransactionType and TransactionLine. Unlike the other
        /// tables, each column here is declared with the same name in both positions.
        /// </summary>
        public class OrderTransactionMapDataTable : DataTable, System.Collections.IEnumerable
        {
            public OrderTransactionMapDataTable()
            {
                this.TableName = "OrderTransactionMap";
                SchemaColumns.Add(this, "OrderKey", typeof(int), "OrderKey");
                SchemaColumns.Add(this, "OrderType", typeof(string), "OrderType");
                SchemaColumns.Add(this, "OrderLine", typeof(int), "OrderLine");
                SchemaColumns.Add(this, "TransactionKey", typeof(int), "TransactionKey");
                SchemaColumns.Add(this, "TransactionType", typeof(string), "TransactionType");
                SchemaColumns.Add(this, "TransactionLine", typeof(int), "TransactionLine");
            }

            /// <summary>
            /// Throws for an index outside 0 to Rows.Count − 1; the cast holds because
            /// NewRowFromBuilder builds only OrderTransactionMapRow.
            /// </summary>
            public OrderTransactionMapRow this[int index]
            {
                get { return ((OrderTransactionMapRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderTransactionMapRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OrderTransactionMapRow);
            }

            /// <summary>
            /// Creates, fills, attaches and returns one mapping row, so the caller gets back the
            /// row that is already in Rows. It does not look for an existing matching row first, so
            /// calling it twice with the same values adds two rows.
            /// </summary>
            public OrderTransactionMapRow AddOrderTransactionMapRow(int OrderKey, string OrderType, int OrderLine, int TransactionKey, string TransactionType, int TransactionLine)
            {
                // NewRow goes through NewRowFromBuilder, which is why the cast to
                // OrderTransactionMapRow holds; the row is still detached here.
                OrderTransactionMapRow row = ((OrderTransactionMapRow)(this.NewRow()));
                // ItemArray assigns values by column position, so this array must list them in the
                // order the constructor declares the columns. A call with OrderKey 7, OrderLine 2,
                // TransactionKey 15 and TransactionLine 1 reads back 7, 2, 15 and 1 from those
                // properties. If a value can't be stored in its column, the assignment throws
                // before the row is added.
                row.ItemArray = new object[] { OrderKey, OrderType, OrderLine, TransactionKey, TransactionType, TransactionLine };
                // Until this call the row is detached; adding it puts it in Rows and marks it
                // Added for change tracking.
                this.Rows.Add(row);
                return row;
            }
        }

        /// <summary>
        /// Its properties mirror the six columns of OrderTransactionMap, each unboxing to the type
        /// declared there.
        /// </summary>
        public class OrderTransactionMapRow : DataRow
        {
            internal OrderTransactionMapRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int OrderKey
            {
                // The int getters throw if their column holds DBNull, which a row filled through
                // AddOrderTransactionMapRow does not contain.
                get { return ((int)(this["OrderKey"])); }
                set { this["OrderKey"] = value; }
            }

            public string OrderType
            {
                get { return ((string)(this["OrderType"])); }
                set { this["OrderType"] = value; }
            }

            public int OrderLine
            {
                get { return ((int)(this["OrderLine"])); }
                set { this["OrderLine"] = value; }
            }

            public int TransactionKey
            {
                get { return ((int)(this["TransactionKey"])); }
                set { this["TransactionKey"] = value; }
            }

            public string TransactionType
            {
                get { return ((string)(this["TransactionType"])); }
                set { this["TransactionType"] = value; }
            }

            public int TransactionLine
            {
                get { return ((int)(this["TransactionLine"])); }
                set { this["TransactionLine"] = value; }
            }
        }

        public class TranLinksRowChangeEvent : EventArgs
        {
        }
    }
}
