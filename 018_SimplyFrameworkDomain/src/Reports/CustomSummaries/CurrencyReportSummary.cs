/*
 * Produces total rows for a report limited to one currency. The summary creates a custom row info,
 * which lets the base build each total cell. For number cells, it then replaces the format with
 * one built by the report builder for that currency. The builder and currency ID pass from the
 * summary to each row info unchanged.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using System.Collections.Generic;

namespace Simply.Framework.Domain.Reports.CustomSummaries
{
    public class CurrencyReportSummary : ReportSummary
    {
        /// <summary>
        /// Held only so it can be passed on to each row info this summary creates.
        /// </summary>
        ReportBuilder m_builder;
        int m_currency;

        public CurrencyReportSummary(List<ColSummary> summaries, ReportBuilder builder, int currency)
            : base(summaries)
        {
            m_builder = builder;
            m_currency = currency;
        }

        public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new CurrencyTotalTableRowInfo(viewer, totals, this, m_builder, m_currency);
        }

        private class CurrencyTotalTableRowInfo : TotalTableRowInfo
        {
            ReportBuilder m_builder;
            int m_currency;

            public CurrencyTotalTableRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary, ReportBuilder builder, int currency)
                : base(viewer, totals, summary)
            {
                m_builder = builder;
                m_currency = currency;
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent cell = base.CreateCellForColumn(data, col, x, y, displayInfo);

                // Columns without a total produce no cell, and that null is passed straight
                // through.
                if (cell == null)
                    return cell;

                // Only number cells get the currency format; other cell types keep whatever the
                // base built.
                DoubleCell dblCell = cell as DoubleCell;

                if (dblCell != null)
                {
                    //some kind of ugly special case to make sure reports like Trial Balance works with currency
                    //set up cell for negative values and etc
                    dblCell.DecFormat = m_builder.CreateCurrencyDecFormat(dblCell.DecFormat, dblCell.DecFormat.ZeroString, Currencies.Instance.GetCurrency(m_currency));
                    return dblCell;
                }

                return cell;
            }
        }
    }
}
