/*
 * Lays out the nine columns shared by the vendor and customer sale detail reports. Each column
 * binds a column ID to a display position and a data property. Subclasses extend InitDefault after
 * calling it, and they supply the IDs of the description and currency code columns through two
 * abstract hooks. Those IDs differ between the vendor set (10, 9) and the customer set (12, 11).
 */
using System;
using HAlign = Sage.Simply.DataTypes.HAlign;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public abstract class VCSaleDetReportColumns : ReportColumns
    {
        //Columns id
        public const int Date = 0;
        public const int ItemNo = 1;
        public const int InvLoc = 2;
        public const int Source = 3;
        public const int JNum = 4;
        public const int Quantity = 5;
        public const int Unit = 6;

        protected abstract int GetCurrCodeColumnID();
        protected abstract int GetDescriptionColumnID();

        public VCSaleDetReportColumns()
        { }

        /// <summary>
        /// Adds the columns in display order, with currCol running from 0 to 8. Column ID and
        /// position are separate: Source has ID 3 but position 4, because the description column is
        /// inserted at position 2.
        /// </summary>
        public override void InitDefault()
        {
            int currCol = 0;
            //Date
            string optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_DATE");
            string rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSDATE");
            AllColumns.Add(new DateColumnInfo(Date, currCol++, DateWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                "Date"));
            
            //ItemNo
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_ITEMNO");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSITEMNO");
            // The item number binds two property names through ColumnPropertyValue instead of a
            // single string.
            AllColumns.Add(new TextColumnInfo(ItemNo, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                new ColumnPropertyValue("ItemNoVCRpt", "ItemNo")));

           //item description        
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURSUM_DESC");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSITEMDESC");
            // The ID comes from the subclass because it is not fixed here. Unlike every other
            // column, this one passes false for the boolean argument.
            AllColumns.Add(new TextColumnInfo(GetDescriptionColumnID(), currCol++, ITTextWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, false,
                "ItemDescription"));

            //Inventory Location
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_INVLOC");
            rptColTitle = SimplyLanguage.Instance.GetString("Misc", "MISC_MERCHAN_INVLOC");
            AllColumns.Add(new TextColumnInfo(InvLoc, currCol++, InvLocationWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                "Location"));

            //Source - Sales order/Invoice
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTSALEDET_SOURCE");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSSOURCE");
            AllColumns.Add(new TextColumnInfo(Source, currCol++, ITSourceCodeWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                "Source"));

            //Journal Number
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURDET_JNUM");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSJOURNUM");
            AllColumns.Add(new TextColumnInfo(JNum, currCol++, ITJNumWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                new ColumnPropertyValue("JourNum", "JourNumInteger")));

            //Qty
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURDET_QTY");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSQTY");
            // Quantity uses the inventory QuantityColumnInfo type and binds to RoundQuantity.
            AllColumns.Add(new Domain.Reports.InventoryReports.QuantityColumnInfo(Quantity, currCol++, ITNumWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "RoundQuantity"));
            
            //Qty Unit
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VENPURDET_UNIT");
            rptColTitle = SimplyLanguage.Instance.GetString("Custsale", "CSUNIT");
            AllColumns.Add(new TextColumnInfo(Unit, currCol++, ITUnitWidth, optionColName,
                rptColTitle, HAlign.Left, HAlign.Left, true,
                "Unit"));

            //Currency code
            optionColName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_VCAGEDET_CURRCODE");
            // The title joins two localized strings with Environment.NewLine, giving a two-line
            // header.
            rptColTitle = SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE1") + Environment.NewLine + SimplyLanguage.Instance.GetString("NET_Vencenag", "VENCENCURRCODE2");
            // This is the last base column, at position 8. Subclasses continue numbering positions
            // from 9.
            AllColumns.Add(new TextColumnInfo(GetCurrCodeColumnID(), currCol++, CurrCodeWidth, optionColName,
                rptColTitle, HAlign.Right, HAlign.Right, true,
                "CurrCode"));
        }

        /// <summary>
        /// Adds nothing beyond base.CopyTo, because this class holds no fields of its own.
        /// </summary>
        protected override void CopyTo(object obj)
        {
            base.CopyTo(obj);
            VCSaleDetReportColumns copyReportCol = (VCSaleDetReportColumns)obj;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // An exact runtime type match is required, so separate subclasses never compare equal.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            VCSaleDetReportColumns reportCol = (VCSaleDetReportColumns)o;

            if (!base.Equals(o))
            {
                return false;
            }            
            return true;
        }

        /// <summary>
        /// Matches Equals, which defers to the base.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
