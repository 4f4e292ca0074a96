/*
 * Lets the general ledger builder split each account into sections, such as departments, inside
 * the base account grouping. The order for each account is fixed. Opening balances are worked out
 * per section, the unassigned section comes first if enabled, then each selected section, then one
 * section that combines all unselected ones. Before each section, AddRowsForSection stores the
 * current section type and id in shared fields, and AllowAdd plus the subclass overrides read them
 * while base.AddRowsForAcct emits rows. With subsections off, the type is reset and the base runs
 * unchanged.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    public abstract class GeneralLedgerReportBuilderWithSections : GeneralLedgerReportBuilder
    {
        /// <summary>
        /// Section types are stored in m_currType. The ungrouped value 0 is also the initial state
        /// and is restored whenever subsections are off.
        /// </summary>
        protected const int GLNOTGROUPBYSECTIONTYPE = 0;
        protected const int GLGROUPBYSECTIONTYPE = 1;
        protected const int GLNOSECTIONTYPE = 2;
        protected const int GLOTHERSECTIONTYPE = 3;

        private int m_currSectionId = 0;
        private int m_currType = GLNOTGROUPBYSECTIONTYPE;

        protected int CurrentSectionId
        {
            get { return this.m_currSectionId; }
        }
        protected int CurrentType
        {
            get { return this.m_currType; }
        }
        protected abstract bool HasSubsections { get; }
        protected abstract bool ShowUnassigned { get; }
        protected abstract bool IncludeOthers { get; }
        protected abstract int NumSelectedSectionsIds { get; }
        protected abstract string SectionProperty { get; }

        protected abstract IBasicList GetSections(int acctIntrnalId);
        protected abstract void FillSectionBalForwards(IAcctNum acctNum, IBasicList sections, Money[] sectionBalForward, Money[] sectionForBalForward, CurrencyInfo forCurrency, int[] sectionIds);
        protected abstract void GetSectionRunningTotal(IAcctNum acctNum, int sectionId, DateTime? startDate, DateTime? endDate, ref double runningTotal, ref double forRunningTotal);
        protected abstract bool AllowAddSection(int sectionId);
        protected abstract int SectionId(JourEntryAndAcctRecRptData jourEntry);

        /// <summary>
        /// With subsections on, a second grouping on SectionProperty is added beneath the existing
        /// first grouping. That assumes Groupings has at least one entry.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor tabDesc = base.CreateDescriptor() as TabularDescriptor;

            if (HasSubsections && tabDesc != null)
            {
                TabularReportGrouping oldGroup = tabDesc.Groupings[0] as TabularReportGrouping;

                TabularReportGrouping newGroup = new TabularReportGrouping(SectionProperty);
                newGroup.DisplayProperty = oldGroup.DisplayProperty;
                newGroup.Indent = oldGroup.Indent;
                newGroup.Style = oldGroup.Style;
                newGroup.GroupColumns = oldGroup.GroupColumns;

                // The new grouping gets its own copy of the first summary's totals, with a line
                // before it. The old summary is hidden for a single item, so an account with one
                // section does not show two balance lines.
                ReportSummary oldBal = oldGroup.Summaries[0];
                ReportSummary newBal = new ReportSummary("", oldBal.Summaries);
                newBal.SingleLineBefore = true;
                oldBal.SuppressForSingleItem = true;
                newBal.SuppressForSingleItem = false;
                newGroup.Summaries.Add(newBal);

                // Clearing the old display property leaves the label to the new section grouping,
                // which now holds the copied display property.
                oldGroup.DisplayProperty = "";
                tabDesc.Groupings.Add(newGroup);
            }

            return tabDesc;
        }

        /// <summary>
        /// The entry and posted/imported flags are passed by ref, so every section can report back
        /// into the same caller values.
        /// </summary>
        protected override void AddRowsForAcct(GLAccountRptData acctData, ref bool entry, Money balance, Money forBalance, ref bool hasAEPosted, ref bool hasAEImported)
        {
            if (!HasSubsections)
            {
                this.m_currType = GLNOTGROUPBYSECTIONTYPE;
                base.AddRowsForAcct(acctData, ref entry, balance, forBalance, ref hasAEPosted, ref hasAEImported);
                return;
            }
            Money[] sectionBalForward = null;
            Money[] sectionForBalForward = null;
            int[] sectionIds = null;

            Money bfSections = new Money(0.0);
            Money bffSections = new Money(0.0, acctData.CurrencyID);
            
            Money nosecBF = new Money(0.0);
            Money nosecFor = new Money(0.0, acctData.CurrencyID);
            Money otherBF = new Money(0.0);
            Money otherFor = new Money(0.0, acctData.CurrencyID);

            int i = 0;

            IBasicList sections = GetSections(acctData.IntrnalId);
            int numSections = sections.Count;
            // With no sections the arrays stay null. Both loops below then run zero times and the
            // whole balance falls to the unassigned section.
            if (numSections != 0)
            {
                sectionBalForward = new Money[numSections];
                sectionForBalForward = new Money[numSections];
                sectionIds = new int[numSections];

                for (int j = 0; j < numSections; j++)
                {
                    sectionBalForward[j] = new Money(0.0);
                    sectionForBalForward[j] = new Money(0.0, acctData.CurrencyID);
                    sectionIds[j] = 0;
                }

                FillSectionBalForwards(acctData.AcctNum, sections, sectionBalForward, sectionForBalForward, acctData.Currency, sectionIds);
            }

            double tmpDouble = 0;
            double tmpFor = 0;
            // Each section's opening balance gets the entries from the base date up to the day
            // before the report start date. This reads StartDate.Value, so a start date is
            // required.
            for (i = 0; i < numSections; i++)
            {
                GetSectionRunningTotal(acctData.AcctNum, sectionIds[i],
                    new Nullable<DateTime>(SimplyBaseDate.NEWBDATE), new Nullable<DateTime>(GLReportOptions.DateRange.StartDate.Value.AddDays(-1.0)),
                    ref tmpDouble, ref tmpFor);

                // The foreign running total is added only when multicurrency is on and foreign
                // amounts are not suppressed. Otherwise the foreign balance keeps its filled
                // value.
                if ((CompOther.Instance.UseMultiCurr) == true)
                {
                    sectionBalForward[i] += tmpDouble;
                            
                    if(GLReportOptions.ShowForeign != DisplayForForeignCurrencyType.SuppressForeign)
                    {
                        sectionForBalForward[i] += tmpFor;			
                    }
                }
                else
                {
                    sectionBalForward[i] += tmpDouble;
                }

                bfSections += sectionBalForward[i];
                bffSections += sectionForBalForward[i];
            }
            // Whatever the sections do not account for is treated as unassigned. Example: balance
            // 1000 and section balances 300 and 200 give 1000 - 500 = 500 unassigned.
            nosecBF = balance - bfSections;
            nosecFor = forBalance - bffSections;

            if (ShowUnassigned)
            {
                AddRowsForSection(acctData, GLNOSECTIONTYPE, 0, nosecBF, nosecFor, ref entry, ref hasAEPosted, ref hasAEImported);
            }

            // An abort stops adding further sections. An others section may still follow.
            for (i = 0; i < numSections && !this.IsAborted; i++)
            {
                if (AllowAddSection(sectionIds[i]))
                {
                    AddRowsForSection(acctData, GLGROUPBYSECTIONTYPE, sectionIds[i], sectionBalForward[i], sectionForBalForward[i], ref entry, ref hasAEPosted, ref hasAEImported);
                }
                else
                {
                    otherBF += sectionBalForward[i];
                    otherFor += sectionForBalForward[i];
                }
            }

            // The others section is added only when the account has more sections than were
            // selected. It carries the summed balances of the sections that were not selected.
            if (IncludeOthers && numSections > NumSelectedSectionsIds)
            {
                AddRowsForSection(acctData, GLOTHERSECTIONTYPE, 0, otherBF, otherFor, ref entry, ref hasAEPosted, ref hasAEImported);
            }
        }

        /// <summary>
        /// With subsections on, no header is written at account level. Each section writes its own
        /// in AddRowsForSection.
        /// </summary>
        protected override void AddAcctHeaderRow(GLAccountRptData rowData, Money balForward, Money forBalForward)
        {
            if (!HasSubsections)
            {
                AddSectionHeaderRow(rowData, balForward, forBalForward, false);
                AddCurrencyHeaderRow(rowData, false);
            }
        }

        /// <summary>
        /// While a grouped section is being built, entries from other sections are rejected. The
        /// other section types accept everything here and leave finer filtering to subclasses.
        /// </summary>
        protected override bool AllowAdd(JourEntryAndAcctRecRptData jourEntry)
        {
            if (m_currType == GLGROUPBYSECTIONTYPE && SectionId(jourEntry) != m_currSectionId)
            {
                return false;
            }
            return true;
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new GeneralLedgerReportDataViewer(HasSubsections, (OptionsModel as GeneralLedgerOptionsModel).BreakOnPageBreak, data, descriptor);
        }

        /// <summary>
        /// The current id and type must be set before the header and base calls, because AllowAdd
        /// and the number and description overrides read them. The account's entry flag becomes
        /// true if any section has an entry.
        /// </summary>
        private void AddRowsForSection(GLAccountRptData acctData, int sectionType, int sectionID, Money sectionBalForward, Money sectionForBalForward, ref bool hasEntryForAcct, ref bool hasAEPosted, ref bool hasAEImported)
        {
            this.m_currSectionId = sectionID;
            this.m_currType = sectionType;
            bool hasSectEntry = false;

            AddSectionHeaderRow(acctData, sectionBalForward, sectionForBalForward, true);
            AddCurrencyHeaderRow(acctData, true);
            base.AddRowsForAcct(acctData, ref hasSectEntry, sectionBalForward, sectionForBalForward, ref hasAEPosted, ref hasAEImported);
            hasEntryForAcct = hasEntryForAcct || hasSectEntry;
        }
    }
}
