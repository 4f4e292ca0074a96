/*
 * Defines the customer sale detail column set. It adds revenue, cost of goods sold, profit and
 * margin after the nine shared columns that the base class lays out. It also gives the base its
 * customer-specific IDs for the description and currency code columns. Clone, Equals and
 * GetHashCode defer to the base, so two instances compare by the base state alone.
 */
using System;
using HAlign = Sage.Simply.DataTypes.HAlign;
using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public class CustSaleDetReportColumns : VCSaleDetReportColumns
    {
        //Columns id
        public const int Revenue = 7;
        /// <summary>
        /// IDs 7 to 12 continue after the shared IDs 0 to 6. CurrCode and Description are reached
        /// only through the two ID overrides below.
        /// </summary>
        public const int COGS = 8;
        public const int Profit = 9;
        public const int Margin =10;
        public const int CurrCode = 11;
        public const int Description = 12;

        public override void InitDefault()
        {
            base.InitDefault();

            // The base InitDefault places nine columns at positions 0 to 8, so the added columns
            // take positions 9 (revenue) through 12 (margin).
            int currCol = 9;

            //Revenue
            string optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_REV");
            string rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSREV");
            AllColumns.Add(new DoubleColumnInfo(Revenue, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "Revenue", true));

            //Cost of goods sold
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_COGS");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSCOGS");
            AllColumns.Add(new DoubleColumnInfo(COGS, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "COGS", true));

            //Profit
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_PROFIT");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSPROFIT");
            AllColumns.Add(new DoubleColumnInfo(Profit, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "Profit", true));

            //Margin
            string margin = CompOther.Instance.GetMarginPercentString();
            optionColName = margin;
            rptColTitle = margin;
            AllColumns.Add(new DoubleColumnInfo(Margin, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true, ""));
        }

        /// <summary>
        /// Called from the base InitDefault, so the currency code column gets ID 11 here, against 9
        /// in the vendor set.
        /// </summary>
        protected override int GetCurrCodeColumnID()
        {
           return CustSaleDetReportColumns.CurrCode;
        }

        /// <summary>
        /// Also called from the base InitDefault, giving the description column ID 12 while it
        /// still sits at display position 2.
        /// </summary>
        protected override int GetDescriptionColumnID()
        {
            return CustSaleDetReportColumns.Description;
        }

        public override Object Clone()
        {
            // A fresh instance receives its state through CopyTo, so Clone keeps the exact runtime
            // type, which Equals then requires.
            CustSaleDetReportColumns reportCol = new CustSaleDetReportColumns();
            CopyTo(reportCol);
            return reportCol;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // The exact-type test stops a vendor column set from ever matching a customer one,
            // even when the base state is the same.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            CustSaleDetReportColumns reportCol = (CustSaleDetReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Delegates to the base, in line with Equals, which adds no fields of its own.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
