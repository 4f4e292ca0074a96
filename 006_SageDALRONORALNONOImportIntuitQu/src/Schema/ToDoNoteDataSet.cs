namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public class ToDoNoteDataSet : DataSet
    {
        public ToDoNoteDataSet()
        {
            this.DataSetName = "ToDoNoteDataSet";
            base.Tables.Add(new ToDoNoteDataTable());
        }

        public ToDoNoteDataTable ToDoNote
        {
            get { return ((ToDoNoteDataTable)(base.Tables["ToDoNote"])); }
        }

        public class ToDoNoteDataTable : DataTable, System.Collections.IEnumerable
        {
            public ToDoNoteDataTable()
            {
                this.TableName = "ToDoNote";
                SchemaColumns.Add(this, "Key", typeof(int), "nKey");
                SchemaColumns.Add(this, "Description", typeof(string), "sDesc");
                // Remind is the only DateTime column in this set.
                SchemaColumns.Add(this, "Remind", typeof(DateTime), "dRemind");
            }

            public ToDoNoteRow this[int index]
            {
                get { return ((ToDoNoteRow)(this.Rows[index])); }
            }

            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ToDoNoteRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ToDoNoteRow);
            }
        }

        public class ToDoNoteRow : DataRow
        {
            internal ToDoNoteRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Key
            {
                get { return ((int)(this["Key"])); }
                set { this["Key"] = value; }
            }

            public string Description
            {
                get { return ((string)(this["Description"])); }
                set { this["Description"] = value; }
            }

            public DateTime Remind
            {
                // Reading Remind unboxes a DateTime, and throws if the column holds DBNull or a
                // value of any other type.
                get { return ((DateTime)(this["Remind"])); }
                set { this["Remind"] = value; }
            }
        }
    }
}
