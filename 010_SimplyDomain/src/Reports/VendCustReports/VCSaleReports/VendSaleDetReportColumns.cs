/*
 * Defines the vendor sale detail column set. It appends cost per unit and total cost after the
 * nine shared base columns and gives the base the IDs 9 and 10 for the currency code and
 * description columns. Clone, Equals and GetHashCode mirror the customer set and defer to the
 * base.
 */
using System;
using HAlign = Sage.Simply.DataTypes.HAlign;
using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;


namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public class VendSaleDetReportColumns : VCSaleDetReportColumns
    {
        //Columns id
        public const int CostPerUnit = 7;
        public const int TotalCost = 8;
        public const int CurrCode = 9;
        public const int Description = 10;

        public override void InitDefault()
        {
            base.InitDefault();

            // The base InitDefault fills positions 0 to 8, so the vendor columns start at 9.
            int currCol = 9;

            //Cost Per Unit
            string optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURDET_COSTPERUNIT");
            // Cost per unit reuses the inventory QuantityColumnInfo type and binds to the
            // CostPerUnit property.
            string rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSAVGCOSTPER");
            AllColumns.Add(new Domain.Reports.InventoryReports.QuantityColumnInfo(CostPerUnit, currCol, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "CostPerUnit"));

            //Total Cost
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURDET_TOTCOST");
            // Total cost is a MoneyColumnInfo bound to the PurchaseCost property.
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSTOTALCOST");
            AllColumns.Add(new MoneyColumnInfo(TotalCost, Description, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "PurchaseCost", true));
        }

        /// <summary>
        /// Called from the base InitDefault, so the currency code column gets ID 9 in the vendor
        /// set.
        /// </summary>
        protected override int GetCurrCodeColumnID()
        {
           return VendSaleDetReportColumns.CurrCode;
        }

        /// <summary>
        /// Also called from the base InitDefault, giving the description column ID 10 in the vendor
        /// set.
        /// </summary>
        protected override int GetDescriptionColumnID()
        {
            return VendSaleDetReportColumns.Description;
        }

        public override Object Clone()
        {
            // Cloning builds a new instance and copies the base state into it.
            VendSaleDetReportColumns reportCol = new VendSaleDetReportColumns();
            CopyTo(reportCol);
            return reportCol;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Requires an exact type match, so a vendor set never equals a customer set.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            VendSaleDetReportColumns reportCol = (VendSaleDetReportColumns)o;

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
