/*
 * Defines the sort and filter fields of the imported online transactions report and its default
 * sort. InitDefault registers date, description and reference fields, each tied to an
 * OnlineBankingReportColumns id. It returns sort id -1, which
 * ImpOnlineTransReportBuilder.CreateNonColumnSort expands into concrete sorts.
 */
using System;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.BankingReports;

namespace Simply.Domain.Reports.BankingReports.ImpOnlineTransReport
{
    public class ImpOnlineTransReportSortFilter : ReportSortFilter
    {
		#region public members
        public ImpOnlineTransReportSortFilter() 
        {
        }

        public override object Clone()
        {
            // The class has no fields of its own, so CopyTo carries over all base state.
            ImpOnlineTransReportSortFilter clone = new ImpOnlineTransReportSortFilter();
            this.CopyTo(clone);
            return clone;
        }

        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (this.GetType() != o.GetType())
                return false;
            ImpOnlineTransReportSortFilter other = (ImpOnlineTransReportSortFilter)o;
            // Equality is a type match plus the base comparison, and GetHashCode likewise defers
            // to the base.
            if (!base.Equals(o))
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override SortCriteria InitDefault()
        {
            // Filter tags are numbered 1, 2 and 3 in registration order.
            Int16 filterTag = 1;

            AddField(filterTag++, "RPTOPTN_OFXFIELDS_DATE", "SBL_RPTFLTR_OFXFIELDS_DATE", new ReportFilterDateType(), OnlineBankingReportColumns.OFX_DATE_COL_ID);

            AddField(filterTag++, "RPTOPTN_OFXFIELDS_DESC", "SBL_RPTFLTR_OFXFIELDS_DESC", new ReportFilterStringType(), OnlineBankingReportColumns.OFX_DESC_COL_ID);

            AddField(filterTag++, "RPTOPTN_OFXFIELDS_REFNUM", "SBL_RPTFLTR_OFXFIELDS_REFNUM",
                new ReportFilterStringType(), OnlineBankingReportColumns.OFX_REF_COL_ID);

            return new SortCriteria(-1, "SBL_RPTSORTDEF_BSTMT", false);
		}
		#endregion
    }
}
