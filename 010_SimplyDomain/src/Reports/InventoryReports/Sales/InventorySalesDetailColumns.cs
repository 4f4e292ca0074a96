/*
 * Defines the default column set of the inventory sales detail report. Each column gets a fixed ID
 * from the constants, a display position that counts up in the order columns are added, a
 * localized header and the row property it reads. InitDefault rebuilds the list from empty, so
 * calling it again discards any column changes. The quantity through margin columns come from the
 * shared base method.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using ReportColumns = Simply.Framework.Domain.Reports.ReportColumns;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public sealed class InventorySalesDetailColumns : InventorySalesColumnsBase<InventorySalesDetailColumns>
    {
        public const int RPTCOL_INVSALEDET_DATE = 0;
        public const int RPTCOL_INVSALEDET_CUSTOMER = 1;
        public const int RPTCOL_INVSALEDET_SOURCE = 2;
        public const int RPTCOL_INVSALEDET_JNUM = 3;
        public const int RPTCOL_INVSALEDET_QTY = 4;
        public const int RPTCOL_INVSALEDET_UNIT = 5;
        public const int RPTCOL_INVSALEDET_REV = 6;
        public const int RPTCOL_INVSALEDET_COGS = 7;
        public const int RPTCOL_INVSALEDET_PROFIT = 8;
        public const int RPTCOL_INVSALEDET_MARGIN = 9;

        /// <summary>
        /// The column IDs above by the names the report info uses.
        /// </summary>
        public enum Columns
        {
            COGS = RPTCOL_INVSALEDET_COGS,
            Profit = RPTCOL_INVSALEDET_PROFIT,
            ProfitRatio = RPTCOL_INVSALEDET_MARGIN
        }

        #region ColumnsBase

        public override void InitDefault()
        {
			AllColumns.Clear();

            // Display positions follow insertion order, so date, customer, source and journal take
            // positions 0 to 3 and the quantity columns continue from 4.
            int iDisplayPosition = 0;
            string strHeader = "";

            strHeader = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVSALEDET_DATE" );
            AllColumns.Add(new DateColumnInfo(RPTCOL_INVSALEDET_DATE, iDisplayPosition ++, ReportColumns.DateWidth, 
                    strHeader, strHeader, HAlign.Left, HAlign.Left, true, "Date"));	

            strHeader = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVSALEDET_CUSTOMER" );
			AllColumns.Add(new TextColumnInfo(RPTCOL_INVSALEDET_CUSTOMER, iDisplayPosition ++, ReportColumns.ITTextWidth, 
					strHeader, strHeader, HAlign.Left, HAlign.Left, true, "VCName"));	

            strHeader = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVSALEDET_SOURCE" );
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVSALEDET_SOURCE, iDisplayPosition++, ReportColumns.ITSourceCodeWidth,
                    strHeader, strHeader, HAlign.Left, HAlign.Left, true, "Source"));

            strHeader = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVSALEDET_JNUM" );
            // The journal column pairs the formatted JourNum text, such as "J42", with the raw
            // JourNumInteger. Its second header comes from a different resource than its first.
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVSALEDET_JNUM, iDisplayPosition++, ReportColumns.ITJNumWidth,
                    strHeader, SimplyLanguage.Instance.GetString( "CustSale", "CSJOURNUM" ), HAlign.Left, HAlign.Left, false, new ColumnPropertyValue( "JourNum", "JourNumInteger" )));

            string strQty = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVSALEDET_QTY" );
            // Keeps the quantity header from its first space to the end, space included, so a
            // header "A B" becomes " B".
            strQty = strQty.Substring( strQty.IndexOf( " " ), strQty.Length - strQty.IndexOf( " " ) );

            // The literal 4 equals RPTCOL_INVSALEDET_QTY, the first ID of the quantity through
            // margin range. iDisplayPosition is passed by ref, so the base method starts at
            // display position 4.
            CreateQuantityToMargin(4, ref iDisplayPosition, strQty);
			}

        #endregion

        }

        
    }
