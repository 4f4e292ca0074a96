/*
 * Two report tasks that open a report's options focused on a single record: the vendor aged report
 * for one vendor, and the general ledger report for one account. Each loads the report's template
 * and looks the record up by RecordID. When that record is inactive, each turns on IncludeInactive
 * so the record stays selectable. Each then replaces the contents of one ID list slot with the
 * record's ID alone: slot 1 for vendors, slot 0 for accounts.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

using Sage.Simply.Domain.Entities;
using VendList = Sage.Simply.Domain.Entities.VendorListRec;
using AcctList = Sage.Simply.Domain.Entities.AccountListRec;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

namespace Simply.Domain.HomeWindows.Tasks
{
    public class VendorAgedReportTaskInfo : SimplyReportTaskInfo
    {
        #region constructors

        public VendorAgedReportTaskInfo() { }
        public VendorAgedReportTaskInfo(String fileName, String strId, int reportId, int lId)
            : base(fileName, strId, reportId, lId)
        {
        }
        #endregion

        #region interface implementations

        public override void InitializeReportOptionsModel(Simply.Framework.Domain.Reports.ReportOptionsModel model)
        {
            // Runs first so that the record-specific changes below are applied on top of the
            // template's settings.
            model.InitAsReportCenterTemplate(ReportId);

            VendList theRec = (VendList)VendorListRecMgr.Instance.GetRecById(RecordID);
            if (theRec.Inactive)
            {
                VCAgedReportOptions vcOptions = (VCAgedReportOptions)model;
                vcOptions.IncludeInactive = true;
            } 
            // Clearing before adding leaves exactly one ID in slot 1, the record's.
            IBasicList selectedIDList = model.IDLists[(short)1] as IBasicList;
            selectedIDList.Clear();
            selectedIDList.Add(RecordID);
        }

        #endregion
    }

    #region GL

    public class GLReportTaskInfo : SimplyReportTaskInfo
    {
        #region constructors

        public GLReportTaskInfo() { }
        public GLReportTaskInfo(String fileName, String strId, int reportId, int lId)
            : base(fileName, strId, reportId, lId)
        {
        }
        #endregion

        #region interface implementations

        public override void InitializeReportOptionsModel(Simply.Framework.Domain.Reports.ReportOptionsModel model)
        {
            model.InitAsReportCenterTemplate(ReportId);

            AcctList theRec = (AcctList)AccountListRecMgr.Instance.GetRecById(RecordID);
            if (theRec.Inactive)
            {
                Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.GeneralLedgerOptionsModel vcOptions = (Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.GeneralLedgerOptionsModel)model;
                // GeneralLedgerOptionsModel's IncludeInactive setter also empties its selected
                // account list, so the record's ID is added only after this step.
                vcOptions.IncludeInactive = true;
            }
            IBasicList selectedIDList = model.IDLists[(short)0] as IBasicList;
            selectedIDList.Clear();
            selectedIDList.Add(RecordID);
        }

        #endregion
    }
    #endregion

}
