using Sage.Simply.Domain.Entities;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// Sort and filter fields of the aged detail report: the name (sort ID 1, which places the
    /// customer/vendor group) and the balance owing (sort ID 2, the TotalDue group), as the detail
    /// builder reads them.
    /// </summary>
    public class VCAgedDetSortFilter : ReportSortFilter
    {
        private VCAgedOverdueReportDiff m_VCDiff;

        public VCAgedDetSortFilter(VCAgedOverdueReportDiff VCDiff)
        {
            m_VCDiff = VCDiff;
        }

        public override SortCriteria InitDefault()
        {
            base.AddField(1, "RPTOPTN_VENCENAGE_NAME", m_VCDiff.VCAgeDetSortString1ResId, new ReportFilterStringType());
            base.AddField(2, "RPTOPTN_VENCENAGE_BALOWE", m_VCDiff.VCAgeDetSortString2ResId, new ReportFilterNumericType(), VCAgedDetColumns.Total);
            return new SortCriteria(-1, "SBL_RPTSORTDEF_VCAGE", false);
        }

        public override object Clone()
        {
            VCAgedDetSortFilter filter = new VCAgedDetSortFilter(m_VCDiff);
            CopyTo(filter);
            return filter;
        }

        public override bool Equals(object o)
        {
            if (o == null || GetType() != o.GetType() || !base.Equals(o))
                return false;
            return m_VCDiff == ((VCAgedDetSortFilter)o).m_VCDiff;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
