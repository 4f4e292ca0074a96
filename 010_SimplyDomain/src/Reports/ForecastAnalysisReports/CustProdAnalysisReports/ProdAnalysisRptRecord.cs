/*
 * One row of the customer and product analysis reports, holding customer, item, location,
 * transaction count, quantity, revenue, COGS, average inventory value, user-defined fields and
 * rank values. Profit, ROI, ItemNoDescString and the two Comparable wrappers are not stored; they
 * are computed from the stored fields on every read. GetPropertyValue maps the names used by
 * groupings, sorts and summaries to values. Subclasses handle their own names first and pass the
 * rest down here.
 */
using System;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    /// <summary>
    /// Serializable, so every field type added here or in a subclass must be serializable too, or
    /// serializing a record fails.
    /// </summary>
    [Serializable]
    public class ProdAnalysisRptRecord : IPropValLookup
    {
        private int m_custId;
        private string m_custName = "";
        private int m_inventId;
        private int m_locId;
        private string m_locationName = "";
        private string m_partCode = "";
        private string m_description = "";
        /// <summary>
        /// Each record counts as one transaction by default. Rows for customers without
        /// transactions set this to 0.
        /// </summary>
        private int m_noTrans = 1;
        private double m_qty;
        private string m_sellUnit = "";
        private double m_revenue;
        private double m_COGS;

        private double m_avgInventValue;

        private string m_UDF1 = "";
        private string m_UDF2 = "";
        private string m_UDF3 = "";
        private string m_UDF4 = "";
        private string m_UDF5 = "";

        /// <summary>
        /// The rank values are only stored here; nothing in this class computes them.
        /// </summary>
        private double m_revForRank;
        private double m_qtyForRank;
        private double m_profitForRank;
        private double m_ROIForRank;

         public int CustId
        {
            get { return m_custId; }
            set { m_custId = value; }
        }

        public string CustName
        {
            get { return m_custName; }
            set { m_custName = value; }
        }

        /// <summary>
        /// The CustNameComparable is added is for comparing strings correctly with c2sort rules. If the no name comparable has to go to the last row
        /// in the data, which for this report is item name.
        /// </summary>
        public IComparable CustNameComparable
        {
            // A new wrapper is made on each read, so it always reflects the current CustName and
            // CustId. CustId 0 is what sets its flag.
            get
            {
                return new CustProdNameComparable(CustName, CustId == 0);
            }
        }

        public int InventId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        public int LocId
        {
            get { return m_locId; }
            set { m_locId = value; }
        }
        public string LocationName
        {
            get { return m_locationName; }
            set { m_locationName = value; }
        }
        /// <summary>
        /// ItemNo is stored in m_partCode; in this record the item number and the part code are one
        /// value.
        /// </summary>
        public string ItemNo
        {
            get { return m_partCode; }
            set { m_partCode = value; }
        }
        /// <summary>
        /// The ItemNoComparable is added is for comparing strings correctly with c2sort rules. If the no name comparable has to go to the last row
        /// in the data, which for this report is item name.
        /// </summary>
        public IComparable ItemNoComparable
        {
            get
            {
                // The flag is set when InventId is 0, the same way CustNameComparable uses CustId.
                return new CustProdNameComparable(ItemNo, InventId == 0);
            }
        }
        public string ItemDescription
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// This is the concatenate string of the PartCode + Name for display.
        /// </summary>
        public string ItemNoDescString
        {
            // Item number "A100" with description "Widget" gives "A100 Widget", and an empty item
            // number gives just "Widget". A null item number is not equal to "" and concatenates
            // as empty, so it gives " Widget".
            get { return (ItemNo != "" ? ItemNo + " " : "") + ItemDescription; }
        }

        public int NoTrans
        {
            get { return m_noTrans; }
            set { m_noTrans = value; }
        }
        public double Qty
        {
            get { return m_qty; }
            set { m_qty = value; }
        }
        public string SellUnit
        {
            get { return m_sellUnit; }
            set { m_sellUnit = value; }
        }

        public double Revenue
        {
            get { return m_revenue; }
            set { m_revenue = value; }
        }

        public double COGS
        {
            get { return m_COGS; }
            set { m_COGS = value; }
        }

        public double Profit
        {
            // Computed on each read. Example: revenue 500 and COGS 320 give 180.
            get { return Revenue - COGS; }
        }

        public double AvgInventValue
        {
            get { return m_avgInventValue; }
            set { m_avgInventValue = value; }
        }

        public double ROI
        {
            // Profit as a percentage of average inventory value, passed to DiscardDecs with 4.
            // Example: profit 180 over 1200 gives 15. An AvgInventValue of 0 makes the double
            // division return infinity, or NaN when profit is also 0, before DiscardDecs is
            // applied.
            get { return MiscDll.DiscardDecs(Profit / AvgInventValue * 100, 4); }
        }

        public string UDF1
        {
            get { return m_UDF1; }
            set { m_UDF1 = value; }
        }

        public string UDF2
        {
            get { return m_UDF2; }
            set { m_UDF2 = value; }
        }

        public string UDF3
        {
            get { return m_UDF3; }
            set { m_UDF3 = value; }
        }

        public string UDF4
        {
            get { return m_UDF4; }
            set { m_UDF4 = value; }
        }

        public string UDF5
        {
            get { return m_UDF5; }
            set { m_UDF5 = value; }
        }

        public double RevForRank
        {
            get { return m_revForRank; }
            set { m_revForRank = value; }
        }

        public double QtyForRank
        {
            get { return m_qtyForRank; }
            set { m_qtyForRank = value; }
        }
        public double ProfitForRank
        {
            get { return m_profitForRank; }
            set { m_profitForRank = value; }
        }
        public double ROIForRank
        {
            get { return m_ROIForRank; }
            set { m_ROIForRank = value; }
        }

        /// <summary>
        /// This property is used to allow access to the properties of the records when performing sort and filters.
        /// </summary>
        /// <param name="property">The property of the data record to get the value from</param>
        /// <returns>The value of the property</returns>
        public virtual object GetPropertyValue(string property)
        {
            // Names are matched exactly and case-sensitively. Profit, ROI and the Comparable
            // values are computed at the time of the call.
            switch (property)
            {
                case "CustId":
                    return CustId;
                case "CustName":
                    return CustName;
                case "CustNameComparable":
                    return CustNameComparable;
                case "InventId":
                    return InventId;
                case "LocId":
                    return LocId;
                case "ItemNo":
                    return ItemNo;
                case "ItemNoComparable":
                    return ItemNoComparable;
                case "ItemDescription":
                    return ItemDescription;
                case "ItemNoDescString":
                    return ItemNoDescString;
                case "NoTrans":
                    return NoTrans;
                case "Qty":
                    return Qty;
                case "SellUnit":
                    return SellUnit;
                case "Revenue":
                    return Revenue;
                case "COGS":
                    return COGS;
                case "Profit":
                    return Profit;
                case "ROI":
                    return ROI;
                case "AvgInventValue":
                    return AvgInventValue;
                case "UDF1":
                    return UDF1;
                case "UDF2":
                    return UDF2;
                case "UDF3":
                    return UDF3;
                case "UDF4":
                    return UDF4;
                case "UDF5":
                    return UDF5;
                case "LocationName":
                    return LocationName;
                case "RevForRank":
                    return RevForRank;
                case "QtyForRank":
                    return QtyForRank;
                case "ProfitForRank":
                    return ProfitForRank;
                case "ROIForRank":
                    return ROIForRank;
                default:
                    // An unlisted name falls through to the framework's reflection-based lookup. A
                    // new property is only served by this switch if a case is added for it.
                    return Sage.Simply.DataViewerFramework.Data.PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
    }
}
