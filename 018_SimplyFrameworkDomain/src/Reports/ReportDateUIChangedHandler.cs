/*
 * Declares the delegate type used to handle a report date UI change event.
 */
using Simply.Domain.Utility;
using Simply.Framework.Domain;

using Sage.Simply.Common;
      
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.General;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// Handler signature taking the sender and a ReportDateUIChangedEventArgs, in the usual .NET
    /// event shape.
    /// </summary>
    public delegate void ReportDateUIChangedHandler(object sender, ReportDateUIChangedEventArgs e);
}
