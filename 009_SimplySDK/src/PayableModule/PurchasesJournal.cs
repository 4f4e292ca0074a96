using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Journals.APARJournals.APJournals;
using Simply.Domain.Utility;
using SimplySDK.Support;

namespace SimplySDK.PayableModule
{
    //*****************************************************************
    //
    //  Class Name:     PurchasesJournal
    //
    //  Description:    Class provides a number of methods and properties
    //                  which can be used to control the Purchase Journal.
    //*****************************************************************
    public class PurchasesJournal : InvoiceJournal
    {
        #region Fields

        private PurchasesModel m_purchasesModel;

        #endregion

        #region Constructor

        //*****************************************************************
        //
        //  Description:    Constructor
        //
        //*****************************************************************
        public PurchasesJournal()
        {
            m_purchasesModel = new PurchasesModel();
        }

        #endregion

        #region Properties

        //*****************************************************************
        //
        //  Description:    CanModifyJournal
        //
        //*****************************************************************
        protected override bool CanModifyJournal
        {
            get { return User.Instance.CanEditPurchaseJournal(); }
        }

        //*****************************************************************
        //
        //  Description:    Model
        //
        //*****************************************************************
        internal override JournalModel Model
        {
            get { return m_purchasesModel; }
        }

        //*****************************************************************
        //
        //  Description:    IsShiptoVisible
        //
        //*****************************************************************
        public bool IsShiptoVisible
        {
            // Reads the model's flag each time, so it follows ship-to visibility after the vendor
            // changes.
            get { return m_purchasesModel.IsShiptoVisible; }
        }

        //*****************************************************************
        //
        //  Description:    DutyTotalAmount
        //
        //*****************************************************************
        public double DutyTotalAmount
        {
            // The model's DutyTotal is cast to Money; it throws if the model holds another type
            // there.
            get { return m_purchasesModel.DutyTotal.Amount; }
        }

        //*****************************************************************
        //
        //  Description:    IsDutyColumnShown
        //
        //*****************************************************************
        public bool IsDutyColumnShown
        {
            get { return m_purchasesModel.ChargeDuty; }
        }
        #endregion

        #region public methods

        //*****************************************************************
        //
        //  Method:         SetShipToAddressLine
        //
        //  Description:    This method allows you to set the address for
        //                  the specified line.
        //
        //*****************************************************************
        public override string SetShipToAddressLine(string address, int lineNumber)
        {
            // Unlike most setters in these journals, this throws straight to the caller with no
            // HandleSDKException.
            if (CanModifyJournal && m_purchasesModel.IsShiptoVisible)
            {
                return base.SetShipToAddressLine(address, lineNumber);
            }
            throw new SimplyNoAccessException();
        }

        //*****************************************************************
        //
        //  Method:         GetTaxAmount1
        //
        //  Description:    This method allows you to
        //                  get the actual tax amount for the specified line.
        //
        //*****************************************************************
        public double GetTaxAmount1(int line)
        {
            // If the line is not a PurchasesRow, the cast gives null and this throws
            // NullReferenceException.
            return (GetJournalLine(line) as PurchasesRow).TaxAmount1.Amount;
        }

        //*****************************************************************
        //
        //  Method:         GetTaxAmount2
        //
        //  Description:    This method allows you to
        //                  get the actual tax amount for the specified line.
        //
        //*****************************************************************
        public double GetTaxAmount2(int line)
        {
            return (GetJournalLine(line) as PurchasesRow).TaxAmount2.Amount;
        }

        //*****************************************************************
        //
        //  Method:         GetCurrentTransType
        //
        //  Description:    This method allows you to get the current
        //                  transaction type
        //
        //*****************************************************************
        public override string GetCurrentTransType()
        {
            // Any type that is neither a quote nor an order is reported as an invoice.
            if (TransactionType == InvoiceModel.TRANSQUOTE)
            {
                return APARInvoiceModel.QuoteTransactionTypeString;
            }
            if (TransactionType == InvoiceModel.TRANSORDER)
            {
                return APARInvoiceModel.OrderTransactionTypeString;
            }
            return APARInvoiceModel.InvoiceTransactionTypeString;
        }

        //*****************************************************************
        //
        //  Method:         SetDutyRate
        //
        //  Description:    This method allows users to set up the duty rate.
        //
        //*****************************************************************
        public double SetDutyRate(double rate, int lineNumber)
        {
            // Duty can be set only when the company charges duty and the user may edit purchases.
            // Errors go straight to the caller.
            if (!CanModifyJournal || !m_purchasesModel.ChargeDuty)
            {
                throw new SimplyNoAccessException();
            }
            PurchasesRow purchasesRow;

            purchasesRow = this.GetJournalLine(lineNumber) as PurchasesRow;
            // The row may adjust the rate, so the value read back is returned instead of the
            // input.
            purchasesRow.SetupNewDutyRate(rate);

            return GetDutyRate(lineNumber);
        }

        //*****************************************************************
        //
        //  Method:         GetDutyRate
        //
        //  Description:    This method allows you to
        //                  get the duty rate for the specified line.
        //
        //*****************************************************************
        public double GetDutyRate(int lineNumber)
        {
            // Reading the duty also needs ChargeDuty, but it needs no edit permission.
            if (!m_purchasesModel.ChargeDuty)
            {
                throw new SimplyNoAccessException();
            }
            return (GetJournalLine(lineNumber) as PurchasesRow).DutyRate;
        }

        //*****************************************************************
        //
        //  Method:         SetDutyAmount
        //
        //  Description:    This method allows users to set up the duty amount.
        //
        //*****************************************************************
        public double SetDutyAmount(double amount, int lineNumber)
        {
            if (!CanModifyJournal || !m_purchasesModel.ChargeDuty)
            {
                throw new SimplyNoAccessException();
            }
            PurchasesRow purchasesRow;

            purchasesRow = this.GetJournalLine(lineNumber) as PurchasesRow;
            // The row recalculates the duty, so the returned amount may differ from the one passed
            // in.
            purchasesRow.SetupNewDutyAmount(amount);

            return GetDutyAmount(lineNumber);
        }

        //*****************************************************************
        //
        //  Method:         GetDutyAmount
        //
        //  Description:    This method allows you to
        //                  get the duty amount for the specified line.
        //
        //*****************************************************************
        public double GetDutyAmount(int lineNumber)
        {
            if (!m_purchasesModel.ChargeDuty)
            {
                throw new SimplyNoAccessException();
            }
            return (GetJournalLine(lineNumber) as PurchasesRow).DutyAmount.Amount;
        }

        #endregion
    }
}
