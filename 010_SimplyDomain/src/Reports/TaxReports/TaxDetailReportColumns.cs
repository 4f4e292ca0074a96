/*
 * Defines the detail report's column IDs 0 to 7 and registers the three text columns (name,
 * invoice number and date) before the base adds the rest. These IDs are the keys used by
 * CreateColumnForID, the detail sort filter and TaxReportViewer, whose detail layout picks 5, 6
 * and 7. Each title is a resource string preceded by a newline.
 */
using System;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Common.Interfaces;

using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TaxReports
{
    public class TaxDetailReportColumns : TaxSummaryReportColumnsBase
    {
        public const int VendorCustomerName = 0;
        public const int InvoiceNumber = 1;
        public const int Date = 2;
        public const int TaxableAmtExclTaxes = 3;
        public const int TaxesPaid = 4;
        public const int TaxableAmtInclTaxes = 5;
        public const int OtherTaxesPaid = 6;
        public const int TotalAmtInclTaxes = 7;
        private const int NameWidth = 35;
        private const int InvoiceNumWidth = 23;
        public override void InitDefault()
        {
            string title = Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_NAME");
            string headerText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_NAME");
            // Position is AllColumns.Count at the moment of adding, so these three take
            // consecutive positions ahead of anything base.InitDefault adds afterwards.
            this.AllColumns.Add(new SimplyReportColumn(VendorCustomerName, AllColumns.Count, NameWidth, headerText, title));

            title = Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_TAX_INVOICE");
            headerText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_NUMBER");
            this.AllColumns.Add(new SimplyReportColumn(InvoiceNumber, AllColumns.Count, InvoiceNumWidth, headerText, title));

            title = Environment.NewLine + SimplyLanguage.Instance.GetString("rpt_options", "PTOPTN_TAX_DATE");
            headerText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_DATE");
            this.AllColumns.Add(new SimplyReportColumn(Date, AllColumns.Count, ReportColumns.DateWidth, headerText, title));
            base.InitDefault();
        }
    }
}
