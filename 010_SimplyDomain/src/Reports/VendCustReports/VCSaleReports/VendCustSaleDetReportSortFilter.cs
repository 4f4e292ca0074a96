/*
 * Declares the sort and filter fields for the vendor and customer sale detail reports. Each
 * InitDefault registers numbered fields, each pairing an option label key, a filter key, a filter
 * value type and the report column ID it acts on. Both return null instead of a SortCriteria.
 * Clone, Equals and GetHashCode follow the same exact-type and base-delegation pattern as the
 * column classes.
 */
using System;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public class VendSaleDetSortFilter : ReportSortFilter
    {
        public override SortCriteria InitDefault()
        {
            // Field numbers 1 to 5 bind to the shared IDs 0 to 4 of VCSaleDetReportColumns.
            AddField(1, "RPTOPTN_VENPUR_DATE", "SBL_RPTFLTR_VENPUR_DATE", new ReportFilterDateType(), VCSaleDetReportColumns.Date);
            AddField(2, "RPTOPTN_VENPUR_ITEMNO", "SBL_RPTFLTR_VENPUR_ITEMNO", new ReportFilterStringType(), VCSaleDetReportColumns.ItemNo);
            AddField(3, "RPTOPTN_VENPUR_SOURCE", "SBL_RPTFLTR_VENPUR_SOURCE", new ReportFilterStringType(), VCSaleDetReportColumns.Source);
            AddField(4, "RPTOPTN_VENPUR_JNUM", "SBL_RPTFLTR_VENPUR_JNUM", new ReportFilterNumericType(), VCSaleDetReportColumns.JNum);
            AddField(5, "RPTOPTN_VENPUR_QTY", "SBL_RPTFLTR_VENPUR_QTY", new ReportFilterNumericType(), VCSaleDetReportColumns.Quantity);
            // The last two fields bind to vendor-only columns: TotalCost (ID 8) and CostPerUnit
            // (ID 7).
            AddField(6, "RPTOPTN_VENPUR_TOTCOST", "SBL_RPTFLTR_VENPUR_TOTCOST", new ReportFilterNumericType(), VendSaleDetReportColumns.TotalCost);
            AddField(7, "RPTOPTN_VENPUR_COSTPERUNIT", "SBL_RPTFLTR_VENPUR_COSTPERUNIT", new ReportFilterNumericType(), VendSaleDetReportColumns.CostPerUnit);

            return null;
        }

        public override Object Clone()
        {
            VendSaleDetSortFilter filter = new VendSaleDetSortFilter();
            CopyTo(filter);
            return filter;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            if (this.GetType() != o.GetType())
            {
                return false;
            }
            VendSaleDetSortFilter filter = (VendSaleDetSortFilter)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class CustSaleDetSortFilter : ReportSortFilter
    {
        public override SortCriteria InitDefault()
        {
            // These read inherited constants through CustSaleDetReportColumns, so fields 1 to 5
            // bind to the same IDs 0 to 4 as in the vendor filter.
            AddField(1, "RPTOPTN_CUSSALE_DATE", "SBL_RPTFLTR_CUSSALE_DATE", new ReportFilterDateType(), CustSaleDetReportColumns.Date);
            AddField(2, "RPTOPTN_CUSSALE_ITEMNO", "SBL_RPTFLTR_CUSSALE_ITEMNO", new ReportFilterStringType(), CustSaleDetReportColumns.ItemNo);
            AddField(3, "RPTOPTN_CUSSALE_SOURCE", "SBL_RPTFLTR_CUSSALE_SOURCE", new ReportFilterStringType(), CustSaleDetReportColumns.Source);
            AddField(4, "RPTOPTN_CUSSALE_JNUM", "SBL_RPTFLTR_CUSSALE_JNUM", new ReportFilterNumericType(), CustSaleDetReportColumns.JNum);
            AddField(5, "RPTOPTN_CUSSALE_QTY", "SBL_RPTFLTR_CUSSALE_QTY", new ReportFilterNumericType(), CustSaleDetReportColumns.Quantity);
            // Fields 6 to 8 bind to the customer-only IDs 7 to 9: revenue, cost of goods sold and
            // profit.
            AddField(6, "RPTOPTN_CUSSALE_REV", "SBL_RPTFLTR_CUSSALE_REV", new ReportFilterNumericType(), CustSaleDetReportColumns.Revenue);
            AddField(7, "RPTOPTN_CUSSALE_COGS", "SBL_RPTFLTR_CUSSALE_COGS", new ReportFilterNumericType(), CustSaleDetReportColumns.COGS);
            AddField(8, "RPTOPTN_CUSSALE_PROFIT", "SBL_RPTFLTR_CUSSALE_PROFIT", new ReportFilterNumericType(), CustSaleDetReportColumns.Profit);


            // The label for field 9 depends on the company UseMarkup setting. The markup text is
            // shown when it is true, and the margin text otherwise.
            string markupMargin = "";
            if (CompOther.Instance.UseMarkup == true)
                markupMargin = SimplyLanguage.Instance.GetString("Custsale", "CSMARKUP");
            else
                markupMargin = SimplyLanguage.Instance.GetString("Custsale", "CSMARGIN");

            // Unlike the earlier calls, which pass resource keys, this passes already looked-up
            // label text and a SimplySQLString object. The filter key and the Margin column (ID
            // 10) stay the same whichever label is shown.
            ISimplyString fieldName = new SimplySQLString("sbl_sql", "SBL_RPTFLTR_CUSSALE_MARKUP");
            AddField(9, markupMargin, fieldName, new ReportFilterNumericType(), CustSaleDetReportColumns.Margin);


            return null;
        }


        public override Object Clone()
        {
            // Clones by building a new filter of the same type and copying state into it with
            // CopyTo.
            CustSaleDetSortFilter filter = new CustSaleDetSortFilter();
            CopyTo(filter);
            return filter;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Requires an exact type match, so a vendor filter never equals a customer filter.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            CustSaleDetSortFilter filter = (CustSaleDetSortFilter)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
