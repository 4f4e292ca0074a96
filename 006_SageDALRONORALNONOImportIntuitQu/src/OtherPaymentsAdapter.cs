using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;


namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// This class represents all other payment records from
    /// a QuickBooks data file
    /// </summary>
    public class OtherPaymentsAdapter : TransactionAdapter
    {
        #region Private Members

        private OtherPaymentsDataSet otherPaymentsDataSet;

        /// <summary>
        /// The friendly name that will be used in the UI that lets the user select the data file to
        /// import from
        /// </summary>
        public override string FriendlyName
        {
            get
            {
                return QuickBooksEntities.OtherPayments.ToString();
            }
        }
        
        #endregion

        #region Over-Ridden Methods

        /// <summary>
        /// Extracts the required records from the default container DataSet
        /// </summary>
        protected override void SetFilters()
        {
            // A new typed set is made on each call, so results from an earlier retrieval are not
            // reused for the filtered copy.
            otherPaymentsDataSet = new OtherPaymentsDataSet();
            // Card charges, card refunds, tax payments and cheques are matched on the type names
            // written as enum text.
            string strFilter = "TransactionType = '{0}' OR TransactionType = '{1}' OR TransactionType = '{2}' OR TransactionType = '{3}'";
            FilterCriteria = string.Format(strFilter, RepresentativeQBTransactionTypes.CardChrg.ToString(), RepresentativeQBTransactionTypes.CardRfnd.ToString(),
                RepresentativeQBTransactionTypes.TaxPymt.ToString(), RepresentativeQBTransactionTypes.Check.ToString());
         
            // Giving a typed set here skips the XML schema copy, so its tables must follow the
            // shared set's table order.
            FilterDataSet = otherPaymentsDataSet;
        }

        #endregion
    }
}
