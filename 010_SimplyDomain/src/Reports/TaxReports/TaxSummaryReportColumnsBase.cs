/*
 * Builds the shared column set for the tax summary and detail reports by appending five
 * right-aligned columns, each TaxWidth wide, to AllColumns in InitDefault. Each column gets a
 * two-line header made of two localized strings joined by Environment.NewLine, plus a one-line
 * alternate label from the report-options strings. Both index arguments of every column are read
 * from AllColumns.Count just before it is added, so the position of each column follows the order
 * of the blocks below.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Reports;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Framework.Domain;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TaxReports
{
    /// <summary>
    /// Class containing the shared infomation for the ReportColumns for the tax summary and detail reports
    /// </summary>
    public class TaxSummaryReportColumnsBase : ReportColumns
    {
        /// <summary>
        /// Width used by every column InitDefault adds; protected so derived column sets can size
        /// their own columns to match.
        /// </summary>
        protected const int TaxWidth = 22;

        public override void InitDefault()
        {
           // note that these should only have to be strings or labels so they don't have to depend on the column width
            string text;

            // The same text and altLabel variables are reused by each block below, so every block
            // must assign both before its Add.
            text = SimplyLanguage.Instance.GetString("NET_taxdef", "TAXABLE_AMOUNT") + Environment.NewLine +
                            SimplyLanguage.Instance.GetString("NET_taxdef", "EXCLUDING_TAXES");
            string altLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_AMTEXLTAX");
            // AllColumns.Count is read before Add, so an empty list numbers this column 0, the
            // next 1, and so on up to 4; moving a block changes the index of that column and of
            // every column after it.
            AllColumns.Add(new SimplyReportColumn(AllColumns.Count, AllColumns.Count,
                TaxWidth, altLabel, text, HAlign.Right, HAlign.Right));

            text = SimplyLanguage.Instance.GetString("taxdef", "TABTAXAUTH") + Environment.NewLine +
                            SimplyLanguage.Instance.GetString("NET_taxdef", "PAID_CHARGED");
            altLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_TAXAMT");
            AllColumns.Add(new SimplyReportColumn(AllColumns.Count, AllColumns.Count,
                TaxWidth, altLabel, text, HAlign.Right, HAlign.Right));

            text = SimplyLanguage.Instance.GetString("NET_taxdef", "TAXABLE_AMOUNT") + Environment.NewLine +
                            SimplyLanguage.Instance.GetString("NET_taxdef", "INCLUDING_TAXES");
            altLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_AMTINLTAX");
            AllColumns.Add(new SimplyReportColumn(AllColumns.Count, AllColumns.Count,
                TaxWidth, altLabel, text, HAlign.Right, HAlign.Right));

            text = SimplyLanguage.Instance.GetString("taxdef", "OTHERTAXES") + Environment.NewLine +
                            SimplyLanguage.Instance.GetString("NET_taxdef", "PAID_CHARGED");
            altLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_OTHTAXAMT");
            AllColumns.Add(new SimplyReportColumn(AllColumns.Count, AllColumns.Count,
                TaxWidth, altLabel, text, HAlign.Right, HAlign.Right));

            // Last of the five columns; any column added after InitDefault runs continues from
            // AllColumns.Count.
            text = SimplyLanguage.Instance.GetString("NET_taxdef", "TOTAL_AMOUNT") + Environment.NewLine +
                            SimplyLanguage.Instance.GetString("NET_taxdef", "INCLUDING_TAXES");
            altLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TAXDET_TOTAL");
            AllColumns.Add(new SimplyReportColumn(AllColumns.Count, AllColumns.Count,
                TaxWidth, altLabel, text, HAlign.Right, HAlign.Right));
        }
    }
}
