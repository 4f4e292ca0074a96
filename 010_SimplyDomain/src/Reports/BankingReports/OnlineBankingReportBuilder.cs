/*
 * Serves as the shared base for the online banking report builders. A subclass supplies records
 * through GetReportData, and CreateRawData copies them into a list wrapped as ListData while
 * reporting progress. CreateColumnForID binds each OnlineBankingReportColumns id to a record
 * property name, so the viewer reads posted date, type text, description, reference and the debit
 * and credit amounts from each record.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common;


namespace Simply.Domain.Reports.BankingReports
{
    public abstract class OnlineBankingReportBuilder : ReportBuilder
    {
        #region public methods
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The as cast yields null when the base viewer is not a TabularReportViewer.
            return base.CreateReportDataViewerInstance(data, descriptor) as TabularReportViewer;
        }
        #endregion public methods


        #region protected properties

        protected abstract IBasicList GetReportData();


        #region protected methods
        protected override RawData CreateRawData()
        {
            IBasicList records = GetReportData();

            List<object> reportList = new List<object>();

            int i = 0;
            // Every record must be an OnlineBankingRptData, because foreach casts each item to
            // that type.
            foreach (OnlineBankingRptData rec in records)
            {
                // Progress is scaled to 0–1000, so with 4 records the calls pass 250, 500, 750 and
                // 1000. An empty list never enters the loop, so a zero Count is never used as a
                // divisor.
                UpdateProgress(++i * 1000 / records.Count);
                reportList.Add(rec);
            }

            ListData rawData = new ListData(reportList);
            return rawData;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn column = null;
            DoubleColumn doubleColumn = null;

            switch (col.ID)
            {
                case OnlineBankingReportColumns.OFX_DATE_COL_ID:
                    column = this.ConvertToDateColumn(col, "Posted");
                    break;
                case OnlineBankingReportColumns.OFX_TYPE_COL_ID:
                    column = this.ConvertToTextColumn(col, "TrnTypeString");
                    break;
                case OnlineBankingReportColumns.OFX_DESC_COL_ID:
                    column = this.ConvertToTextColumn(col, "Desc");
                    break;
                case OnlineBankingReportColumns.OFX_REF_COL_ID:
                    column = this.ConvertToTextColumn(col, "ChkRefNum");
                    break;
                case OnlineBankingReportColumns.OFX_CREDITS_COL_ID:
                    doubleColumn = this.ConvertToDoubleColumn(col, "AmountCredit", "");
                    doubleColumn.ExportZeroString = true;
                    column = doubleColumn;
                    break;
                case OnlineBankingReportColumns.OFX_DEBITS_COL_ID:
                    doubleColumn = this.ConvertToDoubleColumn(col, "AmountDebit", "");
                    doubleColumn.ExportZeroString = true;
                    column = doubleColumn;
                    break;
            }

            // An id without a case returns null.
            return column;
        }
        #endregion protected methods
        #endregion protected properties
    }
}
