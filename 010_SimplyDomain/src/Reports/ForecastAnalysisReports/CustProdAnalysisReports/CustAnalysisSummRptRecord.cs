using System;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    /// <summary>
    /// The CustAnalysisSummRptRecord is used in Customer Analysis Summary Rpts where temporary custom data needs to be stored.
    /// </summary>
    [Serializable]
    public class CustAnalysisSummRptRecord : CustAnalysisRptRecord
    {
        /// <summary>
        /// Keyed by inventory id, then location id, holding each item-location's average inventory
        /// value so combined rows can rebuild an average without counting the same item and
        /// location twice.
        /// </summary>
        private Dictionary<int, Dictionary<int, double>> m_inventValueBreakdown;

        /// <summary>
        /// This is the custom data stored in the report record for calculation of custom columns.
        /// </summary>
        public Dictionary<int, Dictionary<int, double>> InventValueBreakdown
        {
            get { return m_inventValueBreakdown; }
            set { m_inventValueBreakdown = value; }
        }

        /// <summary>
        /// Adds only the breakdown key; every other name falls through to the customer and product
        /// lookups in the base classes.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "InventValueBreakdown":
                    return InventValueBreakdown;
                default:
                    return base.GetPropertyValue(property);
            }
        }
    }
}
