/*
 * Ties the generic ReportSDK to the time-billing activity report: its CreateReportOptionsSDK
 * override supplies a new TBBillingActReportOptionsSDK, which carries that report's settings.
 */
using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.TimeBilling.TBReports.Billing
    {
    public class TBBillingActReportSDK : ReportSDK
        {
        #region Overrides
        protected override ReportOptionsSDK CreateReportOptionsSDK()
            {
            return new TBBillingActReportOptionsSDK();
            }
        #endregion
        }
    }
