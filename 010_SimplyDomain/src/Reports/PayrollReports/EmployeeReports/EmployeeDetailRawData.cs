/*
 * Holds one row of the employee detail report: the job category row data plus a source text and
 * four QTip amounts. CopyOverPrlDetail fills a row from a PrlDetailForEmployeeRpt, and
 * GetPropertyValue hands these values to the columns whose value names are "Source", "QTipSales",
 * "QTipAlloc", "QTipFTaxTips" and "QTipTaxTips".
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    [System.Serializable]
    public class EmployeeDetailRawData : JobCategoryDetailData
    {
        private string m_source;

        private double m_qTipSales;
        private double m_qTipAlloc;
        private double m_qTipFTaxTips;
        private double m_qTipTaxTips;

        public EmployeeDetailRawData()
        {}

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        public double QTipSales
        {
            get { return m_qTipSales; }
            set { m_qTipSales = value; }
        }

        public double QTipAlloc
        {
            get { return m_qTipAlloc; }
            set { m_qTipAlloc = value; }
        }

        public double QTipFTaxTips
        {
            get { return m_qTipFTaxTips; }
            set { m_qTipFTaxTips = value; }
        }

        public double QTipTaxTips
        {
            get { return m_qTipTaxTips; }
            set { m_qTipTaxTips = value; }
        }

        /// <summary>
        /// Names not handled here go to the base class, so inherited values stay reachable.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Source":
                    return Source;
                case "QTipSales":
                    return QTipSales;
                case "QTipAlloc":
                    return QTipAlloc;
                case "QTipFTaxTips":
                    return QTipFTaxTips;
                case "QTipTaxTips":
                    return QTipTaxTips;
                default:
                    return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// Base fields are copied first. The detail is then taken to be a PrlDetailForEmployeeRpt,
        /// which also supplies the inherited PayPeriod.
        /// </summary>
        public override void CopyOverPrlDetail(PrlDetailForJobCatRpt detail)
        {
            base.CopyOverPrlDetail(detail);
            PrlDetailForEmployeeRpt prlDetail = detail as PrlDetailForEmployeeRpt;
            m_source = prlDetail.Source;
            PayPeriod = prlDetail.PayPeriod;
            m_qTipSales = prlDetail.QTSales;
            m_qTipAlloc = prlDetail.QTAlloc;
            m_qTipFTaxTips = prlDetail.QTFTaxtip;
            m_qTipTaxTips = prlDetail.QTTaxtip;
        }
    }
}
