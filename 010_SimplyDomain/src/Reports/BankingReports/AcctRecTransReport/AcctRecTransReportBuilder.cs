/*
 * Builds the account reconciliation transaction report for one account and date range.
 * GetReportData loads the rows using the filters in the options. CreateRawData wraps each row in a
 * report record, reports progress and sets the footnote flag. CreateColumnForID keeps the deposit
 * and withdrawal columns in fields, and CreateSummaryCols reads those fields for the totals line,
 * so those columns must be created before the summary is built. AddReportNotes runs when the
 * viewer is created and reads the footnote flag, so the raw data must be built first.
 * GetDrillDownInfoForArgs turns a clicked cell into a report drill or a journal drill, using
 * GetRecordId to find the record behind a row.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Reports.JourEntriesReports;
using Sage.Simply.Common;

#endregion Using Directives
namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport
{
    public class AcctRecTransReportBuilder : ReportBuilderDrillToReport
    {
        #region [Data]
        #region [Protected Methods]
        #region ReportBuilderDrillToReport
        /// <summary>
        /// Set by CreateColumnForID for column IDs 4 and 5. CreateSummaryCols reads them to total
        /// deposits and withdrawals.
        /// </summary>
        MoneyColumn m_depositCol;
        MoneyColumn m_withdrawalCol;

        /// <summary>
        /// Uses an as cast, so this is null when the report's options are of another type.
        /// </summary>
        AcctRecTransOptionsModel Options
        {
            get { return base.Report.OptionsModel as AcctRecTransOptionsModel; }
        }
        #endregion
        /// <summary>
        /// Finds the ledger record behind a report row and returns it through recId. Only general,
        /// vendor and customer modules are searched, and every other module leaves recId at 0.
        /// </summary>
        public static void GetRecordId(MODULES module, int fiscalYear, int jourId, string name, ref int recId)
        {
            // Reset first, so that a failed lookup always leaves 0 rather than the caller's value.
            recId = 0;
            if ((module == MODULES.GEN) || (module == MODULES.VEN) || (module == MODULES.CEN))
            {
                // Looks up the journal entry by number, with jourId as both the start and the end
                // of the range, within one fiscal year. The first match's RecId is used.
                if (jourId > 0)
                {
                    JourEntRptDataList jourRpt = new JourEntRptDataList();
                    jourRpt.SelectJourEntByJourNum(fiscalYear, (int)module, jourId, jourId, true, null, null);
                    if (jourRpt.Count > 0)
                        recId = jourRpt[0].RecId;
                }
                // The name search is only used when the journal search found nothing and a name is
                // present.
                if ((recId <= 0) && (name != System.String.Empty)) //look for Check then deposit slip
                {
                    // Doubles single quotes before the search, so O'Neil becomes O''Neil.
                    name = name.Replace("'", "''");
                    if (Sage.Simply.DataAccess.Custom.LedgerDataService.CreateDataServiceByModule(module).FindNameNoCase(name, true, ref recId) == false)
                    {
                        // If the whole name is not found, the text after the first comma is tried
                        // instead, trimmed. For example, "Smith, Acme Ltd" retries as "Acme Ltd".
                        // Any further comma-separated parts are ignored.
                        string[] names = name.Split(',');
                        if (names.Length > 1)
                            Sage.Simply.DataAccess.Custom.LedgerDataService.CreateDataServiceByModule(module).FindNameNoCase(System.Convert.ToString(names[1]).Trim(), true, ref recId);
                    }
                }
            }
        }
        #region [Report Title]
        /// <summary>
        /// Builds the account header from a localized format filled with the account's display
        /// string. The header and a blank spacer line are added after the base viewer setup, so
        /// they follow any page headers the base adds.
        /// </summary>
        public override void InitDataViewer(ReportDataViewer viewer)
        {
            string acctHeader = SimplyLanguage.Instance.GetString("Brec", "BR_ACCOUNT");
            acctHeader = string.Format(acctHeader, Options.AccountDateRange.Account.GetDisplayString());
            Sage.Simply.DataViewerFramework.Domain.TextualStyle style = CreateTextualStyle(RowType.DetailRow);

            base.InitDataViewer(viewer);

            viewer.AddPageHeader(acctHeader, style);
            viewer.AddPageHeader("", style);
        }
        #endregion Report Title
        #region [Create Report Data]
        /// <summary>
        /// Turns the loaded rows into one AcctRecTransReportRecord each. It also decides whether
        /// AddReportNotes must print the uncleared footnote.
        /// </summary>
        protected override RawData CreateRawData()
        {
            IBasicList reportData = GetReportData();

            List<object> list = new List<object>();
            int index = 0;
            // Reset on every build, so a footnote from an earlier run does not carry over.
            m_bShowFootNote = false;
            foreach (AcctRecTransRptData data in reportData)
            {
                // Progress runs on a 0–1000 scale. The index is incremented before dividing, so
                // the 3rd of 12 rows gives 3000/12 = 250 and the last row gives exactly 1000. With
                // no rows the loop never runs, so there is no division by zero.
                base.UpdateProgress((++index * 1000) / reportData.Count);
                AcctRecTransReportRecord record = new AcctRecTransReportRecord(data);

                list.Add(record);

                // Check for display an uncleared footnote
                if (data.Status == 7 && data.SessStat != 7)
                    m_bShowFootNote = true;
            }

            ListData results = new ListData(list);
            results.Sort = CreateNonColumnSort(-1, false);

            return results;
        }

        /// <summary>
        /// Override this function to supply a different set of data for Finance report.
        /// </summary>
        /// <returns></returns>
        protected virtual IBasicList GetReportData()
        {
            
            AcctRecTransRptDataList rptData = new AcctRecTransRptDataList();

            // Passes the account ID, the date range and each include flag from the options in the
            // order Load takes them. The last argument is fixed at false.
            rptData.Load(Options.AccountDateRange.Account.AcctNumAsID,
                                              Options.AccountDateRange.StartDate,
                                              Options.AccountDateRange.EndDate,
                                              Options.IncludeDepositNum,
                                              Options.DepositNumberSource,
                                              Options.IncludeCleared,
                                              Options.IncludeNSF,
                                              Options.IncludeDepositError,
                                              Options.IncludePaymentError,
                                              Options.IncludeVoid,
                                              Options.IncludeAdjustment,
                                              Options.IncludeReversal,
                                              Options.IncludeOutstanding,
                                              // required by RecType (term can only be saved in reconciled acctrec or reg tr)
                                              false
                                              );

            return rptData;
        }

        #endregion

        /// <summary>
        /// Column IDs 0 to 8 map to record properties by name. Any other ID returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(Simply.Domain.Data.SimplyReportColumn col)
        {
            // This function creates a column objects from the column's unique ID.         
            TableColumn result = null;
            switch (col.ID)
            {
                case 0: //JourDate
                    result = ConvertToDateColumn(col, "JourDate");
                    break;
                case 1: // Journal/Deposit Number
                    result = ConvertToTextColumn(col, "JournalNumString");
                    break;
                case 2:  //Comment
                    result = ConvertToTextColumn(col, "Comment");
                    break;
                case 3: //Source
                    result = ConvertToTextColumn(col, "Source");
                    break;
                case 4: //Deposits
                    // Deposits bind to DrMoney and withdrawals to CrMoney. Both are kept in fields
                    // for the totals, show home and foreign amounts without a currency symbol, and
                    // export zero values as text.
                    result = m_depositCol = ConvertToMoneyColumn(col, "DrMoney", "-");
                    (result as MoneyColumn).ShowOnlyForeign = false;
                    (result as MoneyColumn).ShowSymbol = false;
                    (result as MoneyColumn).ExportZeroString = true;
                    break;
                case 5: //Withdrawals
                    result = m_withdrawalCol = ConvertToMoneyColumn(col, "CrMoney", "-");
                    (result as MoneyColumn).ShowOnlyForeign = false;
                    (result as MoneyColumn).ShowSymbol = false;
                    (result as MoneyColumn).ExportZeroString = true;
                    break;
                case 6:
                    result = ConvertToTextColumn(col, "DepositSlipString");
                    break;
                case 7:
                    result = ConvertToTextColumn(col, "ClearedString");
                    break;
                case 8:
                    result = ConvertToTextColumn(col, "StatusString");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Adds one totals summary to the base tabular descriptor. It has a single rule line above
        /// it and is shown even when the report has only one row.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;
            ReportSummary totalSummary = new ReportSummary(CreateSummaryCols());
            totalSummary.SingleLineBefore = true;
            totalSummary.SuppressForSingleItem = false;
            tabularDescriptor.AddReportSummary(totalSummary);
            return tabularDescriptor;
        }

        /// <summary>
        /// Each summary is keyed by its eID value and bound to the money column that
        /// CreateColumnForID stored.
        /// </summary>
        protected List<ColSummary> CreateSummaryCols()
        {

            return new List<ColSummary> {
					new MoneySummary((int)AcctRecTransRptColumnStorage.eID.DepositMoney,m_depositCol),		                    
					new MoneySummary((int)AcctRecTransRptColumnStorage.eID.WithdrawalMoney,m_withdrawalCol)
				};
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            int drillToID = 0;
            // A header row (Row -1) or a cell without data falls back to the base drill-down.
            if ((e.Row != -1) && (e.Data != null))
            {
                AcctRecTransReportRecord z = e.Data as AcctRecTransReportRecord;
                // The journal type comes from the record's transaction type with its flag bits
                // removed.
                JOURNALTYPES jourType = (JOURNALTYPES)ReportJourEntryUtil.StripJETypeFlags(z.TranType);
                switch (e.Column)
                {
                    // Opens the module's aged detail report for the record behind the comment. If
                    // the module has no such report, the base drill is used. If no record is
                    // found, there is no drill. Vendor and customer style drills are dated at the
                    // journal date, and employee drills take the current-year flag from the
                    // options.
                    case (int)AcctRecTransRptColumnStorage.eID.Comment:
                        DrillDownToReport rptDrill = ModuleDrillDown.Create(z.ModuleType).GetAgedDetailReportDrillDown();
                        if (rptDrill != null)
                        {
                            GetRecordId(z.ModuleType, z.FiscalYear, z.JourId, z.Comment, ref drillToID); //look for Check then deposit slip
                            rptDrill.DrillToID = drillToID;
                            if (drillToID == 0)
                                return null;
                            rptDrill.ColumnIDs.Add((int)AcctRecTransRptColumnStorage.eID.Comment);
                            if (rptDrill is DrillDownVCDetail)
                            {
                                (rptDrill as DrillDownVCDetail).AsAtDate = z.JourDate;
                            }
                            if (rptDrill is DrillDownEmployeeAgedDetail)
                            {
                                (rptDrill as DrillDownEmployeeAgedDetail).IsCurrentYear = (base.OptionsModel as AcctRecTransOptionsModel).AccountDateRange.IsCurrentYear;
                            }


                            return rptDrill;
                        }
                        else
                            return base.GetDrillDownInfoForArgs(e);
                    // Opens the journal entries report for exactly this journal number, from the
                    // number to the same number. Foreign amounts are shown only when the row's
                    // currency is not the home currency.
                    case (int)AcctRecTransRptColumnStorage.eID.JournalNum:
                    case (int)AcctRecTransRptColumnStorage.eID.JourDate:
                        return new DrillDownToJourEntriesReports(z.ModuleType, jourType, z.JourId, z.JourId, z.FiscalYear) { ShowForeign = (z.CurrId == CompOther.Instance.HomeCurrencyID) ? false : true };
                    // The remaining data columns open the journal entry itself, found through
                    // GetRecordId, with the row's date, journal number and source.
                    case (int)AcctRecTransRptColumnStorage.eID.Source:
                    case (int)AcctRecTransRptColumnStorage.eID.DepositMoney:
                    case (int)AcctRecTransRptColumnStorage.eID.WithdrawalMoney:
                    case (int)AcctRecTransRptColumnStorage.eID.DepositSlipString:
                    case (int)AcctRecTransRptColumnStorage.eID.ClearedString:
                    case (int)AcctRecTransRptColumnStorage.eID.Status:
                        {
                            drillToID = z.JourId;
                            // Payroll Source and Deposits not handled
                            if ((z.ModuleType == MODULES.MEN) || (z.ModuleType == MODULES.MEN))
                                return null;
                            int bankAcctId = -1;
                            // Get Record Id
                            GetRecordId(z.ModuleType, z.FiscalYear, z.JourId, z.Comment, ref drillToID); //look for Check then deposit slip
                            return new DrillDownToJournal(z.ModuleType, jourType, drillToID, z.JourDate, z.JourId, z.Source, 0, bankAcctId);
                        }
                    default:
                        return base.GetDrillDownInfoForArgs(e);
                }
            }
            else
                return base.GetDrillDownInfoForArgs(e);
        }
        /// <summary>
        /// The base viewer is cast to TabularReportViewer. Notes are added only when it is one, and
        /// otherwise null is returned.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            ReportDataViewer viewer = base.CreateReportDataViewerInstance(data, descriptor) as TabularReportViewer;
            if (viewer != null)
                AddReportNotes(viewer);
            return viewer;
        }
        #endregion [Protected Methods]

        /// <summary>
        /// Written by CreateRawData and read by AddReportNotes.
        /// </summary>
        bool m_bShowFootNote;
        /// <summary>
        /// Adds nothing when the report has no rows. A foreign-currency account gets a blank line
        /// and a localized line naming the currency. The footnote, when flagged, gets its own blank
        /// line before it.
        /// </summary>
        protected void AddReportNotes(ReportDataViewer viewer)
        {
            if (viewer.RawData.Count() <= 0)
                return;

            CurrencyInfo currencyInfo = new CurrencyInfo();
            if (AccountListRecMgr.Instance.IsForeignAccount(Options.AccountDateRange.Account, ref currencyInfo))
            {
                viewer.AddReportRow("");
                string strFormat = SimplyLanguage.Instance.GetString("Statemen", "STMTFORAMT");
                strFormat = string.Format(strFormat, currencyInfo.Description);
                viewer.AddReportRow(strFormat, Options.CreateTextualStyle(Sage.Simply.DataTypes.RowType.DetailRow));
            }

            if (m_bShowFootNote)
            {
                viewer.AddReportRow("");
                string strFootNote = SimplyLanguage.Instance.GetString("brec", "BRFOOTNOTE");
                viewer.AddReportRow(strFootNote, Options.CreateTextualStyle(Sage.Simply.DataTypes.RowType.DetailRow));
            }
        }
        #endregion [Data]
    }
}
