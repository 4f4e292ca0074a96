/*
 * Shared base for the in-memory journal entry report builders. It adds a blank row before the
 * first report summary and a plain in-memory viewer, and it totals the debit and credit columns.
 * It also provides inclusive date-range tests against the current and previous fiscal years.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    public abstract class InMemJourEntriesReportBuilderBase : 
        JourEntriesReportBuilderBase,
        Simply.Framework.Domain.Reports.IInMemBuilder
    {
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            // Index 0 works only because the parent CreateDescriptor has already added a report
            // summary; with none, this line would throw.
            descriptor.ReportSummmaries[0].BlankRowBefore = true;
            return descriptor;
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, TabularDescriptor descriptor)
        {
            InMemJourEntriesReportViewer viewer = new InMemJourEntriesReportViewer(data, descriptor);
            return viewer;
        }

        /// <summary>
        /// Uses m_debitCol and m_creditCol, which are assigned only in CreateColumnForID. The
        /// columns must therefore be created before the descriptor asks for summaries, or the
        /// summaries get null columns.
        /// </summary>
        protected override List<ColSummary> CreateSummaryCols()
        {
            return new List<ColSummary>(
                new ColSummary[]{
                    new SumSummary(DebitColId, m_debitCol), 
                    new SumSummary(CreditColId, m_creditCol)});
        }

        /// <summary>
        /// Both ends are inclusive, so a date equal to FiscalEndLY counts as last year.
        /// </summary>
        protected bool IsLastYearDate(DateTime? theDate)
        {
            return SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.FiscalStartLY) &&
                SimplyBaseDate.IsLesserEqualTo(theDate, Company.Instance.FiscalEndLY);
        }

        protected bool IsThisYearDate(DateTime? theDate)
        {
            return SimplyBaseDate.IsGreaterEqualTo(theDate, Company.Instance.FiscalStart) &&
                SimplyBaseDate.IsLesserEqualTo(theDate, Company.Instance.FiscalEnd);
        }
    }
}
