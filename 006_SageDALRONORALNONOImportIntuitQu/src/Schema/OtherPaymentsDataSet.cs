namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema
{
    using System;

    /// <summary>
    /// The transactions of the card charges and refunds, tax payments and cheques: the tables of TransactionDataSet, in its order, holding the
    /// rows its adapter filters out of the shared transaction set.
    /// </summary>
    public class OtherPaymentsDataSet : TransactionDataSet
    {
        public OtherPaymentsDataSet()
        {
            this.DataSetName = "OtherPaymentsDataSet";
        }
    }
}
