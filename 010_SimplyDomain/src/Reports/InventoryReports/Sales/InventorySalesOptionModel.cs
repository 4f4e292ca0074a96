/*
 * Options model for the inventory sales report, plus a shared base for its column sets. The model
 * loads sales rows for the selected items and locations over its date range, keeps column
 * visibility in step with the inventory type choice, and creates the summary or detail report
 * info. The column base appends a block of six columns, quantity through margin or markup, with
 * consecutive ids and display order.
 */
#region Using directives
using System.Collections.Generic;
using HAlign = Sage.Simply.DataTypes.HAlign;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using System.Collections;
using Sage.Simply.WebService;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
#endregion

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    #region InventorySalesOptionModel

    //this will load all the data for the report
    public class InventorySalesOptionModel : InvtSalesTransOptionsModel, IInvtSalesRawDataLoader
    {
        /// <summary>
        /// Built on first use over DateRange and reused afterwards.
        /// </summary>
        CommonLanguageDate m_commonLanguageDate;
        public override CommonLanguageDate CommonLanguage
        {
            get
            {
                if (m_commonLanguageDate == null)
                {
                    m_commonLanguageDate = new CommonLanguageDate(DateRange);
                }
                return m_commonLanguageDate;
            }
        }

        /// <summary>
        /// get index for location checkbox group
        /// </summary>
        public override int ShowLocationCheckBoxIndx
        {
            get { return 2; }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("InvSale", "ISSALREP");
            }
        }
        /// <summary>
        /// need to hide location columns if type is not location and
        /// show foreign if type is location
        /// </summary>
        public override short InventoryTypeRdBtn
        {
            get { return base.InventoryTypeRdBtn; }
            set
            {
                // The base value is stored before ShowHideColumns runs, so visibility follows the
                // new inventory type.
                base.InventoryTypeRdBtn = value;
                ShowHideColumns();
            }
        }

        #region implement IInvtSalesRawDataLoader
        /// <summary>
        /// return a IList of InvtSalesRawData.
        /// The purpose of using an IList is because we want to use the RawDataAmounts property for desktop
        /// and the RawDataQty proerty for webservices.        
        /// </summary>
        /// <returns></returns>
        public IList LoadSalesRawData()
        {
            InvtSalesRawDataList data = new InvtSalesRawDataList();
            // With no items selected nothing is loaded, and an empty list is returned.
            if (InventorySelect.InventoryList.Count > 0)
            {
                // The selected locations are passed only when location info is shown; otherwise
                // null is passed in their place.
                data.Load(InventorySelect.InventoryList, InvtSelectWithLocUnit.ShowLocationInfo ? InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList : null,
                    ReportSortFilter.GetFilterCriteria(), CompOther.Instance.UseMarkup, DateRange.StartDate, DateRange.EndDate);
            }
            return data;
        }

        public bool IncludeReportData(InvtSalesReportData rptData)
        {
            // Every row is accepted; this model adds no filter of its own.
            return true;
        }
        #endregion //implement IInvtSalesRawDataLoader

        public bool ShowForeignAmt
        {
            get
            {
                // hidden instead of removed for this report.
                return false;
            }
            set
            {
            }
        }

        public override void InitAsDefaultTemplate()
        {
            // The base defaults are applied first, so the date range choice set next is not
            // overwritten by them.
            base.InitAsDefaultTemplate();

            // CommonLanguage builds its date wrapper on first access, so this line also creates
            // it.
            CommonLanguage.DateRangeID = 7;
        }
        #region implement abstract function

        protected override int CreateReportTypeID()
        {
            return 269;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new InventorySalesSummaryInfo(this);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new InventorySalesDetailInfo(this);
        }
        #endregion
    }
    #endregion //InventorySalesOptionModel
    #region report columns

    public abstract class InventorySalesColumnsBase<T> :
        ReportColumnsGeneric<T> where T : ReportColumns, new()
    {
        protected virtual string QuantityZeroString
        {
            get { return null; }
        }

        protected virtual string RevenueZeroString
        {
            get { return "-"; }
        }

        /// <summary>
        /// With an empty postfix the headers are the plain descriptions.
        /// </summary>
        protected void CreateQuantityToMargin(int columnBegin, ref int order)
        {
            CreateQuantityToMargin(columnBegin, ref order, "");
        }

        /// <summary>
        /// Adds six columns with ids counting up from columnBegin, and advances order by ref so the
        /// caller can keep numbering after the block. Example: columnBegin 10 and order 3 give ids
        /// 10 to 15 and display orders 3 to 8, and order ends at 9. A non-empty postfix is appended
        /// to every header except the unit and margin headers.
        /// </summary>
        protected void CreateQuantityToMargin(int columnBegin, ref int order, string postfix)
        {
            bool isAutoSize = postfix == "";
            string description;
            int columnIndex = columnBegin;

            description = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALESUM_QTY");
            QuantityColumnInfo qInfo = new QuantityColumnInfo(columnIndex++, order++, ITNumWidth,
                isAutoSize ? description : description + postfix, description,
                HAlign.Right, HAlign.Right, true, "RoundQuantity", true);
            // Quantity zeros use QuantityZeroString, which is null unless a subclass overrides it.
            qInfo.ZeroString = QuantityZeroString;
            AllColumns.Add(qInfo);

            description = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALEDET_UNIT");
            AllColumns.Add(new TextColumnInfo(columnIndex++, order++, ITUnitWidth,
                description, description, HAlign.Left, HAlign.Left, true, "Unit"));

            description = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALESUM_REV");
#pragma warning disable 612
            DoubleColumnInfo revInfo = new DoubleColumnInfo(columnIndex++, order++, ITNumWidth,
#pragma warning restore 612
                isAutoSize ? description : description + postfix, description,
                HAlign.Right, HAlign.Right, true, "Revenue", true);
            // Revenue zeros print as RevenueZeroString, a dash unless overridden. DiffZeroForTotal
            // is set on revenue and COGS, but not on profit or margin.
            revInfo.ZeroString = RevenueZeroString;
            revInfo.DiffZeroForTotal = true;
            AllColumns.Add(revInfo);

            description = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALESUM_COGS");
#pragma warning disable 612
            DoubleColumnInfo cogInfo = new DoubleColumnInfo(columnIndex++, order++, ITNumWidth,
#pragma warning restore 612
                isAutoSize ? description : description + postfix, SimplyLanguage.Instance.GetString("CustSale", "CSCOGS"),
                HAlign.Right, HAlign.Right, true, "COGS", true);
            cogInfo.DiffZeroForTotal = true;
            // we are not going to zero-suppress this column (see also QUANT-281)
            AllColumns.Add(cogInfo);

            description = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALESUM_PROFIT");
#pragma warning disable 612
            DoubleColumnInfo profitInfo = new DoubleColumnInfo(columnIndex++, order++, ITNumWidth,
#pragma warning restore 612
                isAutoSize ? description : description + postfix, description,
                HAlign.Right, HAlign.Right, true, "Profit", true);
            profitInfo.ZeroString = null; //don't hide values with zero - infinity will be hidden
            AllColumns.Add(profitInfo);


            // The last column is headed markup or margin according to the company's UseMarkup
            // setting, and it is bound to an empty data member.
            description = SimplyLanguage.Instance.GetString("CustSale", Sage.Simply.Domain.Entities.CompOther.Instance.UseMarkup ? "CSMARKUP" : "CSMARGIN");
            AllColumns.Add(new DoubleColumnInfo(columnIndex++, order++, PercentWidth, description, description,
                HAlign.Right, HAlign.Right, true, "", true));
        }
    }

    #endregion //report columns
}
