/*
 * Fills the rows of the consolidated General Ledger report, grouping each account's entries into
 * one section per company when the user groups by company. Company names come from a cache that
 * CreateRawData loads once before any rows are built. AllowAddSection and the IncludeOthers getter
 * record which kind of header line is current in m_currHdrType. GetDescString then reads that
 * value to append the parent, consolidated-parent, company or other-companies label. Each header,
 * currency and entry row is stamped with the current company name and a sort ID, held in a
 * GeneralLedgerRptDataConsd row. Balances for section 1 combine the master company's figures with
 * the subsidiary start balances.
 */
namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    using System;
    using Reporting = Simply.Framework.Domain.Reports;
    using Simply.Domain.Reports.Support;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using ColumnID = Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.GeneralLedgerReportColumns.ColumnID;
    using Simply.Domain.Data;
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.Utility;

    /// <summary>
    /// This class handles most of the logic for populating rows of the consolidated General Ledger report. 
    /// </summary>
    public class GeneralLedgerReportBuilderConsd : GeneralLedgerReportBuilderWithSections
    {
        /// <summary>
        /// These values mark the kind of section header line. AllowAddSection and IncludeOthers
        /// store them in m_currHdrType, and GetDescString reads them.
        /// </summary>
        private const int GLCONCOMPLINE     = 35;
        private const int GLPARCOMPLINE     = 36;
        private const int GLCOMPLINE        = 37;
        private const int GLOTHERCOMPLINE   = 38;
        private const int GLCOMPCURRDESC    = 39;

        /// <summary>
        /// This holds the header kind and the company name for the section being built. Both are
        /// overwritten as sections change, so they reflect whichever section was visited last.
        /// </summary>
        private int m_currHdrType;
        private string m_currCompName;
        /// <summary>
        /// This cache of all companies is loaded once in CreateRawData and scanned by
        /// GetCompanyName.
        /// </summary>
        private IBasicList m_companyCache;

        protected override bool HasSubsections
        {
            get { return GLReportOptions.GroupByCompanies; }
        }

        protected override bool ShowUnassigned
        {
            get { return false; }
        }

        protected override bool IncludeOthers
        {
            // Reading this property has a side effect. When other companies are included, it sets
            // the header kind so that the next description gets the other-companies label.
            get 
            {
                if (GLReportOptions.SelectCompanies.IncludeOtherCompanies)
                    m_currHdrType = GLOTHERCOMPLINE;

                return GLReportOptions.SelectCompanies.IncludeOtherCompanies; 
            }
        }

        protected override int NumSelectedSectionsIds
        {
            get
            {
                // The count is the selected companies plus one each for the consolidated parent
                // and the parent. For example, 3 listed companies with both parent options set
                // gives 5.
                int i = GLReportOptions.CompanyList.Count;

                if (GLReportOptions.SelectCompanies.IncludeConsolidatedParent)
                    i++;
                if (GLReportOptions.SelectCompanies.IncludeParent)
                    i++;

                return i;
            }
        }

        protected override string SectionProperty
        {
            get { return "CompanyId"; }
        }

        private string CurrentCompanyName
        {
            get { return m_currCompName; }
        }

        protected override RawData CreateRawData()
        {
            // The cache is filled only on first use, so later report builds on the same builder
            // reuse the loaded companies.
            if (m_companyCache == null)
            {
                m_companyCache = new CompanyList();
                ((CompanyList)m_companyCache).LoadAll();
            }

            return base.CreateRawData();
        }

        protected override void AddDataSort(ListData listData)
        {
            // The company name sort is added before the base sorts, so it takes priority and rows
            // group by company first.
            listData.Sort.Add(new DataSort(new PropertySort("CompanyName")));
            base.AddDataSort(listData);
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableCol = null;
            ColumnID id = (ColumnID)col.ID;

            switch (id)
            {
                case ColumnID.CompanyName:
                    tableCol = ConvertToTextColumn(col, "CompanyName");
                    break;

                default:
                    tableCol = base.CreateColumnForID(col);
                    break;
            }

            // A column can be sorted only when the report's sort filter has an entry for its
            // column ID. With no sort filter, no column can be sorted.
            if (tableCol != null)
                tableCol.Sortable = (OptionsModel.ReportSortFilter != null &&
                                        OptionsModel.ReportSortFilter.FindSortFilterByColId(col.ID) != null);

            return tableCol;
        }

        protected override IBasicList GetSections(int acctIntrnalId)
        {
            // Returns one yearly-totals record per company for the account. FillSectionBalForwards
            // walks these records to set the per-section balances.
            return BuildUtil.SelectYtsOfEachCompForReport(acctIntrnalId);
        }

        protected override void FillSectionBalForwards(IAcctNum acctNum, IBasicList sections, Money[] sectionBalForward,
            Money[] sectionForBalForward, CurrencyInfo forCurrency, int[] sectionIds)
        {
            // Slot i of each output array matches the i-th record in sections, so the caller must
            // size all three arrays to at least the record count.
            int i = 0;

            foreach (CompYtsDataRptData rec in sections)
            {
                // Only company 1 has the subsidiary balance forward added to its own total. For
                // example, a company 1 total of 500 with subsidiaries totalling 200 gives 700,
                // while any other company keeps its own total.
                if (rec.CompId != 1)
                {
                    sectionBalForward[i] = rec.Yts;
                }
                else
                {
                    sectionBalForward[i] = rec.Yts + BuildUtil.GetSubsidBalanceForward(acctNum);
                }

                // The foreign balance starts at zero in the report's foreign currency. It is
                // filled in only when ShowForeign is 2.
                sectionForBalForward[i] = new Money(0, forCurrency);

                if (GLReportOptions.ShowForeign == 2)
                {
                    if (rec.CompId != 1)
                    {
                        sectionForBalForward[i] = new Money(rec.ForYts.Amount, forCurrency);
                    }
                    else
                    {
                        sectionForBalForward[i] = new Money(rec.ForYts.Amount, forCurrency) + BuildUtil.GetForSubsidBalanceForward(acctNum);
                    }
                }

                sectionIds[i] = rec.CompId;
                i++;
            }
        }

        protected override void GetAcctRunningTotal(GLAccountRptData acctData, DateTime? startDate, DateTime? endDate,
            ref double dAmtTemp, ref double dAmtForTemp)
        {
            double conDAmtTemp = 0;
            double conDAmtForTemp = 0;

            // The account-level running total always comes from section 1, the consolidated sums,
            // whatever section is current. The caller's incoming ref values are replaced, not
            // added to.
            GetSectionRunningTotal(acctData.AcctNum, 1, startDate, endDate, ref conDAmtTemp, ref conDAmtForTemp);

            dAmtTemp = conDAmtTemp;
            dAmtForTemp = conDAmtForTemp;
        }

        protected override void GetSectionRunningTotal(IAcctNum acctNum, int sectionId, DateTime? startDate, DateTime? endDate,
            ref double runningTotal, ref double forRunningTotal)
        {
            JourEntryBalForwardRptDataList bEntry = new JourEntryBalForwardRptDataList();

            // Section 1 sums consolidated journal entries, and every other section sums only that
            // subsidiary's entries. Both read just the first result row, so the sum query is
            // expected to return a row.
            if (sectionId == 1)
            {
                bEntry.SumConsdCompJourEntryAmountsByIdDate(BuildUtil.GetJourEntTBName(), 
                    BuildUtil.GetJourEntAcctTBName(), acctNum, startDate, endDate);
            }
            else
            {
                bEntry.SumSubsidCompJourEntryAmountsByIdDate(BuildUtil.GetJourEntTBName(), 
                    BuildUtil.GetJourEntAcctTBName(), acctNum, sectionId, startDate, endDate);
            }

            runningTotal = bEntry[0].Amt;
            forRunningTotal = bEntry[0].AmtFor;
        }

        /// <summary>
        /// This is called by the base class to determine whether to iterate
        /// over the current section.
        /// </summary>
        /// <returns>true if we should include this section selected by the user</returns>
        protected override bool AllowAddSection(int sectionId)
        {
            bool allow = false;

            // The checks run in this order: section 1 as the consolidated parent, section 2 as the
            // parent, then the selected list. The first match sets the header kind, and a section
            // that matches none is skipped.
            if (GLReportOptions.SelectCompanies.IncludeConsolidatedParent && (sectionId == 1))
            {
                m_currHdrType = GLCONCOMPLINE;
                allow = true;
            }
            else if (GLReportOptions.SelectCompanies.IncludeParent && (sectionId == 2))
            {
                m_currHdrType = GLPARCOMPLINE;
                allow = true;
            }
            else if (GLReportOptions.CompanyList.Contains(sectionId))
            {
                m_currHdrType = GLCOMPLINE;
                allow = true;
            }

            // The company name is refreshed from CurrentSectionId for every section checked, even
            // one that is not allowed.
            m_currCompName = GetCompanyName(CurrentSectionId);

            return allow;
        }

        protected override Money GetBalanceForward(GLAccountRptData acctData)
        {
            // Start balance of accounts from master company combined with start
            // balance of subsidiary companies.
            return BuildUtil.GetBalanceForward(acctData) + BuildUtil.GetSubsidBalanceForward(acctData.AcctNum);

        }

        protected override Money GetForBalanceForward(GLAccountRptData acctData)
        {
            // Foreign currency balance forward of accounts from master company
            // combined with foreign currency start balance of subsidiary companies.
            return (BuildUtil.GetForBalanceForward(acctData) + 
                BuildUtil.GetForSubsidBalanceForward(acctData.AcctNum));
        }

        protected override void GetAcctBalForward(GLAccountRptData acctData, ref Money balForward,
            ref Money forBalForward)
        {
            // When grouping by companies, the ref balances are left as the caller passed them. The
            // base calculation runs only for an ungrouped report.
            if (!GLReportOptions.GroupByCompanies)
                base.GetAcctBalForward(acctData, ref balForward, ref forBalForward);
        }

        /// <summary>
        /// Gets the journal entries related to a single account between the user specified date range.
        /// </summary>
        /// <returns>A collection of journal entries.</returns>
        protected override JourEntryAndAcctRecRptDataList GetJournalEntries(GLAccountRptData acctData)
        {
            JourEntryAndAcctRecRptDataList jourEntries = new JourEntryAndAcctRecRptDataList();

            // The date range and options come from the report settings. A true sort flag means the
            // entries are ordered by journal number, and the adjustment and correction type flags
            // go along with the show-corrections choice.
            jourEntries.SelectConsdJourEntRecAndJourEntAcctByDate(  BuildUtil.GetJourEntTBName(),
                                                                    BuildUtil.GetJourEntAcctTBName(),
                                                                    acctData.AcctNum,
                                                                    GLReportOptions.DateRange.StartDate,
                                                                    GLReportOptions.DateRange.EndDate,
                                                                    GLReportOptions.SortBy == (int)GeneralLedgerOptionsModel.SortByValue.JournalNumber,
                                                                    GLReportOptions.ShowCorrections,
                                                                    (int)JourEntry.JETypeFlags.ADJUSTMENT,
                                                                    (int)JourEntry.JETypeFlags.CORRECTION,
                                                                    1);

            return jourEntries;
        }

        /// <summary>
        /// Gets the section ID of the section that the journal entry belongs to.
        /// </summary>
        /// <param name="jourEntry"></param>
        /// <returns></returns>
        protected override int SectionId(JourEntryAndAcctRecRptData jourEntry)
        {
            // The section of an entry is its company ID, matching the company sections from
            // GetSections.
            return jourEntry.JourEnt_lCompId;
        }

        /// <summary>
        /// Determines whether the given journal entry should be added to the collection of child rows.
        /// </summary>
        /// <param name="jourEntry">Some row of journal entry data.</param>
        /// <returns>True if the journal entry should be added. False otherwise.</returns>
        protected override bool AllowAdd(JourEntryAndAcctRecRptData jourEntry)
        {
            if (!base.AllowAdd(jourEntry))
                return false;

            // For income accounts, entries from any selected company or from company 1 or 2 are
            // dropped, so only entries from other companies remain. Entries the base rejects are
            // dropped first for every account type.
            if (CurrentType == (int)AccountListRec.AcctType.Income)
            {
                if (GLReportOptions.CompanyList.Contains(jourEntry.CompanyID) ||
                    (jourEntry.CompanyID == 1) || (jourEntry.CompanyID == 2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Add cells to a report row for a journal entry.
        /// </summary>
        /// <param name="jourEntry">The journal entry data.</param>
        /// <param name="acctData">The account data.</param>
        /// <param name="transAmt">The transaction amount.</param>
        /// <param name="balance">The balance.</param>
        /// <returns>The added row.</returns>
        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddJournalEntryRowCells(
            JourEntryAndAcctRecRptData jourEntry, GLAccountRptData acctData,
            Money transAmt, Money balance, Money forTransAmt, Money forBalance, int entryType)
        {
            GeneralLedgerRptDataConsd glData = base.AddJournalEntryRowCells(jourEntry, acctData, transAmt,
                balance, forTransAmt, forBalance, entryType) as GeneralLedgerRptDataConsd;
            string s = CurrentCompanyName;

            // When the current section has no company name, the name is looked up from the entry's
            // own company.
            if (s == "")        // In the case of account without company balance forward in Yearly totals.
                s = GetCompanyName(jourEntry.CompanyID);

            // If the base returns a row that is not a GeneralLedgerRptDataConsd, the cast gives
            // null. The row is then returned without company data.
            if (glData != null)
            {
                glData.CompanyName = s;
                glData.CompanyId = GetCompanySortId();
            }

            return glData;
        }

        protected override int SetAEFootnoteFlags(JourEntryAndAcctRecRptData jourEntry,
            ref bool bHasAEPosted, ref bool bHasAEImported)
        {
            int type = base.SetAEFootnoteFlags(jourEntry, ref bHasAEPosted, ref bHasAEImported);
            // The imported flag is always cleared after the base sets it, so this report never
            // marks an entry as imported. The posted flag and the returned type are kept as the
            // base set them.
            bHasAEImported = false;

            return type;
        }

        /// <summary>
        /// Gets only the textual part of the string that will be in the description
        /// field for this section header line.
        /// </summary>
        /// <param name="acctData">Account data.</param>
        /// <returns>The description.</returns>
        protected override string GetDescString(GLAccountRptData acctData)
        {
            // The name is refreshed first because GetDescString can run without a matching
            // AllowAddSection call. The GLCOMPLINE case appends the name read here.
            m_currCompName = GetCompanyName(CurrentSectionId);

            string desc = base.GetDescString(acctData);

            // The label follows the last header kind stored. If none of the four kinds matches,
            // the base description is returned unchanged.
            if (m_currHdrType == GLCONCOMPLINE)
                desc += " - " + SimplyLanguage.Instance.GetString("Genledre", "GLCONPARENT");
            else if (m_currHdrType == GLPARCOMPLINE)
                desc += " - " + SimplyLanguage.Instance.GetString("Genledre", "GLPARENT");
            else if (m_currHdrType == GLCOMPLINE)
                desc += " - " + CurrentCompanyName;
            else if (m_currHdrType == GLOTHERCOMPLINE)
                desc += " - " + SimplyLanguage.Instance.GetString("Balance", "BALOTHERCOMP");

            return desc;
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData CreateReportRow()
        {
            // The base builder uses this factory, so every row it creates can hold the company
            // fields set by the overrides below.
            return new GeneralLedgerRptDataConsd();
        }

        protected int GetCompanySortId()
        {
            int i = CurrentSectionId;

            // Section 0 maps to 1000 and every other section keeps its ID. For example, section 0
            // gives 1000 and section 5 gives 5, so section 0 gets a higher value than company IDs
            // below 1000.
            if (i == 0)
                i = 1000;

            return i;
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddSectionHeaderRow(GLAccountRptData acctData,
            Money balForward, Money forBalForward, bool currDescOnSecondRow)
        {
            // This stamps the section header with the current company name and sort ID so it
            // groups with its entry rows.
            GeneralLedgerRptDataConsd glData =
                base.AddSectionHeaderRow(acctData, balForward, forBalForward, currDescOnSecondRow)
                as GeneralLedgerRptDataConsd;

            glData.CompanyName = CurrentCompanyName;
            glData.CompanyId = GetCompanySortId();

            return glData;
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddCurrencyHeaderRow(
            GLAccountRptData acctData, bool currDescOnSecondRow)
        {
            GeneralLedgerRptDataConsd glData =
                base.AddCurrencyHeaderRow(acctData, currDescOnSecondRow) as GeneralLedgerRptDataConsd;

            if (glData != null)
            {
                // The currency header gets the same company stamp as the section header, but only
                // when the base row is the consolidated row type.
                glData.CompanyName = CurrentCompanyName;
                glData.CompanyId = GetCompanySortId();
            }

            return glData;
        }

        /// <summary>
        /// Gets the company name from the collection of master and subsidiary companies using a company id.
        /// </summary>
        /// <param name="companyId">The company id.</param>
        /// <returns>The company name.</returns>
        private string GetCompanyName(int companyId)
        {
            // This is a linear scan of the cache. It returns an empty string when the cache is not
            // loaded or no company has the ID, and AddJournalEntryRowCells relies on that empty
            // result to fall back.
            if (m_companyCache != null)
            {
                foreach (Company rec in m_companyCache)
                {
                    if (rec.Id == companyId)
                        return rec.CompName;
                }
            }

            return "";
        }
        protected override Reporting.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            //Don't drilldown if this is the group header.
            if(e.Row == -1 || e.Data == null)
                return null;
            GeneralLedgerReportBuilder.GeneralLedgerRptData rptData = (GeneralLedgerReportBuilder.GeneralLedgerRptData)e.Data;
            int jet= ReportJourEntryUtil.StripJETypeFlags((short)(int)rptData.JournalType);
            
            // Rows inside a group drill down to their account. Rows outside any group get no
            // drill-down.
            if (e.Group!=-1)
            {
                return new DrillDownToAccount(rptData.AcctNumId);
            }
            
            return null;
        }

        [Serializable]
        protected class GeneralLedgerRptDataConsd : GeneralLedgerReportBuilder.GeneralLedgerRptData
        {
            private string m_company = "";
            private int m_companyId;

            public string CompanyName
            {
                get { return m_company; }
                set { m_company = value; }
            }

            public int CompanyId
            {
                get { return m_companyId; }
                set { m_companyId = value; }
            }

            public override object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "CompanyName":
                        return CompanyName;
                    case "CompanyId":
                        return CompanyId;
                    default:
                        return base.GetPropertyValue(property);
                }
            }
        }
    }
}
