/*
 * Defines the column set for the direct deposit log report on top of LogReportColumns. The base
 * cheque number name and header are replaced with direct deposit number text. InitDefault first
 * lets the base add its columns, then appends six more: direct deposit date, user, times printed,
 * entered, journal number and journal date. Each new column uses its integer constant as both of
 * its first two constructor arguments. Clone and Equals defer to the base CopyTo and Equals.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
    //*******************************************************************
    // DirectDepositLogReportColumns
    //
    // DESCRIPTION: provides access to the Direct Deposit Log report column configuration.
    //*******************************************************************
    public class DirectDepositLogReportColumns : LogReportColumns
    {
        /// <summary>
        /// Column constants run from 5 to 10. InitDefault passes each one as both of the first two
        /// SimplyReportColumn arguments, so changing a value changes both for that column.
        /// </summary>
        public const int DirectDepositDate = 5;
        public const int User = 6;
        public const int TimesPrinted = 7;
        public const int Entered = 8;

        public const int JournalNumber = 9;
        public const int JournalDate = 10;

        # region * * * * Constructor(s) * * * * *
        public DirectDepositLogReportColumns()
            : base()
        {
        }
        #endregion // * * * * Constructor(s) * * * * *

        /// <summary>
        /// This overrides the base cheque number label so the report shows the localized direct
        /// deposit number text instead.
        /// </summary>
        override protected string ChequeNum_Name
        {
            get
            {
                return SimplyLanguage.Instance.GetString("ElecTran", "EFT_DDEPOSIT_NUMBER");
            }
        }

        /// <summary>
        /// The leading NewLine pushes the label onto a second header line, the same layout used by
        /// the two-line direct deposit date header below.
        /// </summary>
        override protected string ChequeNum_Header
        {
            get
            {
                return System.Environment.NewLine + SimplyLanguage.Instance.GetString("ElecTran", "EFT_DDEPOSIT_NUMBER");
            }
        }
        //* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
        // * * * * Methods
        //* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * *
        public override void InitDefault()
        {
            // The base columns have to be added first. The columns below are then appended to
            // AllColumns after them, in this order.
            base.InitDefault();

            string hColDirectDepositDate = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_EFT_DIRECT_DEPOSIT_DATE");

            // The column header joins two resource strings with a line break, which gives a
            // two-line heading.
            string directDepositDateRes = SimplyLanguage.Instance.GetString("ElecTran", "EFT_DIRECT_DEPOSIT_RES")
                + Environment.NewLine + SimplyLanguage.Instance.GetString("NET_ElecTran", "EFT_DIRECT_DEPOSIT_RES2");

            // The date column takes its width from the framework's shared DateWidth. Both
            // alignments are left.
            AllColumns.Add(new SimplyReportColumn(DirectDepositDate, DirectDepositDate, Framework.Domain.Reports.ReportColumns.DateWidth,
                hColDirectDepositDate, directDepositDateRes, HAlign.Left, HAlign.Left));

            // User, times printed and entered take their widths, names and headers from members
            // inherited from LogReportColumns.
            AllColumns.Add(new SimplyReportColumn(User, User, UserWidth,
                User_Name, User_Header, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(TimesPrinted, TimesPrinted, TimesPrintedWidth,
                TimesPrinted_Name, TimesPrinted_Header, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(Entered, Entered, EnteredWidth,
                Entered_Name, Entered_Header, HAlign.Left, HAlign.Left));

            // The journal number column reuses the cheque log journal number width, so both log
            // reports size this column the same way.
            AllColumns.Add(new SimplyReportColumn(JournalNumber, JournalNumber, ChqLogJourNumWidth,
                JournalNumber_Name, JournalNumber_Header, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(JournalDate, JournalDate, Framework.Domain.Reports.ReportColumns.DateWidth,
                JournalDate_Name, JournalDate_Header, HAlign.Left, HAlign.Left));
        }

        #region * * * * ICloneable Interface * * * * *
        /// <summary>
        /// A fresh instance is filled by the base CopyTo; this class has no extra fields to copy.
        /// </summary>
        public override object Clone()
        {
            DirectDepositLogReportColumns copy = new DirectDepositLogReportColumns();
            this.CopyTo(copy);
            return copy;
        }
        #endregion // * * * * ICloneable Interface * * * * *

        #region * * * * object overrides * * * * *
        /// <summary>
        /// Equality needs the same runtime type plus base equality; nothing specific to this class
        /// is compared.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (this.GetType() != o.GetType())
                return false;

            DirectDepositLogReportColumns compare = (DirectDepositLogReportColumns)o;

            if (base.Equals(o) == false)
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion // * * * * object overrides * * * * $
    }
}
