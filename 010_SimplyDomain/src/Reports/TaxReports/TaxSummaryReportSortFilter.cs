/*
 * Declares five numeric filter fields for the summary report, with IDs 1 to 5 in call order, and a
 * default sort with ID -1.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports;

using Sage.Simply.DataTypes;
using Sage.Simply.WebService;

using Sage.Simply.Common.Interfaces;


namespace Simply.Domain.Reports.TaxReports
{
    public partial class TaxSummaryReportSortFilter : ReportSortFilter
    {
        public TaxSummaryReportSortFilter()
        { }

        public override SortCriteria InitDefault()
        {
            short id = 1;
            // The last argument is the column ID written as a literal, matching
            // TaxSummaryReportColumns: 1 is taxable excluding taxes, 2 taxes, 3 taxable including
            // taxes, 4 other taxes and 5 total.
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXABLEEXCLUDE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXABLEEXCLUDE, new ReportFilterNumericType(), 1);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXES", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXES, new ReportFilterNumericType(), 2);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXABLEINCLUDE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXABLEINCLUDE, new ReportFilterNumericType(), 3);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_OTHER", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_OTHERTAXES, new ReportFilterNumericType(), 4);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TOTAL", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TOTAL, new ReportFilterNumericType(), 5);

            return new SortCriteria(-1, SBL_RPTSORTDEF_GSTQST, false);
        }
    }
}
