/*
 * Builds a bank-reconciliation transaction report from the BRTrans list carried on the options
 * object. CreateRawData turns each transaction into an RptData row numbered in input order and
 * sorts the rows by that number; amounts are converted to home currency when foreign amounts are
 * shown. RptData answers the viewer's lookups by property name. CreateDescriptor attaches a
 * summary built from the builder's summary list. GetDrillDownInfoForArgs maps a clicked row and
 * column to a drill into a journal or into the journal-entries report. The class is abstract, and
 * the resolved subclass extends its title with a date range.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport
{
    public abstract class InMemAcctRecTransReportBuilder : ReportBuilderDrillToReport, IInMemBuilder
    {
        /// <summary>
        /// Row object for one transaction. It exposes its values by name through IPropValLookup,
        /// and the column definitions refer to those names, such as "JourNumString" or "Deposits".
        /// </summary>
        [Serializable]
        protected class RptData : IPropValLookup
        {
            private int m_lineNum;
            private DateTime? m_date;
            private short m_moduleType;
            private short m_jourType;
            private int m_jourNum;
            private string m_source;
            private string m_comment;
            /// <summary>
            /// The foreign amount keeps the account's currency info as a Money value. Deposits and
            /// Withdrawals are plain doubles and hold home-currency values when ShowForeign is set.
            /// </summary>
            private Money m_foreignAmt;
            private double m_deposits;
            private double m_withdrawals;

            public int LineNum
            {
                get { return m_lineNum; }
                set { m_lineNum = value; }
            }

            public DateTime? Date
            {
                get { return m_date; }
                set { m_date = value; }
            }

            public short ModuleType
            {
                get { return m_moduleType; }
                set { m_moduleType = value; }
            }

            public short JournalType
            {
                get { return m_jourType; }
                set { m_jourType = value; }
            }

            public int JourNum
            {
                get { return m_jourNum; }
                set { m_jourNum = value; }
            }

            /// <summary>
            /// Display form of the journal number: JourNum 125 gives "J125". A JourNum of 0 gives
            /// "J0", but the drill-down code treats such rows as having no journal.
            /// </summary>
            public string JourNumString
            {
                get
                {
                    // Format for business rules
                    return "J" + JourNum;
                }
            }

            public string Source
            {
                get { return m_source; }
                set { m_source = value; }
            }

            public string Comment
            {
                get { return m_comment; }
                set { m_comment = value; }
            }

            public Money ForeignAmt
            {
                get { return m_foreignAmt; }
                set { m_foreignAmt = value; }
            }

            public double Deposits
            {
                get { return m_deposits; }
                set { m_deposits = value; }
            }

            public double Withdrawals
            {
                get { return m_withdrawals; }
                set { m_withdrawals = value; }
            }

            #region IPropValLookup Members

            /// <summary>
            /// The switch is a fast path for the names the columns and the sort use. ModuleType,
            /// JournalType and JourNum are not in it, so they fall through to the reflection
            /// lookup, as does any unknown name.
            /// </summary>
            public object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "LineNum":
                        return LineNum;
                    case "Date":
                        return Date;
                    case "JourNumString":
                        return JourNumString;
                    case "Source":
                        return Source;
                    case "Comment":
                        return Comment;
                    case "ForeignAmt":
                        return ForeignAmt;
                    case "Deposits":
                        return Deposits;
                    case "Withdrawals":
                        return Withdrawals;
                }
                return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }

            #endregion
        }

        /// <summary>
        /// Created once per builder with room for two entries; GetSummaryList returns this list to
        /// CreateDescriptor.
        /// </summary>
        private List<ColSummary> m_summaryList = new List<ColSummary>(2);

        /// <summary>
        /// Typed view of the report's options. The as-cast yields null if the options model is some
        /// other type.
        /// </summary>
        protected InMemAcctRecTransReportOptions InMemAcctRecTransReportOptions
        {
            get { return Report.OptionsModel as InMemAcctRecTransReportOptions; }
        }

        #region ReportBuilder

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Assumes the base descriptor is a TabularDescriptor, since the as-cast gives null
            // otherwise.
            var descriptor = base.CreateDescriptor() as TabularDescriptor;
            var summary = new ReportSummary(GetSummaryList());
            summary.SingleLineBefore = true;
            summary.SuppressForSingleItem = false;
            descriptor.AddReportSummary(summary);

            return descriptor;
        } // CreateDescriptor

        protected override List<ColSummary> GetSummaryList()
        {
            return m_summaryList;
        } // GetSummaryList

        #endregion

        #region DrillDownReport

        protected override RawData CreateRawData()
        {
            List<object> rptList = new List<object>();
            CurrencyInfo cInfo = null;

            // Only the ref result matters here: cInfo receives the account's currency info and is
            // used for the foreign Money below. The boolean return is not used.
            AccountListRecMgr.Instance.IsForeignAccount(InMemAcctRecTransReportOptions.SummaryInfo.AcctNum, ref cInfo);

            int lineNum = 0;
            RptData data;

            foreach (BRTrans trans in InMemAcctRecTransReportOptions.Transactions)
            {
                data = new RptData();

                data.Date = trans.JourDate;
                // Post-increment numbers the rows 0, 1, 2 and so on in the order of Transactions.
                // The LineNum sort added below keeps that order.
                data.LineNum = lineNum++;
                data.ModuleType = trans.ByModule;
                data.JournalType = trans.TranType;
                data.JourNum = trans.JourId;
                data.Source = trans.Source;
                data.Comment = trans.Comment;

                if (InMemAcctRecTransReportOptions.ShowForeign)
                {
                    // The foreign amount is the absolute net of the row in the account currency:
                    // Dr 0 and Cr 250 gives 250.
                    data.ForeignAmt = new Money(MiscDll.Fabs(trans.Dr - trans.Cr), cInfo);
                    // convert the foreign amounts to the home currency with the exchange rate
                    data.Deposits = trans.Dr * trans.ExchRate;
                    data.Withdrawals = trans.Cr * trans.ExchRate;
                }
                else
                {
                    data.Deposits = trans.Dr;
                    data.Withdrawals = trans.Cr;
                }

                rptList.Add(data);
            }

            ListData ds = new ListData(rptList);
            ds.Sort.Add(new DataSort(new PropertySort("LineNum")));

            return ds;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            DrillDownInfo info = null;

            // Row -1 or missing data means the click was not on a data row, so null is returned
            // and no drill-down happens.
            if ((e.Row != -1) && (e.Data != null))
            {
                RptData data = e.Data as RptData;
                // Rows with journal number 0 are not drillable.
                if (data.JourNum == 0)
                {
                    return null;
                }

                MODULES moduleType = (MODULES) data.ModuleType;
                // Flag bits are stripped from the stored journal type before the cast, so the
                // value matches a plain journal type.
                JOURNALTYPES jTypes = (JOURNALTYPES) ReportJourEntryUtil.StripJETypeFlags(data.JournalType);
                switch (e.Column)
                {
                    // The source and comment columns drill into the journal itself, using the
                    // row's date, journal number and source.
                    case (int) InMemAcctRecTransReportColumns.ColumnID.SourceNum:
                    case (int) InMemAcctRecTransReportColumns.ColumnID.Comment:
                        if ((moduleType != MODULES.MEN) && (moduleType != MODULES.MEN))
                        {
                            info = new DrillDownToJournal(moduleType, jTypes, 0,
                                                          data.Date, data.JourNum,
                                                          data.Source);
                        }
                        break;
                    case (int) InMemAcctRecTransReportColumns.ColumnID.JournalNumber:
                        // The fiscal year is derived from the row's date, so the journal-entries
                        // report looks in that year.
                        int fiscalYear = Company.Instance.GetFiscalYearFromDate(data.Date);

                        // The range is the single journal JourNum to JourNum. The ShowForeign
                        // setting is carried into that report on the next line.
                        info = new DrillDownToJourEntriesReports(moduleType, jTypes, data.JourNum, data.JourNum, fiscalYear);

                        (info as DrillDownToJourEntriesReports).ShowForeign = InMemAcctRecTransReportOptions.ShowForeign;
                        break;
                }
            }
            // Other columns, such as Date and the amount columns, leave info null.
            return info;
        }

        #endregion
    }
}
