/*
 * Declares the detail report's filter fields and its default sort. Each field pairs a label key
 * from RPT_OPTIONS and a filter spec with a filter type and the TaxDetailReportColumns ID it acts
 * on. Name and invoice get string filters, the date gets a date filter, and the five amounts get
 * numeric filters.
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
    public partial class TaxDetailReportSortFilter : ReportSortFilter
    {
        public TaxDetailReportSortFilter()
        { }

        public override SortCriteria InitDefault()
        {
            // Field IDs start at 1 and rise by one with each AddField, so the eight fields get IDs
            // 1 to 8 in the order listed; reordering the calls renumbers them.
            short id = 1;
            //filter
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_NAME", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_NAME, new ReportFilterStringType(), TaxDetailReportColumns.VendorCustomerName);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_INVOICE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_INVOICE, new ReportFilterStringType(), TaxDetailReportColumns.InvoiceNumber);
            this.AddField(id++, RPT_OPTIONS, "PTOPTN_TAX_DATE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_DATE, new ReportFilterDateType(), TaxDetailReportColumns.Date);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXABLEEXCLUDE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXABLEEXCLUDE, new ReportFilterNumericType(), TaxDetailReportColumns.TaxableAmtExclTaxes);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXES", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXES, new ReportFilterNumericType(), TaxDetailReportColumns.TaxesPaid);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TAXABLEINCLUDE", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TAXABLEINCLUDE, new ReportFilterNumericType(), TaxDetailReportColumns.TaxableAmtInclTaxes);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_OTHER", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_OTHERTAXES, new ReportFilterNumericType(), TaxDetailReportColumns.OtherTaxesPaid);
            this.AddField(id++, RPT_OPTIONS, "RPTOPTN_TAX_TOTAL", NET_SBL_FILTER_SPEC, SBL_RPTFLTR_TAX_TOTAL, new ReportFilterNumericType(), TaxDetailReportColumns.TotalAmtInclTaxes);

            // Sort ID -1 is the one TaxDetailReportBuilder.CreateNonColumnSort maps to sorting by
            // Id.
            return new SortCriteria(-1, SBL_RPTSORTDEF_GSTQST, false);
        }
    }
}
