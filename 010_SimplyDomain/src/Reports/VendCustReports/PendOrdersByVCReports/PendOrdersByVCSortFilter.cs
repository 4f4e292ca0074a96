/*
 * Defines the sort and filter fields for the pending-orders reports. The field labels are shared
 * between parties, while the filter column resource IDs come from the diff, so the vendor and
 * customer reports filter purchase or sales order fields. It also makes copies and equality checks
 * carry the diff reference along with the base state.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCSortFilter : ReportSortFilter
    {
        /// <summary>
        /// The diff is kept so that InitDefault can read the filter keys and Clone can pass the
        /// same diff to the copy.
        /// </summary>
        private PendOrdersByVCReportDiff m_VCDiff;

        public PendOrdersByVCSortFilter(PendOrdersByVCReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }

        /// <summary>
        /// This registers four fields, numbered 1 to 4: order number, order date, ship date and
        /// amount. Each gets a string, date or numeric filter type.
        /// </summary>
        public override SortCriteria InitDefault()
        {
                AddField(1, "RPTOPTN_POSO_ORDNUM",
                                m_VCDiff.OrdNumFilterColResId, new ReportFilterStringType(), 0);
                AddField(2, "RPTOPTN_POSO_ORDDATE",
                                m_VCDiff.OrdDateFilterColResId, new ReportFilterDateType(), 2);
                AddField(3, "RPTOPTN_POSO_SHIPDATE",
                                m_VCDiff.ShipDateFilterColResId, new ReportFilterDateType(), 3);
                AddField(4, "RPTOPTN_POSO_AMOUNT",
                                m_VCDiff.AmountFilterColResId, new ReportFilterNumericType(), 4);

            // ID -1 is the non-column sort that PendOrdersByVCDetReportBuilder.CreateNonColumnSort
            // recognises, and it orders by item line.
            return new SortCriteria(-1, "SBL_RPTSORTDEF_POSO", false);
        }

        #region Clone
        public override object Clone()
        {
            PendOrdersByVCSortFilter os = new PendOrdersByVCSortFilter(m_VCDiff);
            this.CopyTo(os);

            return os;
        }

        /// <summary>
        /// Two filters are equal only when they have the same runtime type, the base state matches,
        /// and the diffs compare equal. GetHashCode uses only the base state.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (this.GetType() != o.GetType())
                return false;

            PendOrdersByVCSortFilter newObj = (PendOrdersByVCSortFilter)o;
            if (!base.Equals(o) || !m_VCDiff.Equals(newObj.m_VCDiff))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }	
        #endregion
    }
}
