/*
 * Full column set for journal-entry reports. It extends the Lite set with an account-number column
 * and reassigns the display orders: account number 0, description 1, debits 2, credits 3, foreign
 * amount 4, project amount 5, project name 6, project foreign amount 7. InitDefault lets the base
 * add its columns first, then appends the account-number column at order AcctNumOrder.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesReportColumns
        : JourEntriesReportColumnsLite
    {
		//---------------------------------------------------------------
		public virtual int AcctNumOrder
		{
			get
			{
				return 0;
			}
		}

		//---------------------------------------------------------------
		public override int AcctDescOrder
		{
			get
			{
				return 1;
			}
		}

		//---------------------------------------------------------------
		public override int ProjNameOrder
		{
			get
			{
				return 6;
			}
		}

		//---------------------------------------------------------------
		public override int ForeignAmtOrder
		{
			get
			{
				return 4;
			}
		}

		//---------------------------------------------------------------
		public override int ProjForeignAmtOrder
		{
			get
			{
				return 7;
			}
		}

		//---------------------------------------------------------------
		public override int DebitsOrder
		{
			get
			{
				return 2;
			}
		}

		//---------------------------------------------------------------
		public override int CreditsOrder
		{
			get
			{
				return 3;
			}
		}

		//---------------------------------------------------------------
		public override int ProjAmtOrder
		{
			get
			{
				return 5;
			}
		}

        //---------------------------------------------------------------
        public override void InitDefault()
        {
            base.InitDefault();

            string header;
            // The same localized string serves as both the column hint and its header.
            string hint = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTNUM");

            header = hint;

            // With departments the base width doubles, and the result is then raised to at least
            // 20. For example, a base width of 8 gives 16 with departments and then 20; without
            // departments it gives 8 and then 20.
            int width = CompOther.Instance.UseDepartments
                ? ReportColumns.AcctDeptNumWidth * 2 : ReportColumns.AcctDeptNumWidth;
            width = Math.Max(width, 20);

            AllColumns.Add(new SimplyReportColumn(
                (int)JourEntriesReportColumnId.JEAcctNum, AcctNumOrder, width, hint, header, HAlign.Left, HAlign.Left));
        }

        //---------------------------------------------------------------
        protected override void CopyTo(object obj)
        {
            base.CopyTo(obj);
        }

        //---------------------------------------------------------------
        public override object Clone()
        {
            // Builds a fresh instance of this exact type and lets CopyTo, which here only defers
            // to the base, fill it.
            JourEntriesReportColumns o = new JourEntriesReportColumns();
            this.CopyTo(o);

            return o;
        }

        //---------------------------------------------------------------
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            // Exact runtime types must match, so a Lite instance never equals a full one even when
            // the base fields are equal. The rest is left to the base, and GetHashCode defers to
            // the base as well.
            if (GetType() != o.GetType())
                return false;

            JourEntriesReportColumns obj = (JourEntriesReportColumns)o;

            if (!base.Equals(o))
                return false;

            return true;
        }

        //---------------------------------------------------------------
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        //---------------------------------------------------------------
    }
}
