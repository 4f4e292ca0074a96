/*
 * Detail-level tax report row that adds the transaction's name, invoice number and date to the
 * summary record; these come from the Comment, Source and Date of the TaxReportData. For taxable
 * rows in the adjustments grouping, the constructor replaces Rate with a fixed value per
 * adjustment tax code. The property lookup is extended with the three new fields.
 */
using System;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.TaxReports
{
    [Serializable]
    public class TaxDetailReportRecord : TaxSummaryReportRecord
    {
        private string m_name;
        private string m_invoiceNumber;
        private DateTime? m_date;

        /// <summary>
        /// The base constructor runs first and sets Status, TaxGrouping and TaxCodeId, which the
        /// check below reads.
        /// </summary>
        public TaxDetailReportRecord(TaxReportData taxReportData)
            : base(taxReportData)
        {
            m_name = taxReportData.Comment;
            m_invoiceNumber = taxReportData.Source;
            m_date = taxReportData.Date;

            // Only taxable adjustment rows are rewritten. TAXCODE_ADJUSTMENT_CLAIMED has no case
            // here, so it falls to the default like any other code and gets Rate 0.0.
            if ((Status == TaxStatusEnum.SIM_TAX_STATUS_TAXABLE) && (TaxGrouping == ADJUSTMENTS))
            {
                switch (TaxCodeId)
                {
                    case TaxCodeEnum.TAXCODE_PRE90:
                        Rate = 0.003;
                        break;
                    case TaxCodeEnum.TAXCODE_EXCHANGE_ROUNDING_60:
                        Rate = 0.002;
                        break;
                    case TaxCodeEnum.TAXCODE_ADJUSTMENT_NOT_CLAIMED:
                        Rate = 0.001;
                        break;
                    default:
                        Rate = 0.0;
                        break;
                }
            }
        }

        public string Name
        {
            get { return m_name; }
        }

        public string InvoiceNumber
        {
            get { return m_invoiceNumber; }
        }

        public DateTime? Date
        {
            get { return m_date; }
        }

        /// <summary>
        /// Answers the three detail names itself and passes every other name to the summary lookup.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Name":
                    return this.Name;
                case "InvoiceNumber":
                    return this.InvoiceNumber;
                case "Date":
                    return this.Date;
            }
            return base.GetPropertyValue(property);
        }
    }
}
