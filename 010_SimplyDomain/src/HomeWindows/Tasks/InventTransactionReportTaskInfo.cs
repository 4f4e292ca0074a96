/*
 * Prepares a report's option model for one inventory record. It loads the report's template, and
 * marks inactive items as included when the record itself is inactive. It then sets the inventory
 * type choice to 4 and narrows ID list slot 4 to this record alone.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;


using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using InvList = Sage.Simply.Domain.Entities.InventListRec;
using Simply.Domain.Reports.InventoryReports.Transactions;

namespace Simply.Domain.HomeWindows.Tasks
{
    public class InventTransactionReportTaskInfo : SimplyReportTaskInfo
    {
        #region constructors

        public InventTransactionReportTaskInfo() { }
        public InventTransactionReportTaskInfo(String fileName, String strId, int reportId, int lId)
            : base(fileName, strId, reportId, lId)
        {
        }

        #endregion

        public override void InitializeReportOptionsModel(Simply.Framework.Domain.Reports.ReportOptionsModel model)
        {
            model.InitAsReportCenterTemplate(ReportId);

            InvList theRec = (InvList)InventListRecMgr.Instance.GetRecById(RecordID);

            if (theRec.Inactive)
            {
                InvtTransactionsOptionsModel vcOptions = (InvtTransactionsOptionsModel)model;
                vcOptions.InventorySelect.ItemCategory.IncludeInactive = true;
            } 

            // The model must be an InvtTransactionsOptionsModel here whether or not the record is
            // inactive; any other type makes this cast throw an InvalidCastException.
            InvtTransactionsOptionsModel invOptions = (InvtTransactionsOptionsModel)model;
            invOptions.InventoryTypeRdBtn = 4;

            // Clearing before adding leaves the record's ID as the only entry, whatever the
            // template put in this slot.
            IBasicList selectedIDList = model.IDLists[(short)4] as IBasicList;
            selectedIDList.Clear();
            selectedIDList.Add(RecordID);              
        }
    }
}
