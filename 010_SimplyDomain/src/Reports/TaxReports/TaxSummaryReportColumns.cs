/*
 * Defines the summary report's column IDs 0 to 5 and registers the description column, 50 wide and
 * titled with the MISCRPTINVDESC string after a newline, before the base adds the rest. IDs 1 to 5
 * are the ones TaxSummaryReportSortFilter filters on, and TaxReportViewer's summary layout uses 3,
 * 4 and 5.
 */
using System;
using System.Text;
using Sage.Simply.DataTypes;

using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TaxReports
{
    public class TaxSummaryReportColumns : TaxSummaryReportColumnsBase
    {
        public const int Description = 0;
        public const int TaxableAmtExclTaxes = 1;
        public const int TaxesPaid = 2;
        public const int TaxableAmtInclTaxes = 3;
        public const int OtherTaxesPaid = 4;
        public const int TotalAmtInclTaxes = 5;
        protected const int DescWidth = 50;
        public override void InitDefault()
        {
            string title = Environment.NewLine + SimplyLanguage.Instance.GetString("Misc", "MISCRPTINVDESC");
            string headerText = SimplyLanguage.Instance.GetString("Misc", "MISCRPTINVDESC");
            this.AllColumns.Add(new SimplyReportColumn(Description, AllColumns.Count, DescWidth, headerText, title));
            base.InitDefault();
        }
    }
}
