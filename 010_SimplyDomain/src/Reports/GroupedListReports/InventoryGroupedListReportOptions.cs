/*
 * Defines the grouping choices for the grouped inventory list and adjusts sort and filter SQL
 * resources when grouping by location. The constructor adds type as id 0 and the user-defined
 * inventory fields from id 1. It adds location and category only when the company settings enable
 * them, under the fixed ids 6 and 7. ShowNonInventTransFooter and SetSortFilterSQLStrings both
 * read the selected GroupBy, so their results match the grouping only once it has been set.
 */
using System;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.ListReports;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class InventoryGroupedListReportOptions : GroupedListReportOptions, INonInventTransFooterOptions, ICloneable
    {
        #region Public Fields

        public const int TYPE_GROUPBY_ID = 0;

        /// <summary>
        /// These ids are compared with GroupBy in this class; LOCATION_GROUPBY_ID drives both the
        /// footer flag and the _BYLOC resource switching below.
        /// </summary>
        public const int LOCATION_GROUPBY_ID = 6;
        public const int INVCAT_GROUPBY_ID = 7;
        #endregion

        #region Constructors
        public InventoryGroupedListReportOptions()
            : base()
        {
            GroupOptions.Add(new TypeGroupBy(TYPE_GROUPBY_ID));

            AddUserDefinedGroupOptions(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles,
            GroupOptions, 1);

            // Location and category keep their constant ids whether or not other options were
            // added before them, so GroupBy 6 means location and 7 means category.
            if (CompOther.Instance.UseInvLocations)
                GroupOptions.Add(new InventoryLocationGroupBy(LOCATION_GROUPBY_ID));

            if (CompOther.Instance.UseInvCat)
                GroupOptions.Add(new InventoryCategoryGroupBy(INVCAT_GROUPBY_ID));
        }
        #endregion

        #region Interface

        /// <summary>
        /// True only when inventory locations are in use and the report is grouped by location;
        /// both conditions are checked again on each read.
        /// </summary>
        public bool ShowNonInventTransFooter
        {
            get { return CompOther.Instance.UseInvLocations && GroupBy == LOCATION_GROUPBY_ID; }
        }

        /// <summary>
        /// This report never shows the check box message in its footer.
        /// </summary>
        public bool ShowCheckBoxMsgInFooter
        {
            get { return false; }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Rewrites the SQL resource id of each available sort and filter field to match the
        /// grouping. An id gains a _BYLOC marker when the report is grouped by location and loses
        /// it otherwise, so calling this after each GroupBy change keeps the ids in step. Empty ids
        /// and user-defined field ids, which contain _USRDEF, are left as they are.
        /// </summary>
        public override void SetSortFilterSQLStrings()
        {
            foreach (Sage.Simply.Domain.Entities.SortFilterField field in this.Info.ReportSortFilter.AvailableFields)
            {
                if (field.SQLString.ResourceID != "" && field.SQLString.ResourceID.IndexOf("_USRDEF") == -1)
                {
                    int locIndex = field.SQLString.ResourceID.IndexOf("_BYLOC");

                    // Remove(locIndex, 6) drops exactly the six characters of _BYLOC: for
                    // ABC_BYLOCDEF, locIndex is 3 and the result is ABCDEF.
                    if (GroupBy != LOCATION_GROUPBY_ID && locIndex != -1)
                        field.SQLString.ResourceID = field.SQLString.ResourceID.Remove(locIndex, 6);

                    // The locIndex == -1 check stops the marker from being added a second time
                    // when this runs again with the same grouping.
                    if (GroupBy == LOCATION_GROUPBY_ID && locIndex == -1)
                    {
                        if (SimplyLanguage.Instance.UseEnglish())
                        {
                            field.SQLString.ResourceID = field.SQLString.ResourceID + "_BYLOC";
                        }
                        else
                        {
                            // Outside English the marker goes before the last three characters:
                            // ABCDEF (length 6) becomes ABC_BYLOCDEF, which the removal branch
                            // above turns back into ABCDEF.
                            field.SQLString.ResourceID = field.SQLString.ResourceID.Insert(field.SQLString.ResourceID.Length - 3, "_BYLOC");
                        }
                    }
                }
            }
        }

        protected override int CreateReportTypeID()
        {
            return 358;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new InventoryGroupedListReportInfo(this);
        }

        #endregion

        #region GroupBys

        //The order in which these classes are contained within the superclass is significant.
        //The numbering of the group bys must remain constant up to the terminal entry for each HLR.

        private class TypeGroupBy : GroupByOption
        {
            public TypeGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPINVLIST_TYPE); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPINV_TYPE); }
            }

            public override string GroupProperty
            {
                get { return "ServiceType"; }
            }

            public override string CurrentGroup(Sage.Simply.Domain.Entities.Reports.ListRptData current)
            {
                return (current as Sage.Simply.Domain.Entities.Reports.InvGrpListRptData).ServiceType;
            }
        }

        private class InventoryLocationGroupBy : GroupByOption
        {
            public InventoryLocationGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPINVLIST_INVLOC); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPINV_INVLOC); }
            }

            public override string GroupProperty
            {
                get { return "InvLocId"; }
            }

            /// <summary>
            /// Groups are keyed on InvLocId, but the heading is read from GrpCode.
            /// </summary>
            public override string GroupDisplayProperty
            {
                get { return "GrpCode"; }
            }

            /// <summary>
            /// Compares location ids only, so two rows with the same InvLocId stay in one group
            /// even if their GrpCode values differ. A row of any other type makes its cast null and
            /// the comparison throw.
            /// </summary>
            public override bool DifferentGrouping(Sage.Simply.Domain.Entities.Reports.ListRptData first, Sage.Simply.Domain.Entities.Reports.ListRptData second)
            {
                Sage.Simply.Domain.Entities.Reports.InvGrpListRptData f = first as Sage.Simply.Domain.Entities.Reports.InvGrpListRptData;
                Sage.Simply.Domain.Entities.Reports.InvGrpListRptData s = second as Sage.Simply.Domain.Entities.Reports.InvGrpListRptData;

                if (f.InvLocId == s.InvLocId)
                    //if grpIds are the same, no need to go further in the comparison
                    return false;

                return true;
            }

            public override string CurrentGroup(Sage.Simply.Domain.Entities.Reports.ListRptData current)
            {
                Sage.Simply.Domain.Entities.Reports.InvGrpListRptData cur = current as Sage.Simply.Domain.Entities.Reports.InvGrpListRptData;
                // Returns the location code shown as the group heading, not the id that
                // DifferentGrouping compares.
                return cur.GrpCode;
            }
        }

        private class InventoryCategoryGroupBy : GroupByOption
        {
            public InventoryCategoryGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.Category, LangKeys.CNTINVCATEGORY); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPINV_CATEGORY); }
            }
            
            public override string GroupProperty
            {
                get { return "CatName"; }
            }

            public override string CurrentGroup(Sage.Simply.Domain.Entities.Reports.ListRptData current)
            {
                return (current as Sage.Simply.Domain.Entities.Reports.InvGrpListRptData).CatName;
            }
        }

        #endregion
    }
}
