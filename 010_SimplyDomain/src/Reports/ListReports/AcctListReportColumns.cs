/*
 * Defines the account list report's column IDs and its default column set: six fixed columns, then
 * one column per non-empty account user-defined title. AcctListReportBuilder.CreateColumnForID
 * maps these ID constants to row properties, so the two must change together. Equality and hashing
 * defer to the base class, with an added exact-type check.
 */
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.GroupedListReports;

using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

using System;

namespace Simply.Domain.Reports.ListReports
{
    /// <summary>
    /// Represents the simply.reports.reportcols table in the database
    /// </summary>
    public class AcctListReportColumns : GroupedListColumns
    {
        /// <summary>
        /// Each fixed column uses its ID as its display order as well.
        /// </summary>
        public const int Number = 0;
        public const int Name = 1;
        public const int Balance = 2;
        public const int Type = 3;
        public const int AcctClass = 4;
        public const int GifiCode = 5;
        /// <summary>
        /// First ID for user-defined columns; later titles take consecutive IDs.
        /// </summary>
        public const int UserDefinedStart = 6;

        /// <summary>
        /// InitDefault
        /// </summary>
        public override void InitDefault()
        {
            string acctNumString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_NUM");
            string acctNameString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_NAME");
            string balanceString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_BALANCE");
            string typeString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_TYPE");
            string acctClassString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_CLASS");
            string gifiCodeString = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_GIFI");

            this.AllColumns.Add(new SimplyReportColumn(Number, Number, 15, acctNumString, acctNumString, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn(Name, Name, 72, acctNameString, acctNameString, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn(Balance, Balance, 15, balanceString, balanceString, HAlign.Right, HAlign.Right));
            this.AllColumns.Add(new SimplyReportColumn(Type, Type, 10, typeString, typeString, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn(AcctClass, AcctClass, 32, acctClassString, acctClassString, HAlign.Left, HAlign.Left));
            this.AllColumns.Add(new SimplyReportColumn(GifiCode, GifiCode, 17, gifiCodeString, gifiCodeString, HAlign.Left, HAlign.Left, false));
            // User-defined columns take IDs from 6 and orders from 8. An empty title is skipped
            // but still uses up an ID and an order, so if the second title is empty, the columns
            // get IDs 6 and 8 with orders 8 and 10.
            this.AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).AccountTitles, UserDefinedStart, 8);
        }

        /// <summary>
        /// Clone it
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Copies the base column state into a new instance of this exact type.
            AcctListReportColumns columns = new AcctListReportColumns();
            base.CopyTo(columns);
            return columns;
        }

        /// <summary>
        /// Determines where two objects are equal
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            // The runtime types must match exactly, so an instance of a derived columns class
            // never equals this one.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The hash code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Defers to the base hash, which stays consistent with Equals because Equals only adds
            // a type check.
            return base.GetHashCode();
        }
    }
}
