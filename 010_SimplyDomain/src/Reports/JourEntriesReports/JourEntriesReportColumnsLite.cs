/*
 * Defines the column set of the journal entries report: fixed integer column IDs, virtual display
 * orders, widths, and the code that builds the default columns. InitDefault adds one
 * SimplyReportColumn per column to the base's AllColumns. Each column gets its ID, its order from
 * the matching virtual property, a width, a localized option name and a printed header.
 * Project-related names and headers are format strings filled with the company's project term for
 * the current language. Subclasses can change the order or the project name width by overriding
 * the virtual properties, and Clone copies the state into a fresh instance.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Reports;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;


using Simply.Domain;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesReportColumnsLite : ReportColumns
    {
        #region Column ids

        /// <summary>
        /// Column IDs are what the viewer's row infos switch on and list in their column sets; they
        /// are not the display positions. For example ProjAmt has ID 7 but ProjAmtOrder 4.
        /// </summary>
        public const int AcctNum = 0;
        public const int AcctDesc = 1;
        public const int ProjName = 2;
        public const int ForeignAmt = 3;
        public const int ProjForeignAmt = 4;
        public const int Debits = 5;
        public const int Credits = 6;
        public const int ProjAmt = 7;

        #endregion

        #region Order members for columns

        /// <summary>
        /// Default display order is AcctDesc 0, Debits 1, Credits 2, ForeignAmt 3, ProjAmt 4,
        /// ProjName 5, ProjForeignAmt 6. No order property exists for AcctNum, and InitDefault adds
        /// no AcctNum column.
        /// </summary>
        public virtual int AcctDescOrder
        {
            get { return 0; }
        }

        public virtual int ProjNameOrder
        {
            get { return 5; }
        }

        public virtual int ForeignAmtOrder
        {
            get { return 3; }
        }

        public virtual int ProjForeignAmtOrder
        {
            get { return 6; }
        }

        public virtual int DebitsOrder
        {
            get { return 1; }
        }

        public virtual int CreditsOrder
        {
            get { return 2; }
        }

        public virtual int ProjAmtOrder
        {
            get { return 4; }
        }

        #endregion

        public static int AdditionalFieldCol = 5;

        #region Column width members
        public static int JEDateColWidth = ReportColumns.DateWidth + 2;
        public static int JENumColWidth = 10;
        public static int JESourceColWidth = ReportColumns.SourceWidth + 5;
        public static int JERecordNameColWidth = 75;
        public static int JECompNameColWidth = ReportColumns.CompNameWidth;
        /// <summary>
        /// Used as the width of the project foreign amount column, and by the viewer's additional
        /// info row, which multiplies it by 100 to widen its cells.
        /// </summary>
        public static int ForeProjColWidth = 20;
        /// <summary>
        /// Virtual so a subclass can give the project name column a width other than the
        /// account/department name width.
        /// </summary>
        public virtual int ProjNameWidth
        {
            get { return ReportColumns.AcctDeptNameWidth; }
        }
        #endregion

        public override void InitDefault()
        {
            base.ColumnCharGap = 1;

            // Start Account Description column def
            string header;
            string colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
            // For the account description column the option-list name and the printed header are
            // the same string. Debits and Credits take their headers from a different resource
            // section than their names.
            header = colName;
            int width = ReportColumns.AcctDeptNameWidth;
            base.AllColumns.Add(new SimplyReportColumn(JourEntriesReportColumnsLite.AcctDesc,
                AcctDescOrder,
                width, colName, header, HAlign.Left, HAlign.Left));
            
            // Add the Debits column
            colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_DEBITS");
            header = SimplyLanguage.Instance.GetString("Misc", "MISCDEBITS");
            width = ReportColumns.MoneyWidth;
            base.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn(JourEntriesReportColumnsLite.Debits,
                DebitsOrder,
                width, colName, header, HAlign.Right, HAlign.Right));
            
            // Add the Credits column
            colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_CREDITS");
            header = SimplyLanguage.Instance.GetString("Misc", "MISCCREDITS");
            width = ReportColumns.MoneyWidth;
            base.AllColumns.Add(new SimplyReportColumn(JourEntriesReportColumnsLite.Credits,
                CreditsOrder,
                width, colName, header, HAlign.Right, HAlign.Right));


            #region ForeignColumns

            colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_FORAMT");
            header = colName;
            // Do the regular account-level Foreign amount column.
            width = ReportColumns.MoneyWidth;
            base.AllColumns.Add(new SimplyReportColumn(JourEntriesReportColumnsLite.ForeignAmt,
                                                       ForeignAmtOrder,
                                                       width, colName, header, HAlign.Right, HAlign.Right));

            // The resource string is used as a format string and filled with the project term, so
            // the column name follows the company's terminology, not a fixed word.
            colName = SimplyLanguage.Instance.GetString("Genledre", "GLFOREIGNAMT");
            colName = string.Format(colName, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
            header = SimplyLanguage.Instance.GetString("Journal", "PROJAMT");
            header = string.Format(header, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
            width = ReportColumns.MoneyWidth;
            base.AllColumns.Add(new SimplyReportColumn(JourEntriesReportColumnsLite.ProjAmt, ProjAmtOrder, width,
                                                       colName, header, HAlign.Right, HAlign.Right));

            // The project name column uses the project term itself as both its name and its
            // header.
            colName = CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
            header = colName;
            width = ProjNameWidth;
            base.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn(JourEntriesReportColumnsLite.ProjName,
                                                                          ProjNameOrder,
                                                                          width, colName, header, HAlign.Left,
                                                                          HAlign.Left));
            colName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_FORAMTPROJ");
            colName = string.Format(colName, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
            header = SimplyLanguage.Instance.GetString("journal", "MULTICURRPROJAMT");
            header = string.Format(header, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
            // This column is sized from ForeProjColWidth (20 by default), not MoneyWidth like the
            // other amount columns.
            width = JourEntriesReportColumnsLite.ForeProjColWidth;
            base.AllColumns.Add(new Simply.Domain.Data.SimplyReportColumn(JourEntriesReportColumnsLite.ProjForeignAmt,
                                                                          ProjForeignAmtOrder,
                                                                          width, colName, header, HAlign.Right, HAlign.Right));
            #endregion
        }
        /// <summary>
        /// The clone is always created as a JourEntriesReportColumnsLite. A subclass that does not
        /// override Clone would get a clone of this type, without its overridden orders or width.
        /// </summary>
        public override object Clone()
        {
            JourEntriesReportColumnsLite aClone = new JourEntriesReportColumnsLite();
            CopyTo(aClone);
            return aClone;
        }
    }
}
