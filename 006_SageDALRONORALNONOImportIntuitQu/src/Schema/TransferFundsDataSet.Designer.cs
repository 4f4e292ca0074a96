namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("TransferFundsDataSet")]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [HelpKeywordAttribute("vs.data.DataSet")]
    public class TransferFundsDataSet : DataSet
    {
        private TranDocsDataTable tableTranDocs;

        private TranLinesDataTable tableTranLines;

        private TranLinksDataTable tableTranLinks;

        private SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        ///Initializes a new instance of the TransferFundsDataSet class.
        ///</summary>
        [DebuggerNonUserCodeAttribute()]
        public TransferFundsDataSet()
        {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            ((System.Data.DataSet)(this)).Tables.CollectionChanged += schemaChangedHandler1;
            ((System.Data.DataSet)(this)).Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        ///<summary>
        ///Initializes a new instance of TransferFundsDataSet class with the specified values.
        ///</summary>
        [DebuggerNonUserCodeAttribute()]
        protected TransferFundsDataSet(SerializationInfo info, StreamingContext context) :
                base(info, context, false)
        {
            if ((this.IsBinarySerialized(info, context) == true))
            {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema))
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["TranDocs"] != null))
                {
                    base.Tables.Add(new TranDocsDataTable(ds.Tables["TranDocs"]));
                }
                if ((ds.Tables["TranLines"] != null))
                {
                    base.Tables.Add(new TranLinesDataTable(ds.Tables["TranLines"]));
                }
                if ((ds.Tables["TranLinks"] != null))
                {
                    base.Tables.Add(new TranLinksDataTable(ds.Tables["TranLinks"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        public delegate void TranDocsRowChangeEventHandler(object sender, TranDocsRowChangeEvent e);

        public delegate void TranLinesRowChangeEventHandler(object sender, TranLinesRowChangeEvent e);

        public delegate void TranLinksRowChangeEventHandler(object sender, TranLinksRowChangeEvent e);

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranDocsRowChangeEvent :
                EventArgs
        {

            private TranDocsRow eventRow;

            private DataRowAction eventAction;

            [DebuggerNonUserCodeAttribute()]
            public TranDocsRowChangeEvent(TranDocsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCodeAttribute()]
            public TranDocsRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranLinesRowChangeEvent :
                EventArgs
        {

            private TranLinesRow eventRow;

            private DataRowAction eventAction;

            [DebuggerNonUserCodeAttribute()]
            public TranLinesRowChangeEvent(TranLinesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinesRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranLinksRowChangeEvent :
                EventArgs
        {

            private TranLinksRow eventRow;

            private DataRowAction eventAction;

            [DebuggerNonUserCodeAttribute()]
            public TranLinksRowChangeEvent(TranLinksRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinksRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class TranDocsDataTable : DataTable, System.Collections.IEnumerable
        {

            private DataColumn columnKey;

            private DataColumn columnDate;

            private DataColumn columnTransactionType;

            private DataColumn columnDocumentNumber;

            private DataColumn columnFirstTransaction;

            private DataColumn columnFirstLink;

            private DataColumn columnMemo;

            private TranDocsRowChangeEventHandler TranDocsRowChangingEvent;

            private TranDocsRowChangeEventHandler TranDocsRowChangedEvent;

            private TranDocsRowChangeEventHandler TranDocsRowDeletingEvent;

            private TranDocsRowChangeEventHandler TranDocsRowDeletedEvent;

            [DebuggerNonUserCodeAttribute()]
            public TranDocsDataTable()
            {
                this.TableName = "TranDocs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCodeAttribute()]
            internal TranDocsDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCodeAttribute()]
            protected TranDocsDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn KeyColumn
            {
                get
                {
                    return this.columnKey;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DateColumn
            {
                get
                {
                    return this.columnDate;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransactionTypeColumn
            {
                get
                {
                    return this.columnTransactionType;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentNumberColumn
            {
                get
                {
                    return this.columnDocumentNumber;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn FirstTransactionColumn
            {
                get
                {
                    return this.columnFirstTransaction;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn FirstLinkColumn
            {
                get
                {
                    return this.columnFirstLink;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn MemoColumn
            {
                get
                {
                    return this.columnMemo;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public TranDocsRow this[int index]
            {
                get
                {
                    return ((TranDocsRow)(this.Rows[index]));
                }
            }

            public event TranDocsRowChangeEventHandler TranDocsRowChanging
            {
                add
                {
                    this.TranDocsRowChangingEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Combine(this.TranDocsRowChangingEvent, value)));
                }
                remove
                {
                    this.TranDocsRowChangingEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Remove(this.TranDocsRowChangingEvent, value)));
                }
            }

            public event TranDocsRowChangeEventHandler TranDocsRowChanged
            {
                add
                {
                    this.TranDocsRowChangedEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Combine(this.TranDocsRowChangedEvent, value)));
                }
                remove
                {
                    this.TranDocsRowChangedEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Remove(this.TranDocsRowChangedEvent, value)));
                }
            }

            public event TranDocsRowChangeEventHandler TranDocsRowDeleting
            {
                add
                {
                    this.TranDocsRowDeletingEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Combine(this.TranDocsRowDeletingEvent, value)));
                }
                remove
                {
                    this.TranDocsRowDeletingEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Remove(this.TranDocsRowDeletingEvent, value)));
                }
            }

            public event TranDocsRowChangeEventHandler TranDocsRowDeleted
            {
                add
                {
                    this.TranDocsRowDeletedEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Combine(this.TranDocsRowDeletedEvent, value)));
                }
                remove
                {
                    this.TranDocsRowDeletedEvent = ((TranDocsRowChangeEventHandler)(System.Delegate.Remove(this.TranDocsRowDeletedEvent, value)));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void AddTranDocsRow(TranDocsRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public TranDocsRow AddTranDocsRow(int Key, System.DateTime Date, string TransactionType, string DocumentNumber, int FirstTransaction, int FirstLink, string Memo)
            {
                TranDocsRow rowTranDocsRow = ((TranDocsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Key,
                        Date,
                        TransactionType,
                        DocumentNumber,
                        FirstTransaction,
                        FirstLink,
                        Memo};
                rowTranDocsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTranDocsRow);
                return rowTranDocsRow;
            }

            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone()
            {
                TranDocsDataTable cln = ((TranDocsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance()
            {
                return new TranDocsDataTable();
            }

            [DebuggerNonUserCodeAttribute()]
            internal void InitVars()
            {
                this.columnKey = base.Columns["Key"];
                this.columnDate = base.Columns["Date"];
                this.columnTransactionType = base.Columns["TransactionType"];
                this.columnDocumentNumber = base.Columns["DocumentNumber"];
                this.columnFirstTransaction = base.Columns["FirstTransaction"];
                this.columnFirstLink = base.Columns["FirstLink"];
                this.columnMemo = base.Columns["Memo"];
            }

            [DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnKey = new DataColumn("Key", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnKey);
                this.columnDate = new DataColumn("Date", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnTransactionType = new DataColumn("TransactionType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionType);
                this.columnDocumentNumber = new DataColumn("DocumentNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentNumber);
                this.columnFirstTransaction = new DataColumn("FirstTransaction", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstTransaction);
                this.columnFirstLink = new DataColumn("FirstLink", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstLink);
                this.columnMemo = new DataColumn("Memo", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemo);
                this.columnKey.Caption = "nKey";
                this.columnDate.Caption = "dDate";
                this.columnTransactionType.Caption = "sTranType";
                this.columnDocumentNumber.Caption = "sDocNum";
                this.columnFirstTransaction.Caption = "kFirstTran";
                this.columnFirstLink.Caption = "kFirstLink";
                this.columnMemo.Caption = "sMemo";
            }

            [DebuggerNonUserCodeAttribute()]
            public TranDocsRow NewTranDocsRow()
            {
                return ((TranDocsRow)(this.NewRow()));
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TranDocsRow(builder);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType()
            {
                return typeof(TranDocsRow);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.TranDocsRowChangedEvent != null))
                {
                    this.TranDocsRowChangedEvent(this, new TranDocsRowChangeEvent(((TranDocsRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.TranDocsRowChangingEvent != null))
                {
                    this.TranDocsRowChangingEvent(this, new TranDocsRowChangeEvent(((TranDocsRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.TranDocsRowDeletedEvent != null))
                {
                    this.TranDocsRowDeletedEvent(this, new TranDocsRowChangeEvent(((TranDocsRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.TranDocsRowDeletingEvent != null))
                {
                    this.TranDocsRowDeletingEvent(this, new TranDocsRowChangeEvent(((TranDocsRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void RemoveTranDocsRow(TranDocsRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                TransferFundsDataSet ds = new TransferFundsDataSet();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TranDocsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranDocsRow : DataRow
        {

            private TranDocsDataTable tableTranDocs;

            [DebuggerNonUserCodeAttribute()]
            internal TranDocsRow(DataRowBuilder rb) :
                    base(rb)
            {
                this.tableTranDocs = ((TranDocsDataTable)(this.Table));
            }

            [DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranDocs.KeyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Key\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.KeyColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public System.DateTime Date
            {
                get
                {
                    try
                    {
                        return ((System.DateTime)(this[this.tableTranDocs.DateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Date\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.DateColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string TransactionType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranDocs.TransactionTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'TransactionType\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.TransactionTypeColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string DocumentNumber
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranDocs.DocumentNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocumentNumber\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.DocumentNumberColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int FirstTransaction
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranDocs.FirstTransactionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'FirstTransaction\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.FirstTransactionColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int FirstLink
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranDocs.FirstLinkColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'FirstLink\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.FirstLinkColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string Memo
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranDocs.MemoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Memo\' in table \'TranDocs\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranDocs.MemoColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsKeyNull()
            {
                return this.IsNull(this.tableTranDocs.KeyColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetKeyNull()
            {
                this[this.tableTranDocs.KeyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDateNull()
            {
                return this.IsNull(this.tableTranDocs.DateColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDateNull()
            {
                this[this.tableTranDocs.DateColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsTransactionTypeNull()
            {
                return this.IsNull(this.tableTranDocs.TransactionTypeColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetTransactionTypeNull()
            {
                this[this.tableTranDocs.TransactionTypeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentNumberNull()
            {
                return this.IsNull(this.tableTranDocs.DocumentNumberColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentNumberNull()
            {
                this[this.tableTranDocs.DocumentNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsFirstTransactionNull()
            {
                return this.IsNull(this.tableTranDocs.FirstTransactionColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetFirstTransactionNull()
            {
                this[this.tableTranDocs.FirstTransactionColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsFirstLinkNull()
            {
                return this.IsNull(this.tableTranDocs.FirstLinkColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetFirstLinkNull()
            {
                this[this.tableTranDocs.FirstLinkColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsMemoNull()
            {
                return this.IsNull(this.tableTranDocs.MemoColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetMemoNull()
            {
                this[this.tableTranDocs.MemoColumn] = System.Convert.DBNull;
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class TranLinesDataTable : DataTable, System.Collections.IEnumerable
        {

            private DataColumn columnKey;

            private DataColumn columnDate;

            private DataColumn columnTransactionType;

            private DataColumn columnLine;

            private DataColumn columnDocumentNumber;

            private DataColumn columnEntity;

            private DataColumn columnEntityType;

            private DataColumn columnDocument;

            private DataColumn columnDocumentMain;

            private DataColumn columnAccount;

            private DataColumn columnAmount;

            private DataColumn columnMemo;

            private DataColumn columnNextTransaction;

            private TranLinesRowChangeEventHandler TranLinesRowChangingEvent;

            private TranLinesRowChangeEventHandler TranLinesRowChangedEvent;

            private TranLinesRowChangeEventHandler TranLinesRowDeletingEvent;

            private TranLinesRowChangeEventHandler TranLinesRowDeletedEvent;

            [DebuggerNonUserCodeAttribute()]
            public TranLinesDataTable()
            {
                this.TableName = "TranLines";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCodeAttribute()]
            internal TranLinesDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCodeAttribute()]
            protected TranLinesDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn KeyColumn
            {
                get
                {
                    return this.columnKey;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DateColumn
            {
                get
                {
                    return this.columnDate;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransactionTypeColumn
            {
                get
                {
                    return this.columnTransactionType;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn LineColumn
            {
                get
                {
                    return this.columnLine;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentNumberColumn
            {
                get
                {
                    return this.columnDocumentNumber;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn EntityColumn
            {
                get
                {
                    return this.columnEntity;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn EntityTypeColumn
            {
                get
                {
                    return this.columnEntityType;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentColumn
            {
                get
                {
                    return this.columnDocument;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentMainColumn
            {
                get
                {
                    return this.columnDocumentMain;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn AccountColumn
            {
                get
                {
                    return this.columnAccount;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn AmountColumn
            {
                get
                {
                    return this.columnAmount;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn MemoColumn
            {
                get
                {
                    return this.columnMemo;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn NextTransactionColumn
            {
                get
                {
                    return this.columnNextTransaction;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinesRow this[int index]
            {
                get
                {
                    return ((TranLinesRow)(this.Rows[index]));
                }
            }

            public event TranLinesRowChangeEventHandler TranLinesRowChanging
            {
                add
                {
                    this.TranLinesRowChangingEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Combine(this.TranLinesRowChangingEvent, value)));
                }
                remove
                {
                    this.TranLinesRowChangingEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Remove(this.TranLinesRowChangingEvent, value)));
                }
            }

            public event TranLinesRowChangeEventHandler TranLinesRowChanged
            {
                add
                {
                    this.TranLinesRowChangedEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Combine(this.TranLinesRowChangedEvent, value)));
                }
                remove
                {
                    this.TranLinesRowChangedEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Remove(this.TranLinesRowChangedEvent, value)));
                }
            }

            public event TranLinesRowChangeEventHandler TranLinesRowDeleting
            {
                add
                {
                    this.TranLinesRowDeletingEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Combine(this.TranLinesRowDeletingEvent, value)));
                }
                remove
                {
                    this.TranLinesRowDeletingEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Remove(this.TranLinesRowDeletingEvent, value)));
                }
            }

            public event TranLinesRowChangeEventHandler TranLinesRowDeleted
            {
                add
                {
                    this.TranLinesRowDeletedEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Combine(this.TranLinesRowDeletedEvent, value)));
                }
                remove
                {
                    this.TranLinesRowDeletedEvent = ((TranLinesRowChangeEventHandler)(System.Delegate.Remove(this.TranLinesRowDeletedEvent, value)));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void AddTranLinesRow(TranLinesRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinesRow AddTranLinesRow(int Key, System.DateTime Date, string TransactionType, uint Line, string DocumentNumber, uint Entity, string EntityType, int Document, string DocumentMain, uint Account, decimal Amount, string Memo, int NextTransaction)
            {
                TranLinesRow rowTranLinesRow = ((TranLinesRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Key,
                        Date,
                        TransactionType,
                        Line,
                        DocumentNumber,
                        Entity,
                        EntityType,
                        Document,
                        DocumentMain,
                        Account,
                        Amount,
                        Memo,
                        NextTransaction};
                rowTranLinesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTranLinesRow);
                return rowTranLinesRow;
            }

            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone()
            {
                TranLinesDataTable cln = ((TranLinesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance()
            {
                return new TranLinesDataTable();
            }

            [DebuggerNonUserCodeAttribute()]
            internal void InitVars()
            {
                this.columnKey = base.Columns["Key"];
                this.columnDate = base.Columns["Date"];
                this.columnTransactionType = base.Columns["TransactionType"];
                this.columnLine = base.Columns["Line"];
                this.columnDocumentNumber = base.Columns["DocumentNumber"];
                this.columnEntity = base.Columns["Entity"];
                this.columnEntityType = base.Columns["EntityType"];
                this.columnDocument = base.Columns["Document"];
                this.columnDocumentMain = base.Columns["DocumentMain"];
                this.columnAccount = base.Columns["Account"];
                this.columnAmount = base.Columns["Amount"];
                this.columnMemo = base.Columns["Memo"];
                this.columnNextTransaction = base.Columns["NextTransaction"];
            }

            [DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnKey = new DataColumn("Key", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnKey);
                this.columnDate = new DataColumn("Date", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnTransactionType = new DataColumn("TransactionType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionType);
                this.columnLine = new DataColumn("Line", typeof(uint), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLine);
                this.columnDocumentNumber = new DataColumn("DocumentNumber", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentNumber);
                this.columnEntity = new DataColumn("Entity", typeof(uint), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntity);
                this.columnEntityType = new DataColumn("EntityType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEntityType);
                this.columnDocument = new DataColumn("Document", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocument);
                this.columnDocumentMain = new DataColumn("DocumentMain", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentMain);
                this.columnAccount = new DataColumn("Account", typeof(uint), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccount);
                this.columnAmount = new DataColumn("Amount", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnMemo = new DataColumn("Memo", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMemo);
                this.columnNextTransaction = new DataColumn("NextTransaction", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextTransaction);
                this.columnKey.Caption = "nKey";
                this.columnDate.Caption = "dDate";
                this.columnTransactionType.Caption = "sTranType";
                this.columnLine.Caption = "nLine";
                this.columnDocumentNumber.Caption = "sDocNum";
                this.columnEntity.Caption = "kEntity";
                this.columnEntityType.Caption = "sEntityType";
                this.columnDocument.Caption = "kDoc";
                this.columnDocumentMain.Caption = "bDocMain";
                this.columnAccount.Caption = "kAcct";
                this.columnAmount.Caption = "mAmount";
                this.columnMemo.Caption = "sMemo";
                this.columnNextTransaction.Caption = "kNextTran";
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinesRow NewTranLinesRow()
            {
                return ((TranLinesRow)(this.NewRow()));
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TranLinesRow(builder);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType()
            {
                return typeof(TranLinesRow);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.TranLinesRowChangedEvent != null))
                {
                    this.TranLinesRowChangedEvent(this, new TranLinesRowChangeEvent(((TranLinesRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.TranLinesRowChangingEvent != null))
                {
                    this.TranLinesRowChangingEvent(this, new TranLinesRowChangeEvent(((TranLinesRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.TranLinesRowDeletedEvent != null))
                {
                    this.TranLinesRowDeletedEvent(this, new TranLinesRowChangeEvent(((TranLinesRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.TranLinesRowDeletingEvent != null))
                {
                    this.TranLinesRowDeletingEvent(this, new TranLinesRowChangeEvent(((TranLinesRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void RemoveTranLinesRow(TranLinesRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                TransferFundsDataSet ds = new TransferFundsDataSet();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TranLinesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranLinesRow : DataRow
        {

            private TranLinesDataTable tableTranLines;

            [DebuggerNonUserCodeAttribute()]
            internal TranLinesRow(DataRowBuilder rb) :
                    base(rb)
            {
                this.tableTranLines = ((TranLinesDataTable)(this.Table));
            }

            [DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLines.KeyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Key\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.KeyColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public System.DateTime Date
            {
                get
                {
                    try
                    {
                        return ((System.DateTime)(this[this.tableTranLines.DateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Date\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.DateColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string TransactionType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLines.TransactionTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'TransactionType\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.TransactionTypeColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public uint Line
            {
                get
                {
                    try
                    {
                        return ((uint)(this[this.tableTranLines.LineColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Line\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.LineColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string DocumentNumber
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLines.DocumentNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocumentNumber\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.DocumentNumberColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public uint Entity
            {
                get
                {
                    try
                    {
                        return ((uint)(this[this.tableTranLines.EntityColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Entity\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.EntityColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string EntityType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLines.EntityTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'EntityType\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.EntityTypeColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int Document
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLines.DocumentColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Document\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.DocumentColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string DocumentMain
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLines.DocumentMainColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocumentMain\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.DocumentMainColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public uint Account
            {
                get
                {
                    try
                    {
                        return ((uint)(this[this.tableTranLines.AccountColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Account\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.AccountColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public decimal Amount
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableTranLines.AmountColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Amount\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.AmountColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string Memo
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLines.MemoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Memo\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.MemoColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int NextTransaction
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLines.NextTransactionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'NextTransaction\' in table \'TranLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLines.NextTransactionColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsKeyNull()
            {
                return this.IsNull(this.tableTranLines.KeyColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetKeyNull()
            {
                this[this.tableTranLines.KeyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDateNull()
            {
                return this.IsNull(this.tableTranLines.DateColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDateNull()
            {
                this[this.tableTranLines.DateColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsTransactionTypeNull()
            {
                return this.IsNull(this.tableTranLines.TransactionTypeColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetTransactionTypeNull()
            {
                this[this.tableTranLines.TransactionTypeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsLineNull()
            {
                return this.IsNull(this.tableTranLines.LineColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetLineNull()
            {
                this[this.tableTranLines.LineColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentNumberNull()
            {
                return this.IsNull(this.tableTranLines.DocumentNumberColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentNumberNull()
            {
                this[this.tableTranLines.DocumentNumberColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsEntityNull()
            {
                return this.IsNull(this.tableTranLines.EntityColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetEntityNull()
            {
                this[this.tableTranLines.EntityColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsEntityTypeNull()
            {
                return this.IsNull(this.tableTranLines.EntityTypeColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetEntityTypeNull()
            {
                this[this.tableTranLines.EntityTypeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentNull()
            {
                return this.IsNull(this.tableTranLines.DocumentColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentNull()
            {
                this[this.tableTranLines.DocumentColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentMainNull()
            {
                return this.IsNull(this.tableTranLines.DocumentMainColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentMainNull()
            {
                this[this.tableTranLines.DocumentMainColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsAccountNull()
            {
                return this.IsNull(this.tableTranLines.AccountColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetAccountNull()
            {
                this[this.tableTranLines.AccountColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull()
            {
                return this.IsNull(this.tableTranLines.AmountColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetAmountNull()
            {
                this[this.tableTranLines.AmountColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsMemoNull()
            {
                return this.IsNull(this.tableTranLines.MemoColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetMemoNull()
            {
                this[this.tableTranLines.MemoColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsNextTransactionNull()
            {
                return this.IsNull(this.tableTranLines.NextTransactionColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetNextTransactionNull()
            {
                this[this.tableTranLines.NextTransactionColumn] = System.Convert.DBNull;
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [Serializable()]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class TranLinksDataTable : DataTable, System.Collections.IEnumerable
        {

            private DataColumn columnKey;

            private DataColumn columnTransactionType;

            private DataColumn columnDocumentFrom;

            private DataColumn columnTransactionTypeTo;

            private DataColumn columnDocumentTo;

            private DataColumn columnDate;

            private DataColumn columnAmount;

            private DataColumn columnBalance;

            private DataColumn columnLinkType;

            private DataColumn columnNextLink;

            private TranLinksRowChangeEventHandler TranLinksRowChangingEvent;

            private TranLinksRowChangeEventHandler TranLinksRowChangedEvent;

            private TranLinksRowChangeEventHandler TranLinksRowDeletingEvent;

            private TranLinksRowChangeEventHandler TranLinksRowDeletedEvent;

            [DebuggerNonUserCodeAttribute()]
            public TranLinksDataTable()
            {
                this.TableName = "TranLinks";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [DebuggerNonUserCodeAttribute()]
            internal TranLinksDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [DebuggerNonUserCodeAttribute()]
            protected TranLinksDataTable(SerializationInfo info, StreamingContext context) :
                    base(info, context)
            {
                this.InitVars();
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn KeyColumn
            {
                get
                {
                    return this.columnKey;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransactionTypeColumn
            {
                get
                {
                    return this.columnTransactionType;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentFromColumn
            {
                get
                {
                    return this.columnDocumentFrom;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransactionTypeToColumn
            {
                get
                {
                    return this.columnTransactionTypeTo;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocumentToColumn
            {
                get
                {
                    return this.columnDocumentTo;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn DateColumn
            {
                get
                {
                    return this.columnDate;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn AmountColumn
            {
                get
                {
                    return this.columnAmount;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn BalanceColumn
            {
                get
                {
                    return this.columnBalance;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn LinkTypeColumn
            {
                get
                {
                    return this.columnLinkType;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public DataColumn NextLinkColumn
            {
                get
                {
                    return this.columnNextLink;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinksRow this[int index]
            {
                get
                {
                    return ((TranLinksRow)(this.Rows[index]));
                }
            }

            public event TranLinksRowChangeEventHandler TranLinksRowChanging
            {
                add
                {
                    this.TranLinksRowChangingEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Combine(this.TranLinksRowChangingEvent, value)));
                }
                remove
                {
                    this.TranLinksRowChangingEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Remove(this.TranLinksRowChangingEvent, value)));
                }
            }

            public event TranLinksRowChangeEventHandler TranLinksRowChanged
            {
                add
                {
                    this.TranLinksRowChangedEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Combine(this.TranLinksRowChangedEvent, value)));
                }
                remove
                {
                    this.TranLinksRowChangedEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Remove(this.TranLinksRowChangedEvent, value)));
                }
            }

            public event TranLinksRowChangeEventHandler TranLinksRowDeleting
            {
                add
                {
                    this.TranLinksRowDeletingEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Combine(this.TranLinksRowDeletingEvent, value)));
                }
                remove
                {
                    this.TranLinksRowDeletingEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Remove(this.TranLinksRowDeletingEvent, value)));
                }
            }

            public event TranLinksRowChangeEventHandler TranLinksRowDeleted
            {
                add
                {
                    this.TranLinksRowDeletedEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Combine(this.TranLinksRowDeletedEvent, value)));
                }
                remove
                {
                    this.TranLinksRowDeletedEvent = ((TranLinksRowChangeEventHandler)(System.Delegate.Remove(this.TranLinksRowDeletedEvent, value)));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void AddTranLinksRow(TranLinksRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinksRow AddTranLinksRow(int Key, string TransactionType, int DocumentFrom, string TransactionTypeTo, int DocumentTo, System.DateTime Date, decimal Amount, decimal Balance, string LinkType, int NextLink)
            {
                TranLinksRow rowTranLinksRow = ((TranLinksRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Key,
                        TransactionType,
                        DocumentFrom,
                        TransactionTypeTo,
                        DocumentTo,
                        Date,
                        Amount,
                        Balance,
                        LinkType,
                        NextLink};
                rowTranLinksRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTranLinksRow);
                return rowTranLinksRow;
            }

            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone()
            {
                TranLinksDataTable cln = ((TranLinksDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance()
            {
                return new TranLinksDataTable();
            }

            [DebuggerNonUserCodeAttribute()]
            internal void InitVars()
            {
                this.columnKey = base.Columns["Key"];
                this.columnTransactionType = base.Columns["TransactionType"];
                this.columnDocumentFrom = base.Columns["DocumentFrom"];
                this.columnTransactionTypeTo = base.Columns["TransactionTypeTo"];
                this.columnDocumentTo = base.Columns["DocumentTo"];
                this.columnDate = base.Columns["Date"];
                this.columnAmount = base.Columns["Amount"];
                this.columnBalance = base.Columns["Balance"];
                this.columnLinkType = base.Columns["LinkType"];
                this.columnNextLink = base.Columns["NextLink"];
            }

            [DebuggerNonUserCodeAttribute()]
            private void InitClass()
            {
                this.columnKey = new DataColumn("Key", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnKey);
                this.columnTransactionType = new DataColumn("TransactionType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionType);
                this.columnDocumentFrom = new DataColumn("DocumentFrom", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentFrom);
                this.columnTransactionTypeTo = new DataColumn("TransactionTypeTo", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionTypeTo);
                this.columnDocumentTo = new DataColumn("DocumentTo", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentTo);
                this.columnDate = new DataColumn("Date", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnAmount = new DataColumn("Amount", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnBalance = new DataColumn("Balance", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalance);
                this.columnLinkType = new DataColumn("LinkType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLinkType);
                this.columnNextLink = new DataColumn("NextLink", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextLink);
                this.columnKey.Caption = "nKey";
                this.columnTransactionType.Caption = "sTranTypeFrom";
                this.columnDocumentFrom.Caption = "kDocFrom";
                this.columnTransactionTypeTo.Caption = "sTranTypeTo";
                this.columnDocumentTo.Caption = "kDocTo";
                this.columnDate.Caption = "dDate";
                this.columnAmount.Caption = "mAmount";
                this.columnBalance.Caption = "mBalance";
                this.columnLinkType.Caption = "sLinkType";
                this.columnNextLink.Caption = "kNextLink";
            }

            [DebuggerNonUserCodeAttribute()]
            public TranLinksRow NewTranLinksRow()
            {
                return ((TranLinksRow)(this.NewRow()));
            }

            [DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TranLinksRow(builder);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType()
            {
                return typeof(TranLinksRow);
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.TranLinksRowChangedEvent != null))
                {
                    this.TranLinksRowChangedEvent(this, new TranLinksRowChangeEvent(((TranLinksRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.TranLinksRowChangingEvent != null))
                {
                    this.TranLinksRowChangingEvent(this, new TranLinksRowChangeEvent(((TranLinksRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.TranLinksRowDeletedEvent != null))
                {
                    this.TranLinksRowDeletedEvent(this, new TranLinksRowChangeEvent(((TranLinksRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.TranLinksRowDeletingEvent != null))
                {
                    this.TranLinksRowDeletingEvent(this, new TranLinksRowChangeEvent(((TranLinksRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public void RemoveTranLinksRow(TranLinksRow row)
            {
                this.Rows.Remove(row);
            }

            [DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                TransferFundsDataSet ds = new TransferFundsDataSet();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TranLinksDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TranLinksRow : DataRow
        {

            private TranLinksDataTable tableTranLinks;

            [DebuggerNonUserCodeAttribute()]
            internal TranLinksRow(DataRowBuilder rb) :
                    base(rb)
            {
                this.tableTranLinks = ((TranLinksDataTable)(this.Table));
            }

            [DebuggerNonUserCodeAttribute()]
            public int Key
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLinks.KeyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Key\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.KeyColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string TransactionType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLinks.TransactionTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'TransactionType\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.TransactionTypeColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int DocumentFrom
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLinks.DocumentFromColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocumentFrom\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.DocumentFromColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string TransactionTypeTo
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLinks.TransactionTypeToColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'TransactionTypeTo\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.TransactionTypeToColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int DocumentTo
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLinks.DocumentToColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocumentTo\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.DocumentToColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public System.DateTime Date
            {
                get
                {
                    try
                    {
                        return ((System.DateTime)(this[this.tableTranLinks.DateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Date\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.DateColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public decimal Amount
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableTranLinks.AmountColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Amount\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.AmountColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public decimal Balance
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableTranLinks.BalanceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Balance\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.BalanceColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public string LinkType
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableTranLinks.LinkTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'LinkType\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.LinkTypeColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public int NextLink
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableTranLinks.NextLinkColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'NextLink\' in table \'TranLinks\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableTranLinks.NextLinkColumn] = value;
                }
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsKeyNull()
            {
                return this.IsNull(this.tableTranLinks.KeyColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetKeyNull()
            {
                this[this.tableTranLinks.KeyColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsTransactionTypeNull()
            {
                return this.IsNull(this.tableTranLinks.TransactionTypeColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetTransactionTypeNull()
            {
                this[this.tableTranLinks.TransactionTypeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentFromNull()
            {
                return this.IsNull(this.tableTranLinks.DocumentFromColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentFromNull()
            {
                this[this.tableTranLinks.DocumentFromColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsTransactionTypeToNull()
            {
                return this.IsNull(this.tableTranLinks.TransactionTypeToColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetTransactionTypeToNull()
            {
                this[this.tableTranLinks.TransactionTypeToColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDocumentToNull()
            {
                return this.IsNull(this.tableTranLinks.DocumentToColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDocumentToNull()
            {
                this[this.tableTranLinks.DocumentToColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsDateNull()
            {
                return this.IsNull(this.tableTranLinks.DateColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetDateNull()
            {
                this[this.tableTranLinks.DateColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull()
            {
                return this.IsNull(this.tableTranLinks.AmountColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetAmountNull()
            {
                this[this.tableTranLinks.AmountColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsBalanceNull()
            {
                return this.IsNull(this.tableTranLinks.BalanceColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetBalanceNull()
            {
                this[this.tableTranLinks.BalanceColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsLinkTypeNull()
            {
                return this.IsNull(this.tableTranLinks.LinkTypeColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetLinkTypeNull()
            {
                this[this.tableTranLinks.LinkTypeColumn] = System.Convert.DBNull;
            }

            [DebuggerNonUserCodeAttribute()]
            public bool IsNextLinkNull()
            {
                return this.IsNull(this.tableTranLinks.NextLinkColumn);
            }

            [DebuggerNonUserCodeAttribute()]
            public void SetNextLinkNull()
            {
                this[this.tableTranLinks.NextLinkColumn] = System.Convert.DBNull;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get
            {
                return this._schemaSerializationMode;
            }
            set
            {
                this._schemaSerializationMode = value;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public TranDocsDataTable TranDocs
        {
            get
            {
                return this.tableTranDocs;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public TranLinesDataTable TranLines
        {
            get
            {
                return this.tableTranLines;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public TranLinksDataTable TranLinks
        {
            get
            {
                return this.tableTranLinks;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get
            {
                return base.Tables;
            }
        }

        [DebuggerNonUserCodeAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations
        {
            get
            {
                return base.Relations;
            }
        }

        /// <summary>
        /// Initialize the derived data set
        /// </summary>
        [DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Clone the data set
        /// </summary>
        /// <returns>New dataset</returns>
        [DebuggerNonUserCodeAttribute()]
        public override DataSet Clone()
        {
            TransferFundsDataSet cln = ((TransferFundsDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// Whether the tables are serialized
        /// </summary>
        /// <returns>Always false</returns>
        [DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        /// <returns>Always false</returns>
        [DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Read the xml
        /// </summary>
        /// <param name="reader">Xml reader</param>
        [DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader)
        {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema))
            {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["TranDocs"] != null))
                {
                    base.Tables.Add(new TranDocsDataTable(ds.Tables["TranDocs"]));
                }
                if ((ds.Tables["TranLines"] != null))
                {
                    base.Tables.Add(new TranLinesDataTable(ds.Tables["TranLines"]));
                }
                if ((ds.Tables["TranLinks"] != null))
                {
                    base.Tables.Add(new TranLinksDataTable(ds.Tables["TranLinks"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Get the XML schema of the data set
        /// </summary>
        /// <returns>XML Schema</returns>
        [DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }

        [DebuggerNonUserCodeAttribute()]
        internal void InitVars()
        {
            this.InitVars(true);
        }

        /// <summary>
        /// Initialize variables based on bool
        /// </summary>
        /// <param name="initTable">Whether the tables' column variables are initialized too</param>
        [DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable)
        {
            this.tableTranDocs = ((TranDocsDataTable)(base.Tables["TranDocs"]));
            if ((initTable == true))
            {
                if ((this.tableTranDocs != null))
                {
                    this.tableTranDocs.InitVars();
                }
            }
            this.tableTranLines = ((TranLinesDataTable)(base.Tables["TranLines"]));
            if ((initTable == true))
            {
                if ((this.tableTranLines != null))
                {
                    this.tableTranLines.InitVars();
                }
            }
            this.tableTranLinks = ((TranLinksDataTable)(base.Tables["TranLinks"]));
            if ((initTable == true))
            {
                if ((this.tableTranLinks != null))
                {
                    this.tableTranLinks.InitVars();
                }
            }
        }

        [DebuggerNonUserCodeAttribute()]
        private void InitClass()
        {
            this.DataSetName = "TransferFundsDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/TransferFunds.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableTranDocs = new TranDocsDataTable();
            base.Tables.Add(this.tableTranDocs);
            this.tableTranLines = new TranLinesDataTable();
            base.Tables.Add(this.tableTranLines);
            this.tableTranLinks = new TranLinksDataTable();
            base.Tables.Add(this.tableTranLinks);
        }

        [DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTranDocs()
        {
            return false;
        }

        [DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTranLines()
        {
            return false;
        }

        [DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTranLinks()
        {
            return false;
        }

        /// <summary>
        /// Schema changed event for data set
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        [DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }

        [DebuggerNonUserCodeAttribute()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            TransferFundsDataSet ds = new TransferFundsDataSet();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
    }
}
