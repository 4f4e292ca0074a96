using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Domain.General.ListItemSources;

using Sage.Simply.Common;
      
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Paradigms;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.ListValues;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewer.RawData;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.DataViewerFramework.UI;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewer.Domain;
using Sage.Simply.DataViewerFramework.Domain.CustomFilterConditions;
using Simply.Domain;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.CustomColumns;
using Sage.Simply.DataViewerFramework.Domain.CustomSummaries;
using Sage.Simply.DataViewerFramework.Domain.CustomSorts;
using Sage.Simply.DataViewerFramework.UI.Filtering;
using Simply.Framework.Domain.Verticalization;
using Simply.Domain.DataUpgrades;
using Simply.Domain.General;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// Signature for handlers notified when a report's date controls change; sender is the raising
    /// object and e describes the change.
    /// </summary>
    public delegate void ReportDateUIChangedHandler(object sender, ReportDateUIChangedEventArgs e);
}
