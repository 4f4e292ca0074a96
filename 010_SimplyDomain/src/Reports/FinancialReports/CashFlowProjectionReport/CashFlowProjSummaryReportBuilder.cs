/*
 * Builds the summary cash flow projection report, which collapses the projected transactions into
 * one row per category code from 100 to 109. CreateRawData first inserts zero-amount placeholder
 * income and payment rows when the data has none. SumTransactionData then converts each row
 * through CreateSummaryReportTransactionRow and accumulates amounts per code in a dictionary.
 * Finally, closing balance rows built from the unsummed list are appended and everything is sorted
 * by RptJourType. Progress moves from 900 to 980 while summing, then to 990 and 1000.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.WebService;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
	public class CashFlowProjSummaryReportBuilder: CashFlowProjReportBuilder
	{
        #region members

        /// <summary>
        /// These codes serve both as dictionary keys and as output order. SumTransactionData walks
        /// them upward from 100 to 109, and CreateRawData sorts on them.
        /// </summary>
        private const int RPT_JOURTYPE_INIT_BALANCE = 100;
        private const int RPT_JOURTYPE_ALL_INCOME = 101;
        private const int RPT_JOURTYPE_ALL_PAY = 102;
        private const int RPT_JOURTYPE_GL = 103;
        private const int RPT_JOURTYPE_PO = 104;
        private const int RPT_JOURTYPE_SO = 105;
        private const int RPT_JOURTYPE_PRL = 106;
        private const int RPT_JOURTYPE_ALL_RCV_RECURR_PAY = 107;
        private const int RPT_JOURTYPE_FA = 108;
        private const int RPT_JOURTYPE_END_BALANCE = 109;

        /// <summary>
        /// Resource file holding the localized descriptions of the summary rows.
        /// </summary>
        private const string STRFILE_CASHFLOW = "Cashflow";

        /// <summary>
        /// Holds the Balance column built in CreateColumnForID, after its foreign-currency decimals
        /// are set.
        /// </summary>
        private Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn m_balanceCol;
        #endregion

        protected override RawData CreateRawData()
        {
            List<CashFlowProjRptData> rptDataList = GetReportData();

            ListData listData = new ListData();
            if (!IsAborted)
            {
                // Has to run before summing, so that missing categories still become summary rows
                // with a balance of 0.
                PostProcessSummaryReportDataAfterGetData(rptDataList);

                ////основать отдельные строки и только потом суммировать
                List<CashFlowProjRptData> summedList = SumTransactionData(rptDataList);

                if (IsAborted)
                    return listData;

                UpdateProgress(990);

                // The closing rows are computed from rptDataList, the per-transaction list that
                // now includes the placeholders, not from summedList.
                List<CashFlowProjRptData> last3BalanceList = CreateLast3BalanceRows(rptDataList);
                summedList.AddRange(last3BalanceList);

                listData = new ListData(summedList);
                // One sort key is enough because each category code occurs once in summedList.
                listData.Sort.Add(new DataSort(new PropertySort("RptJourType")));
                UpdateProgress(1000);
            }
            return listData;
        }

        #region convert DatacolumnID to datacoulmn
        /// <summary>
        /// The Balance column gets the account currency's DecPlace decimals when that currency is
        /// not the home one; every column is made unsortable.
        /// </summary>
        protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn CreateColumnForID(Simply.Domain.Data.SimplyReportColumn col)
        {
            Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn tableColumn = null;
            switch (col.ID)
            {
                case CashFlowProjSummaryReportColumns.Description: //col 0
                    tableColumn = ConvertToTextColumn(col, "Description");
                    break;
                case CashFlowProjSummaryReportColumns.Balance:
                    tableColumn = ConvertToDoubleColumn(col, "Balance");
                    m_balanceCol = (Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn)tableColumn;
                    CurrencyInfo cInfo = GetAccountCurrency();
                    if (!cInfo.IsHome)
                        m_balanceCol.DecFormat.NumDecs = cInfo.DecPlace;
                    break;
            }

            tableColumn.Sortable = false;
            return tableColumn;

        }

        #endregion

        /// <summary>
        /// First scans all rows for existing income and payment categories, then adds a zero-amount
        /// placeholder for each category that is missing.
        /// </summary>
        private void PostProcessSummaryReportDataAfterGetData(List<CashFlowProjRptData> rptDataList)
        {
            bool bHasRec = false;
            bool bHasPay = false;

            //проверяю наличие фэйковых строк о доходах и расходах
            //в принипе позволяла сделать и гетдата
            foreach (CashFlowProjRptData rptData in rptDataList)
            {
                if (rptData.RptJourType == RPT_JOURTYPE_ALL_INCOME)
                {
                    bHasRec = true;
                }
                else if (rptData.RptJourType == RPT_JOURTYPE_ALL_PAY)
                {
                    bHasPay = true;
                }
            }
            // если по CFP-инвойсам не было суммы по дата и по платежам, то необходимо добавить строчку с фэйковыми данными иначе в отчете не будет строчек
            // Когда ни доходов нет ни рассходов первые две строчк последних три месяца "total recieved/total paid", если есть расходы то только "Total Recieved" и "Totoal paid"
            // код нужен чтобы отобразить первые две строчки.

            if (!bHasRec)
            {
                // The income placeholder uses the SALESJ journal, so
                // CreateSummaryReportTransactionRow maps it back to the total-received category
                // with a balance of 0.
                CashFlowProjRptData rptData = new CashFlowProjRptData();
                rptData.Journal = (int)SIMPLY_BOOK_ID.SALESJ;
                rptData.RptJourType = RPT_JOURTYPE_ALL_INCOME;
                rptData.Date = SimplyBaseDate.BDATE.AddDays(1);
                rptData.Amount = 0.0d;

                // Index 1 places the row directly after the first row in the list. List.Insert
                // throws if the list is empty.
                rptDataList.Insert(1, rptData);
            }
            if (!bHasPay)
            {
                // The payment placeholder uses PURJ with no RCHdrId, so it maps to the total-paid
                // category. It is dated one day later than the income placeholder.
                CashFlowProjRptData rptData = new CashFlowProjRptData();
                rptData.Journal = (int)SIMPLY_BOOK_ID.PURJ;
                rptData.RptJourType = RPT_JOURTYPE_ALL_PAY;
                rptData.Date = SimplyBaseDate.BDATE.AddDays(2);
                rptData.Amount = 0.0d;

                // Finds the first row that is neither an income row nor the opening balance and
                // inserts the placeholder before it. Example: for [opening, income, general] the
                // index reaches 2.
                int index = 0;
                foreach (CashFlowProjRptData data in rptDataList)
                {
                    if (data.RptJourType == RPT_JOURTYPE_ALL_INCOME ||
                        data.IsOpenBalanceRow)
                    {
                        ++index;
                    }
                    else
                    {
                        // Changing the list inside the foreach works only because break follows at
                        // once; going on iterating would throw InvalidOperationException.
                        rptDataList.Insert(index, rptData);
                        break;
                    }
                }
            }
        }

        //in order to create "lines" need to sum CFP data into its types
        //start with getting list, that is ordered by journaltype and date,
        //then process single dates on the same journaltype 
        private List<CashFlowProjRptData> SumTransactionData(List<CashFlowProjRptData> toSumList)
        {
            // One summary row per category code; the first row converted for a code becomes the
            // row that later amounts are added to.
            Dictionary<int, CashFlowProjRptData> dataDict = new Dictionary<int, CashFlowProjRptData>();
            CurrencyInfo cInfo = GetAccountCurrency();
            int progress = 0;
            // For the nth row, progress is n * 80 / Count + 900 in integer arithmetic. Example:
            // with 40 rows, row 1 reports 902 and row 40 reports 980.
            int progressAct = toSumList.Count;

            foreach (CashFlowProjRptData data in toSumList)
            {
                //create CFPRptData for every tr type
                CashFlowProjRptData summaryRptData;

                //create new dataline in dictionary
                base.UpdateProgress((++progress) * 80 / progressAct + 900);
                // Each row is converted before it is checked. Reaching an ending-balance row
                // breaks the loop, so neither it nor any later row is summed, and code 109 never
                // enters the dictionary.
                summaryRptData = CreateSummaryReportTransactionRow(data);
                
                //iinitial balance idsplien as is
                if (summaryRptData.IsOpenBalanceRow)
                {
                    // Dictionary.Add throws if a second opening-balance row arrives.
                    dataDict.Add(summaryRptData.RptJourType, summaryRptData);
                }
                else
                {
                    //stop adding transactions... if total balance is met
                    if (summaryRptData.IsEndBalanceRow)
                        break;

                    // The first row of a code is stored with Balance equal to its Amount. Each
                    // later row adds its Amount, and the sum passes through MiscDll.DiscardDecs
                    // with the account currency's DecPlace. Example: PURJ rows of 100.00 and 50.00
                    // without RCHdrId give one total-paid row with Balance 150.00.
                    if (dataDict.ContainsKey(summaryRptData.RptJourType))
                    {
                        dataDict[summaryRptData.RptJourType].Balance =
                            MiscDll.DiscardDecs(dataDict[summaryRptData.RptJourType].Balance + data.Amount, cInfo.DecPlace);
                    }
                    else
                    {
                        dataDict.Add(summaryRptData.RptJourType, summaryRptData);
                    }
                }
            }

            //next, based on existing data separate data is created
            //you can create additional RecurringTransaction Info
            if ((VersionFactoryDomain.Instance.HasCashFlowProjReportRecurTrans()) && !dataDict.ContainsKey(RPT_JOURTYPE_ALL_RCV_RECURR_PAY))
            {
                // When the recurring-transactions feature is on and the data has no
                // recurring-payment row, an empty one carrying only its code and description is
                // added. This happens only if a total-paid row exists.
                CashFlowProjRptData totalPayRow = new CashFlowProjRptData();
                if (dataDict.TryGetValue(RPT_JOURTYPE_ALL_PAY, out totalPayRow))
                {
                    CashFlowProjRptData totalRecRow = new CashFlowProjRptData();
                    totalRecRow.RptJourType = RPT_JOURTYPE_ALL_RCV_RECURR_PAY;
                    totalRecRow.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTRCPAY");
                    dataDict.Add(totalRecRow.RptJourType, totalRecRow);
                }
            }

            // Walking codes 100 to 109 upward fixes the row order, and any code outside that range
            // is dropped. Afterwards the last ordered row's BalanceSpecial takes the Balance of
            // the final input row, whatever category that ordered row has.
            List<CashFlowProjRptData> orderedList = new List<CashFlowProjRptData>();
            for (int id = RPT_JOURTYPE_INIT_BALANCE; id <= RPT_JOURTYPE_END_BALANCE; ++id)
            {
                if (dataDict.ContainsKey(id))
                {
                    orderedList.Add(dataDict[id]);
                }
            }

            //last item in list always contains total balance
            orderedList[orderedList.Count - 1].BalanceSpecial = toSumList[toSumList.Count - 1].Balance;
            return orderedList;
        }

        /// <summary>
        /// Opening and ending balance rows keep their description and balance. Every other row gets
        /// a category code and localized description from its Journal, and its Amount becomes its
        /// Balance. A Journal outside the switch leaves RptJourType and Description as a new
        /// CashFlowProjRptData has them.
        /// </summary>
        private CashFlowProjRptData CreateSummaryReportTransactionRow(CashFlowProjRptData data)
        {
            CashFlowProjRptData summaryRptData = new CashFlowProjRptData();

            //initial balance, last balance
            if (data.IsOpenBalanceRow)
            {
                summaryRptData.IsOpenBalanceRow = true;
                summaryRptData.RptJourType = RPT_JOURTYPE_INIT_BALANCE;
                summaryRptData.Description = data.Description;
                summaryRptData.Balance = data.Balance;
            }
            else if (data.IsEndBalanceRow)
            {
                summaryRptData.IsEndBalanceRow = true;
                summaryRptData.RptJourType = RPT_JOURTYPE_END_BALANCE;
                summaryRptData.Description = data.Description;
                summaryRptData.Balance = data.Balance;
            }
            else
            {
                switch (data.Journal)
                {
                    case (int)SIMPLY_BOOK_ID.PURJ:
                        // PURJ rows split on RCHdrId: a positive header id goes to the
                        // recurring-payment category, and anything else goes to total paid.
                        if (data.RCHdrId > 0)
                        {
                            summaryRptData.RptJourType = RPT_JOURTYPE_ALL_RCV_RECURR_PAY;
                            summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTRCPAY");
                        }
                        else
                        {
                            summaryRptData.RptJourType = RPT_JOURTYPE_ALL_PAY;
                            summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTPAY");
                        }
                        break;
                    case (int)SIMPLY_BOOK_ID.SALESJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_ALL_INCOME;
                        summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTREC");
                        break;
                    case (int)SIMPLY_BOOK_ID.GENERALJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_GL;
                        // The general journal description comes from TerminologyBridge rather than
                        // the Cashflow resource file.
                        summaryRptData.Description = TerminologyBridge.Create().CashFlowProjSummaryReportGeneralJour;
                        break;
                    case (int)SIMPLY_BOOK_ID.PURCHJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_PO;
                        summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTPUR");
                        break;
                    case (int)SIMPLY_BOOK_ID.INVOSJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_SO;
                        summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTSAL");
                        break;
                    case (int)SIMPLY_BOOK_ID.PRLJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_PRL;
                        summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTPRL");
                        break;
                    case (int)SIMPLY_BOOK_ID.FAJ:
                        summaryRptData.RptJourType = RPT_JOURTYPE_FA;
                        summaryRptData.Description = SimplyLanguage.Instance.GetString(STRFILE_CASHFLOW, "CF_TOTADJ");
                        break;
                }
                summaryRptData.Balance = data.Amount;
            }

            return summaryRptData;
        }

        /// <summary>
        /// A single grouping on IsLast3Rows with no columns, which separates the category rows from
        /// the appended closing rows.
        /// </summary>
        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> rptGroups = new List<DataGrouping>();
            //no need to create columns, each of thiese groups has single line with summary data
            //thus, while header and total are draw (due to grouping using "isfirstrowingroup" procedure
            //in next grouping only last line is needed draw
            TabularReportGrouping rptGroup4 = new TabularReportGrouping("IsLast3Rows", "", 0);
            rptGroups.Add(rptGroup4);
            return rptGroups;
        }
	}
}
