/*
 * Sub-detail cell settings where column 8 is the location column and ids 0, 1 and 2 appear on the
 * first sub-row only. Column 3 is also kept out of the sum formulas on the last sub-row.
 */
#region Using directives

using System.Collections.Generic;

using Simply.Domain.Data;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;

#endregion

namespace Simply.Domain.Reports.InventoryReports.Support
{
    public class InventorySynopBuilderHelper : InventoryBuilderHelper
    {
        public InventorySynopBuilderHelper(TabularReportViewer viewer)
            : base(viewer)
        {
        }

        protected override int LocColId
        {
            get { return 8; }
        }

        protected override List<int> NonSummarizedCols
        {
            get { return new List<int> { 1, 0,
                2 };
            }
        }

        protected override List<int> NonFormulaCols
        {
            get
            {
                // Unlike InventoryQtyBuilderHelper, this helper leaves column 3 without a sum
                // formula.
                return new List<int> {3};
            }
        }

    }
}
