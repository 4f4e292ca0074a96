/*
 * Holds one row of the sales and receipts report and exposes its fields to the report viewer by
 * name. The constructor copies type, card name, transaction count and amount from a
 * SalesReceiptsRptData and records the pay type and group id it is given. Desc turns the type into
 * a localized label, GroupName turns the pay type into a localized payment label or the card name,
 * and GetPropertyValue answers the viewer's lookups by property name.
 */
using System;
using System.Text;

using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    /// <summary>
    /// All fields are ints, shorts, a double or a string, so the marked class serializes without
    /// further attributes.
    /// </summary>
    [Serializable]
    public class SalesReceiptsReportRecord : IPropValLookup
    {
        #region CONSTANT

        /// <summary>
        /// Row type codes read by Desc; any other type gives an empty description.
        /// </summary>
        public const short SALES = 1;
        public const short RECEIPTS = 2;
        public const short LESSTOBEPAID = 3;

        #endregion

        #region MEMBER VARIABLES

        private int m_lType                 = 0;
        private string m_sCCName            = string.Empty;
        private int m_lNumTran              = 0;
        private double m_dAmt               = 0;
        private short m_nPayType            = 0;
        private short m_nGroupId            = 0;

        #endregion

        #region CONSTRUCTOR

        /// <param name="payType">the corresponding pay type index</param>
        /// <param name="groupId">just arbitrary number indicating this account belongs to what group</param>
        public SalesReceiptsReportRecord(SalesReceiptsRptData salesReceiptsRptData, short payType, short groupId) 
        {
            m_lType = salesReceiptsRptData.Type;
            m_sCCName = salesReceiptsRptData.CCName;
            m_lNumTran = salesReceiptsRptData.NumTran;
            m_dAmt = salesReceiptsRptData.Amt;

            m_nPayType = payType;
            m_nGroupId = groupId;
        }

        #endregion

        #region PROPERTY

        /// <summary>
        /// Setting Type also changes Desc, which is computed from it on every read.
        /// </summary>
        public int Type
        {
            get { return m_lType; }
            set { m_lType = value; }
        }
        
        public string Desc 
        {
            get
            {
                // Example: a record of type RECEIPTS (2) reads SALESSYNOPSIS_REC_PREPAY from the
                // SalesSynopsis strings, while a type of 0 or 4 returns an empty string.
                switch (m_lType)
                {
                    case SalesReceiptsReportRecord.SALES:
                        return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_SALES");

                    case SalesReceiptsReportRecord.RECEIPTS:
                        return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_REC_PREPAY");

                    case SalesReceiptsReportRecord.LESSTOBEPAID:
                        return SimplyLanguage.Instance.GetString("SalesSynopsis", "SALESSYNOPSIS_LESSREC");

                    default:
                        return string.Empty;

                }
            }
        }
        
        public int NumTran 
        {
            get { return m_lNumTran; }
        }

        public double Amt 
        {
            get { return m_dAmt; }
        }
        
        public short GroupId 
        {
            get { return m_nGroupId; }
        }

        public string GroupName 
        {
            get 
            {
                // The pay type is compared with PaymentDeposits payment type values; a credit card
                // sale shows the stored card name instead of a localized label, and an unknown pay
                // type gives an empty name.
                switch (m_nPayType)
                {
                    case (int)PaymentDeposits.GetPaymentType.BILL_LATER_SALE:
                        return SimplyLanguage.Instance.GetString("Journal", "PDTYPEBILLLATER");
                    case (int)PaymentDeposits.GetPaymentType.CASH_SALE:
                        return SimplyLanguage.Instance.GetString("Journal", "PDTYPECASH");
                    case (int)PaymentDeposits.GetPaymentType.CHEQUE_SALE:
                        return SimplyLanguage.Instance.GetString("Journal", "PDTYPECHEQUE_CDN");
                    case (int)PaymentDeposits.GetPaymentType.CREDITCARD_SALE:
                        return m_sCCName;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion
        #region IPropValLookup Members

        public object GetPropertyValue(string property)
        {
            // Known names are answered from the properties above and matched exactly, case
            // included; any other name goes to
            // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert.
            switch (property)
            {
                case "Type":
                    return this.Type;
                case "Desc":
                    return this.Desc;
                case "NumTran":
                    return this.NumTran;
                case "Amt":
                    return this.Amt;
                case "GroupId":
                    return this.GroupId;
                case "GroupName":
                    return this.GroupName;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
    }
}
