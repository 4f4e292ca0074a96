/*
 * Options for journal-entry reports built from entries held in memory. The caller fills
 * RptJourEditList with JourEdit objects. CreateDefaultReportInfo then picks the report-info
 * subclass from the book id and the unpaid flag, and passes this options object to it.
 * ShowProjectAlloc and ShowAdditionalInfo are read from the same object to decide which extra rows
 * and columns appear. CopyFromAnotherModel copies the in-memory state before the base class copies
 * its own.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    //============================================================
    public class InMemJourEntriesReportOptions
        : JourEntriesReportOptionsBase
    {
        //------------------------------------------------------------
        public InMemJourEntriesReportOptions()
        {
        }
        //------------------------------------------------------------
        public override bool IsInMemoryReport
        {
            // Always true, so the shared report code treats every instance of this class and its
            // subclasses as an in-memory report.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Starts as an empty list, so ShowProjectAlloc can read Count before any list is assigned.
        /// </summary>
        private IBasicList m_rptJourEditList  = new BasicList<JourEdit>();

        public IBasicList RptJourEditList
        {
            get
            {
                return m_rptJourEditList;
            }
            set
            {
                m_rptJourEditList =  value;
            }
        }

        //------------------------------------------------------------
        protected override ReportInfo CreateDefaultReportInfo()
        {
            // Stays null when no case matches. That covers any book id not listed below, and an
            // unpaid request for any book other than purchases or sales.
            InMemJourEntriesReportInfoBase rptInfo = null;

            // Regular journals map each book id to its own info class. The unpaid branch covers
            // only purchases and sales, which reuse those books' titles and report ids but have
            // separate export file names.
            if (m_unpaid == false)
            {
                switch (m_rptBookId)
                {
                    case SIMPLY_BOOK_ID.GENJOUR:
                        rptInfo = new InMemJourEntriesGeneralReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.PURJOUR:
                        rptInfo = new InMemJourEntriesPurchasesReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.SALEJOUR:
                        rptInfo = new InMemJourEntriesSalesReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.PAYJOUR:
                        rptInfo = new InMemJourEntriesPaymentReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.RECJOUR:
                        rptInfo = new InMemJourEntriesReceiptReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.EMPJOUR:
                        rptInfo = new InMemJourEntriesPayrollReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.TRANJOUR:
                        rptInfo = new InMemJourEntriesItemAssemblyReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.ADJJOUR:
                        rptInfo = new InMemJourEntriesInventAdjReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.DEPOSITJOUR:
                        rptInfo = new InMemJourEntriesDepositSlipReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.AUTOPAYJOUR:
                        rptInfo = new InMemJourEntriesAutoPayrollReportInfo(this);
                        break;
                }
            }
            else
            {
                switch (m_rptBookId)
                {
                    case SIMPLY_BOOK_ID.PURJOUR:
                        rptInfo = new InMemUnpaidJourEntriesPurchasesReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.SALEJOUR:
                        rptInfo = new InMemUnpaidJourEntriesSalesReportInfo(this);
                        break;
                }
            }
            return rptInfo;
        }
        //------------------------------------------------------------
        protected override int CreateReportTypeID()
        {
            // Every in-memory journal options object reports type id 0, whatever the book.
            return 0;
        }

        //------------------------------------------------------------
        public override void CopyFromAnotherModel(ReportOptionsModel other)
        {
            // The cast throws InvalidCastException unless other is an
            // InMemJourEntriesReportOptions or one of its subclasses.
            InMemJourEntriesReportOptions me = (InMemJourEntriesReportOptions)other;
            // The edit list is replaced by the result of Clone rather than the other object's list
            // reference. The display info, flags and dates are plain assignments.
            m_rptJourEditList = me.m_rptJourEditList.Clone() as IBasicList;
            m_rptJEDispInfo = me.m_rptJEDispInfo;
            m_showForeign = me.m_showForeign;
            m_rptDate = me.m_rptDate;
            m_origDate = me.m_origDate;

            // Base fields are copied after the in-memory ones, and the base call receives the same
            // other object.
            base.CopyFromAnotherModel(other);
        }
        //------------------------------------------------------------
        private JEDispInfo m_rptJEDispInfo;

        public JEDispInfo RptJEDispInfo
        {
            get
            {
                return m_rptJEDispInfo;
            }
            set
            {
                m_rptJEDispInfo = value;
            }
        }

        //------------------------------------------------------------
        private bool m_showForeign = false;

        public bool ShowForeign
        {
            get
            {
                return m_showForeign;
            }
            set
            {
                m_showForeign = value;
            }
        }

        //------------------------------------------------------------
        public bool ShowProjectAlloc
        {
            get
            {
                // An empty list returns false. Otherwise the first account line with at least one
                // project allocation returns true, and a null JEntProjEdits counts as none.
                if (RptJourEditList.Count == 0)
                    return false;

                foreach( JourEdit jourEdit in RptJourEditList )
                {
                    foreach( JEntAcctEdit jEntAcctEdit in jourEdit.JEntAcctEdits )
                    {
                        if( jEntAcctEdit.JEntProjEdits != null && jEntAcctEdit.JEntProjEdits.Count > 0 )
                            return true;
                    }
                }

                return false;
            }
        }
        //----------------------------------------------------------
        private DateTime? m_rptDate = null;

        /// <summary>
        /// Both dates are nullable, with null meaning not set, and CopyFromAnotherModel copies
        /// both.
        /// </summary>
        public DateTime? RptDate
        {
            get { return m_rptDate; }
            set { m_rptDate = value; }
        }

        private DateTime? m_origDate = null;

        public DateTime? OrigDate
        {
            get { return m_origDate; }
            set { m_origDate = value; }
        }

		//------------------------------------------------------------
		// This is one way to get the lite report to not show the
		// extra info.  Doing this keeps the code base the same.
		//------------------------------------------------------------
		public virtual bool ShowAdditionalInfo
		{
			get
			{
				return true;
			}
		}
    }
}
