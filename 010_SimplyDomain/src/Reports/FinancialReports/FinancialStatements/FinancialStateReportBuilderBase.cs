/*
 * Abstract base for financial statement report builders that hands view construction to a view
 * builder and routes drill-down on account cells to the general ledger report. InitBeforeBuild
 * creates the view builder and links it back to this builder before the base initialisation runs.
 * The descriptor, the data viewer, the detail indent and the report note all delegate to that view
 * builder, so none of them work before InitBeforeBuild. Derived classes supply the view builder,
 * the number of balances per row and the drill-down dates.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Custom;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataAccess;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Sage.Simply.DataTypes;


namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public abstract class FinancialStateReportBuilderBase : ReportBuilderWithDynamicColumns
    {
        #region Variables

        private FinancialStateViewBuilderBase m_viewBuilder;
        private List<FinancialStateAccountNote> m_accountNotes;

        #endregion

        #region Protected Properties

        protected abstract int NumberOfBalancesPerRow { get; }
        protected abstract FinancialStateViewBuilderBase CreateViewBuilder();

        /// <summary>
        /// The Indent level for detail accounts
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                return this.ViewBuilder.DetailIndent;
            }
        }

        protected FinancialStateReportColumnsBase FinancialReportColumns
        {
            get
            {
                // Uses only the first entry of the column collection; the result is null when that
                // entry is not a FinancialStateReportColumnsBase.
                return base.OptionsModel.ReportColumnsColl[0] as FinancialStateReportColumnsBase;
            }
        }

        protected List<FinancialStateAccountNote> AccountNotes
        {
            get { return m_accountNotes; }
            set { m_accountNotes = value; }
        }

        /// <summary>
        /// The view builder used to build the view from the data
        /// </summary>
        protected FinancialStateViewBuilderBase ViewBuilder
        {
            get { return m_viewBuilder; }
            private set { m_viewBuilder = value; }
        }

        #endregion

        #region Build Helper Methods

        protected override bool InitBeforeBuild()
        {
            // A new view builder is created on every build, before base.InitBeforeBuild, so the
            // base initialisation can already reach it through ViewBuilder.
            this.ViewBuilder = this.CreateViewBuilder();
            this.ViewBuilder.ReportBuilder = this;
            return base.InitBeforeBuild();
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data,
                                                                            TabularDescriptor descriptor)
        {
            return this.ViewBuilder.CreateReportDataViewerInstance(data, descriptor, true);
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            return this.ViewBuilder.CreateDescriptor();
        }

        protected override void AddReportNote()
        {
            // While AccountNotes is null, no report note is added.
            if (this.AccountNotes != null)
            {
                this.ViewBuilder.AddReportNote(this.AccountNotes, CreateTextualStyle(RowType.TitleRow));
            }
        }

        #endregion

        #region Drill Down

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Only body cells qualify, meaning group -1 with a row, a column and line data set;
            // any other cell falls through to the base behaviour.
            if (e.Group == -1 && e.Row != -1 && e.Data != null && e.Column != -1)
            {
            	FinancialStateRptLine rptLine = e.Data as FinancialStateRptLine;
            	
            	// Subtotal group lines always use the base drill-down, whatever their account ID.
            	if (rptLine.IsSubTotalGroupAcct)
            	    return base.GetDrillDownInfoForArgs(e);
            	
                // Lines with AccountID 0 or below, such as the synthetic -1 line added by
                // BalanceSheetDataBuilder, fall to the base drill-down.
                if (rptLine.AccountID > 0)
                {
                    AccountType accountType = AccountType.CreateAccounType(rptLine.AccountType);
                    if (accountType.IsGroupAccount() || accountType.IsSubAccount())
                    {
                        return GetGLDrillDownInfo(rptLine.AccountID, e.Column);
                    }
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        protected override string GetCollapseViewGlyphStatusString(ReportItemEventArgs e)
        {
            string statusBarText = SimplyLanguage.Instance.GetString("NET_Status", "STAT_COLLAPSE_VIEW_GLYPH");
            return statusBarText;
        }

        protected virtual DrillDownInfo GetGLDrillDownInfo(int acctInternId, int column)
        {
            DateTime? startDate=null;
            DateTime? endDate=null;
            int fiscalYear = 0;
            // GetDLDrillDownDates returns false in this class, so this method yields null unless a
            // subclass overrides that method.
            if (GetDLDrillDownDates(column, out startDate, out endDate, out fiscalYear))
            {
                // For fiscal years below 1000 where the account has no historical record, the ID
                // is replaced by the fetched historical account ID; if none can be fetched, there
                // is no drill-down.
                if (fiscalYear < 1000 && !AccountDataService.IsHistoricalAccountExist(acctInternId, fiscalYear))
                {
                    int histAcctInternId = acctInternId;
                    if (AccountDataService.FetchHistoricalAccountNumber(acctInternId, fiscalYear, ref histAcctInternId))
                        acctInternId = histAcctInternId;
                    else
                        return null;
                }

                return CreateDrillDownToGLReport(acctInternId, startDate, endDate, fiscalYear);
            }
            return null;
        }

        protected virtual DrillDownToGLReport CreateDrillDownToGLReport(int acctInternId, DateTime? startDate, DateTime? endDate, int fiscalYear)
        {
            return new DrillDownToGLReport(acctInternId, startDate, endDate, fiscalYear);
        }

        protected virtual bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out Int32 fiscalYear)
        {
            startDate = null;
            endDate = null;
            fiscalYear = 0;
            return false;
        }

        #endregion

    }
}
