namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;
    using System.Data;

    /// <summary>
    /// The contacts of the data file; the conversion names the type but reads none of its tables
    /// </summary>
    public class ContactsDataSet : DataSet
    {
        public ContactsDataSet()
        {
            this.DataSetName = "ContactsDataSet";
        }
    }
}
