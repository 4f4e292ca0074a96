/*
 * Builds the default sort and filter fields for the recurring transaction report. A
 * RecurrTransReportOptions object given at construction supplies the journal list that the type
 * filter offers. InitDefault registers five fields in a fixed order and returns the default sort
 * criteria. Clone and CopyTo carry the options reference over to the copy, while Equals and
 * GetHashCode defer entirely to the base class.
 */
#region Using Directives

    using System;
    using System.Collections.Generic;
#endregion

    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    
    using Sage.Simply.Common.Interfaces;
    using Sage.Simply.Domain.Entities;
    
    using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.RecurrTransReport
{
    /// <summary>
    /// Report criteria for RC report
    /// </summary>
    public class RecurrTransReportSortFilter : ReportSortFilter
    {
        /// <summary>
        /// Source of the journal list for the type filter; an instance made with the parameterless
        /// constructor holds null here until CopyTo assigns it.
        /// </summary>
        private RecurrTransReportOptions m_recurrTransReportOptions;

        /// <summary>
        /// Constructor
        /// </summary>
        public RecurrTransReportSortFilter()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="options"></param>
        public RecurrTransReportSortFilter(RecurrTransReportOptions options)
        {
            this.m_recurrTransReportOptions = options;
        }

        /// <summary>
        /// Overidden
        /// </summary>
        /// <returns></returns>
        public override SortCriteria InitDefault()
        {
            // Post-increment gives the five fields indexes 1 through 5 in the order they are
            // added, so inserting a field shifts the index of every later one.
            short index = 1;
            // The type filter is built from the lowercased display names of the options' journals,
            // so InitDefault needs the options field to be set.
            base.AddField(index++, "RPTCOL_RECURRENTRIESSUM_TYPE", "SBL_RPTFLTR_RECURENTRIES_TYPE", 
                new ReportFilterRcType(this.ValidRcNameList), 
                RecurrTransReportColumns.TYPE_INDEX);

            base.AddField(index++, "RPTCOL_RECURRENTRIESSUM_DESC", "SBL_RPTFLTR_RECURENTRIES_DESC",
                new ReportFilterStringType(),
                RecurrTransReportColumns.DESCRIPTION_INDEX);

            base.AddField(index++, "RPTCOL_RECURRENTRIESSUM_FREQ", "SBL_RPTFLTR_RECURENTRIES_FREQ", 
                new ReportFilterRcFreqType(), 
                RecurrTransReportColumns.FREQUENCY_INDEX);

            base.AddField(index++, "RPTCOL_RECURRENTRIESSUM_LASTPROC", "SBL_RPTFLTR_RECURENTRIES_LASTPROC", 
                new ReportFilterDateType(), 
                RecurrTransReportColumns.LASTPROCESSED_INDEX);

            base.AddField(index++, "RPTCOL_RECURRENTRIESSUM_DUEDATE", "SBL_RPTFLTR_RECURENTRIES_DUEDATE", 
                new ReportFilterRcDateType(), 
                RecurrTransReportColumns.DUEDATE_INDEX);

            return new SortCriteria(2, "SBL_RPTSORTDEF_RECURRENTRIES", true);
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The copy starts empty and CopyTo fills it, so the copy and the original end up
            // holding the same options object.
            RecurrTransReportSortFilter newObj = new RecurrTransReportSortFilter();
            CopyTo(newObj);
            return newObj;
        }
        /// <summary>
        /// Overidden
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            // The exact type comparison keeps a subclass instance from comparing equal to this
            // type.
            if (this.GetType() != o.GetType())
                return false;

            RecurrTransReportSortFilter crit = (RecurrTransReportSortFilter)o;
            // The options reference is not compared, so two filters over different options still
            // count as equal when their base state matches.
            if (!base.Equals(o))
                return false;

            return true;
        }
        /// <summary>
        /// Overidden
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Overidden
        /// </summary>
        /// <param name="obj"></param>
        protected override void CopyTo(object obj)
        {
            base.CopyTo(obj);
            RecurrTransReportSortFilter option = (RecurrTransReportSortFilter)obj;
            option.m_recurrTransReportOptions = this.m_recurrTransReportOptions;
        }

        /// <summary>
        /// Builds a new list on every read; null options or a null RcList makes the foreach throw.
        /// </summary>
        private IBasicList ValidRcNameList
        {
            get
            {
                IBasicList list = new BasicList<string>();

                foreach(RcJournal item in m_recurrTransReportOptions.RcList)
                    list.Add(item.DisplayString.ToLower());

                return list;
            }
        }
    }
}
