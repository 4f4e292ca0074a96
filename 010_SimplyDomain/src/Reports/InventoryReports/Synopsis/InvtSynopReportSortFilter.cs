/*
 * Defines the sort and filter fields of the synopsis reports. The shared generic base registers
 * item number and description as string filters. It returns a default criterion for a
 * sort-by-location checkbox whose sort order follows a company setting. The as-at variant uses
 * only the base. The ordinary variant adds quantity, value and margin numeric filters, and the
 * margin filter puts a markup flag into its SQL.
 */
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.General;
using Simply.Domain.Support;
using Simply.Framework.Domain.Reports;
using System;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    public abstract class InvtSynopReportSortFilterBase<NEWSORTFILTER> : ReportSortFilterGeneric<NEWSORTFILTER>
        where NEWSORTFILTER : ReportSortFilter, new()
    {
        public override SortCriteria InitDefault()
        {
            // Field ids start one past InvtReportBase.InvtSortFilterId and rise by one per field.
            int sortFilterId = InvtReportBase.InvtSortFilterId + 1;

            AddField(sortFilterId++, "RPTOPTN_INVSYN_ITEM", "SBL_RPTFLTR_INVSYN_ITEM",
                new ReportFilterStringType(), InvtSynopReportColumns.RPTCOL_INVSYN_ITEMNO, true);
            AddField(sortFilterId++, "RPTOPTN_INVSYN_DESC", "SBL_RPTFLTR_INVSYN_DESC",
                new ReportFilterStringType(), InvtSynopReportColumns.RPTCOL_INVSYN_DESC, true);

            string cbDisplayName = "SBL_RPTFLTR_INVFIFOCOST_ITEM";
            // French gets the same resource key with "_FR" appended.
            if (SimplyLanguage.Instance.UseFrench())
            {
                cbDisplayName += "_FR";
            }
            // Add the Sort by Location checkbox
            ISimplyString cbDisplayString = new SimplySQLString("sbl_filter", cbDisplayName);
            SortCriteria retVal = new SortCriteria(-1, cbDisplayString, false);

            // InvWhichKey equal to 2 gives SortOrder 0; every other value gives 1.
            if (CompOther.Instance.InvWhichKey == 2)
            {
                retVal.SortOrder = 0;
            }
            else
            {
                retVal.SortOrder = 1;
            }

            return retVal;
        }
    }

    public class InvtSynopAsAtReportSortFilter : InvtSynopReportSortFilterBase<InvtSynopAsAtReportSortFilter>
    { }

    public class InvtSynopReportSortFilter : InvtSynopReportSortFilterBase<InvtSynopReportSortFilter>
    {
        public override SortCriteria InitDefault()
        {
            SortCriteria s = base.InitDefault();

            // The added fields continue from the count of fields already available plus one.
            int sortFilterId = new SortList(AvailableFields).Count + 1;

            string marginColumnLabel = CompOther.Instance.GetMarginPercentString();

            AddField(sortFilterId++, "RPTOPTN_INVSYN_QTY", "SBL_RPTFLTR_INVSYN_QTY", new ReportFilterNumericType(),
                InvtSynopReportColumns.RPTCOL_INVSYN_QTY, true);
            AddField(sortFilterId++, "RPTOPTN_INVSYN_VALUE", "SBL_RPTFLTR_INVSYN_VALUE",
                new ReportFilterNumericType(), InvtSynopReportColumns.RPTCOL_INVSYN_VALUE, true);
            AddField(sortFilterId++, marginColumnLabel,
                new SimplySQLString("sbl_sql", "SBL_RPTFLTR_INVSYN_MARKUP"),
                new ReportFilterMarkupType(), InvtSynopReportColumns.RPTCOL_INVSYN_MARGIN, true);

            return s;
        }


        private class ReportFilterMarkupType : ReportFilterNumericType
        {
            public override string BuildFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val)
            {
                // Any {0} in the field SQL becomes 1 when the company uses markup, otherwise 0,
                // before the numeric filter builds the condition.
                fieldSQL = String.Format(fieldSQL, CompOther.Instance.UseMarkup ? 1 : 0);
                return base.BuildFilterString(criteria, fieldSQL, Operator, val);
            }
        }
    }
}
