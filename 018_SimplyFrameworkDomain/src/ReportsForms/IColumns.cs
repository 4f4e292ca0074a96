/*
 * Contract for a cloneable set of report-form columns. It exposes an ID and a count, the full
 * column list and a display subset, lookups by ID in either list, and a PrepareColumnsToDisplay
 * step for the display subset.
 */
using System;
using Simply.Framework.Domain;
using Simply.Domain.General;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

using Simply.Domain;

namespace Simply.Framework.Domain.ReportsForms
{
    public interface IColumns : ICloneable
    {
        int ColumnsID { get; }
        int Count { get; }
        IBasicList AllColumns { get; }
        IBasicList ColumnsToDisplay { get; }
        IColumn GetColumnByID(int ID);
        IColumn GetColumnToDisplayByID(int ID);
        void PrepareColumnsToDisplay();
    }
}
