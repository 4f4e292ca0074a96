/*
 * Defines the journal entry report family: the sort and filter fields, a builder for the
 * consolidated report, one report-info class per journal, and two option classes. Each report-info
 * subclass passes its export file name, title, report id, book id, module and journal type to
 * JourEntriesReportInfo. That base class keeps them and uses them to create the column collection,
 * the sort filter and the builder. The Disp* properties decide which option checkboxes each
 * journal shows. An options object picks a report info in CreateDefaultReportInfo. ShowHideColumns
 * then hides columns according to the option values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.JourEntriesReports
{
    /// <summary>
    /// Field ids are virtual properties, and InitDefault reads them when it registers fields. A
    /// subclass can therefore renumber fields, or drop one by returning -1, without repeating the
    /// registration code.
    /// </summary>
    public class JourEntriesReportSortFilter : ReportSortFilter
    {
        /// <summary>
        /// The ids run 1 to 5 in registration order. UnpaidEntriesReportSortFilter shifts them down
        /// to 1 to 4 after it drops the journal number.
        /// </summary>
        public virtual short JEDate { get { return 1; } }
        public virtual short JENum { get { return 2; } }
        public virtual short Source { get { return 3; } }
        public virtual short Comment { get { return 4; } }
        public virtual short User { get { return 5; } }

        /// <summary>
        /// Registers date, journal number, source and comment, plus user when there is more than
        /// one user. Returns default sort criteria built from the sbl_filter /
        /// SBL_RPTSORTDEF_JENTRYCON SQL string with a sort id of -1.
        /// </summary>
        public override SortCriteria InitDefault()
        {
            AddField(JEDate, "RPTOPTN_JENTRY_DATE", "SBL_RPTFLTR_JENTRYCON_DATE", new ReportFilterDateType());
            // -1 marks the journal number field as absent. UnpaidEntriesReportSortFilter returns
            // -1 here, so its filter has no number field.
            if (JENum != -1)
            {
                AddField(JENum, "RPTOPTN_JENTRY_JNUM", "SBL_RPTFLTR_JENTRYCON_JNUM", new ReportFilterNumericType());
            }
            AddField(Source, "RPTOPTN_JENTRY_SOURCE", "SBL_RPTFLTR_JENTRYCON_SOURCE", new ReportFilterStringType());
            AddField(Comment, "RPTOPTN_JENTRY_COMMENT", "SBL_RPTFLTR_JENTRYCON_COMMENT", new ReportFilterStringType());

            // The user list is loaded again on every call. With a single user, the user field is
            // left out, giving 4 fields here, or 3 for the unpaid filter.
            UserListItemList userList = new UserListItemList();
            userList.Load();
            if (userList.Count > 1)
            {
                AddField(User, "RPTOPTN_JENTRY_USER", "SBL_RPTFLTR_JENTRYCON_USER", new ReportFilterStringType());
            }

            SimplySQLString simplySQLString = new SimplySQLString("sbl_filter", "SBL_RPTSORTDEF_JENTRYCON");

            return new SortCriteria(-1, simplySQLString, false);
        }

        public override object Clone()
        {
            // The copy has the same runtime type as the object it was called on, so subclasses
            // keep their own field ids.
            JourEntriesReportSortFilter returnValue = (JourEntriesReportSortFilter)Activator.CreateInstance(GetType());
            // CopyTo fills the freshly created instance from this one, so the clone carries the
            // same fields as the original.
            CopyTo(returnValue);

            return returnValue;
        }

        /// <summary>
        /// Override of Equals because we are created values in subclasses.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }
            // The exact-type check keeps a JourEntriesReportSortFilter from ever equalling an
            // UnpaidEntriesReportSortFilter, even when base.Equals would match. The two number
            // their fields differently.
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
        /// Equals only returns true when base.Equals does, so reusing the base hash keeps equal
        /// filters hashing alike.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Report data builder for the JourEntries reports.
    /// </summary>
    public class JourEntriesConsdReportBuilder : JourEntriesReportBuilder
    {
        #region Protected properties

        /// <summary>
        /// The consolidated builder always reports that it has data, whatever records were loaded.
        /// </summary>
        protected override bool HasDataToReport()
        {
            return true;
        }

        /// <summary>
        /// Detail rows are pushed right so they line up under the company name column that
        /// CreateGroups inserts.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                // indent by the width of company name column and a gap
                return base.DetailIndent +
                       CalcColWidthInPts(
                           ReportColumns.CompNameWidth + ColumnGap);
            }
        }

        #endregion Protected properties


        #region Protected methods

        /// <summary>
        /// Override base class implementation to include company name column before the amount columns.
        /// </summary>
        /// <returns></returns>
        protected override List<DataGrouping> CreateGroups()
        {
            // The last group returned by the base is treated as the tabular detail group. The cast
            // throws if it is some other grouping type.
            List<DataGrouping> groups = base.CreateGroups();

            // Column id -1 with an empty header, bound to the CompanyName data field. Its width is
            // converted to points from the lite column width constant.
            TableColumn companyNameColumn = new TextColumn(-1, string.Empty,
                "CompanyName",
                CalcColWidthInPts(JourEntriesReportColumnsLite.JECompNameColWidth));
            companyNameColumn.HeaderAlign = HAlign.Left;
            companyNameColumn.DataAlign = HAlign.Left;
            companyNameColumn.Hidden = false;
            companyNameColumn.SortState = SortState.Unsorted;
            companyNameColumn.IsPrimarySort = false;

            // company name column should be before all the amount columns
            ((TabularReportGrouping)groups[groups.Count - 1]).GroupColumns.Insert(1, companyNameColumn);

            return groups;
        }

        /// <summary>
        /// Override base class implementation to exclude drillback on company name section.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // In the company id group, a data row (row not -1 and data present) gets no
            // drill-down. Header rows (row -1) or rows with null data still fall through to the
            // base behaviour.
            if (e.Group == CompIdGroupIdx)
            {
                if (e.Row != -1 && e.Data != null)
                {
                    return null;
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// The entry type comes from the history utility, looked up by record id and module, with
        /// false as the third argument.
        /// </summary>
        protected override int GetJEEntryType(JourEntAllRptData jourEntAllRptData)
        {
            return this.m_reportHistUtil
                .GetJourEntEntryType(jourEntAllRptData.Id, jourEntAllRptData.Module, false);
        }

        /// <summary>
        /// Header-line comments have no drill-down in the consolidated report.
        /// </summary>
        protected override DrillDownInfo CreateJourHeaderLineCommentDrillDownInfo(JourEntriesRptRecord rptRecord)
        {
            return null;
        }

        /// <summary>
        /// Loads the records either by journal date range or by journal number range. Both loads
        /// pass fiscal year, module, corrections flag, company id, the current filter criteria and
        /// true.
        /// </summary>
        protected override IBasicList SelectJourEntRecords()
        {
            Sage.Simply.Domain.Entities.Reports.JourEntAllRptDataList jeReportDataList = new Sage.Simply.Domain.Entities.Reports.JourEntAllRptDataList();
            // Example: ShowOnlyAftYrEndEntry true and NoAftYrEndEntry false gives true. If
            // NoAftYrEndEntry is true, the result is false whatever the show flag says.
            bool bOnlyAftYrEnd = (this.opts.FiscalData.ShowOnlyAftYrEndEntry) && (!this.opts.FiscalData.NoAftYrEndEntry);

            if (this.opts.FiscalData.ByJourDate)
            {
                jeReportDataList.LoadByDate(this.opts.FiscalData.FiscalYear, this.opts.Module, this.opts.FiscalData.StartDate, this.opts.FiscalData.EndDate,
                    this.opts.ShowCorrections, bOnlyAftYrEnd, this.opts.CompanyId, this.opts.ReportSortFilter.GetFilterCriteria(), true);
            }
            else
            {
                jeReportDataList.LoadByJourNum(this.opts.FiscalData.FiscalYear, this.opts.Module, this.opts.FiscalData.StartNum, this.opts.FiscalData.FinishNum,
                    this.opts.ShowCorrections, bOnlyAftYrEnd, this.opts.CompanyId, this.opts.ReportSortFilter.GetFilterCriteria(), true);
            }
            return jeReportDataList;
        }

        #endregion Protected methods
    }

    /// <summary>
    /// Drops the journal number field (-1) and renumbers the rest from 1 to 4, so the ids stay
    /// consecutive when the base InitDefault registers them.
    /// </summary>
    public class UnpaidEntriesReportSortFilter : JourEntriesReportSortFilter
    {
        public override short JENum { get { return -1; } }
        public override short JEDate { get { return 1; } }
        public override short Source { get { return 2; } }
        public override short Comment { get { return 3; } }
        public override short User { get { return 4; } }
    }

    /// <summary>
    /// Holds the six fixed identifiers given by each journal subclass and supplies the default
    /// factories for columns, sort filter and builder. Its virtual Disp* properties default to
    /// hiding most optional checkboxes; subclasses turn them on per journal.
    /// </summary>
    public abstract class JourEntriesReportInfo : ReportInfo
    {
        public JourEntriesReportInfo(JourEntriesReportOptions option,
            string exportFileName,
            string reportTitle,
            int reportID,
            SIMPLY_BOOK_ID reportBookID,
            short module,
            short jourType)
            : base(option)
        {
            this.m_reportBookId = reportBookID;
            this.m_exportFileName = exportFileName;
            this.m_reportTitle = reportTitle;
            this.m_reportID = reportID;
            this.m_module = module;
            this.m_jourType = jourType;
        }

        #region Properties

        public override SIMPLY_BOOK_ID BookID
        {
            get { return this.m_reportBookId; }
        }

        public short Module
        {
            get { return this.m_module; }
        }

        public short JourType
        {
            get { return this.m_jourType; }
        }

        /// <summary>
        /// True only for the all-journals report, which passes UNDEFBOOKID as its book id.
        /// </summary>
        public bool IncludeAllModules
        {
            get
            {
                return this.m_reportBookId == SIMPLY_BOOK_ID.UNDEFBOOKID;
            }
        }

        public override string ExportFileName
        {
            get { return m_exportFileName; }
        }

        public override string ReportTitle
        {
            get { return m_reportTitle; }
        }

        /// <summary>
        /// The language string is used as a format string, with the title as its single argument.
        /// </summary>
        public override string ReportCaption
        {
            get 
            {
                string caption = SimplyLanguage.Instance.GetString(
                    "Bookrep", "BOOKDISP");
                return string.Format(caption, m_reportTitle); 
            }
        }

        /// <summary>
        /// Loads the user list on every read and uses the same more-than-one-user test as the sort
        /// filter's user field.
        /// </summary>
        public bool DispUserChkBox
        {
            get
            {
                UserListItemList userList = new UserListItemList();
                userList.Load();
                return userList.Count > 1;
            }
        }

        /// <summary>
        /// Project allocation can be shown unless the company hides projects. Several subclasses
        /// force it off.
        /// </summary>
        public virtual bool DispProjAllocChkBox
        {
            get { return !CompOther.Instance.HideProject; }
        }

        public virtual bool DispAdditionalInfoChkBox
        {
            get { return VersionFactoryDomain.Instance.HasJourAdditionalInfoFeature(); }
        }

        public virtual bool DispShowForeignAmtChkBox
        {
            get { return CompOther.Instance.UseMultiCurr; }
        }

        public virtual bool DispInvPmntChkBox
        {
            get { return false; }
        }

        public virtual bool DispCreditCardPmntChkBox
        {
            get { return false; }
        }

        public virtual bool DispOtherPmntChkBox
        {
            get { return false; }
        }

        public virtual bool DispRemitPmntChkBox
        {
            get { return false; }
        }

        public virtual bool DispCorrectChkBox
        {
            get { return false; }
        }

        /// <summary>
        /// The account number column needs both the version feature and the company's
        /// account-in-report setting.
        /// </summary>
        public virtual bool DispAcctNumColumn
        {
            get { return VersionFactoryDomain.Instance.HasAcctNumFeature() &&
                CompOther.Instance.AcctInRpt; }
        }

        public virtual bool DispOnlyAftYrEndChkBox
        {
           get { return false; }
        }

        #endregion Properties

        #region Protected methods

        // obsolete method, to get rid of compile error for all sub-classes 
        public int CreateReportTypeID()
        {
            return this.CreateReportID();
        }

        public override int CreateReportID()
        {
            return this.m_reportID;
        }

        /// <summary>
        /// The collection holds a single column model from the version factory. ShowHideColumns
        /// reads it back from index 0.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList rptColColl = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
            rptColColl.Add(VersionFactoryDomain.Instance.CreateJourEntriesReportColumns());
            return rptColColl;
        }

        /// <summary>
        /// Default sort filter with journal number. The unpaid report infos return
        /// UnpaidEntriesReportSortFilter instead.
        /// </summary>
        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter rptSortFilter = new JourEntriesReportSortFilter();
            return rptSortFilter;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return VersionFactoryDomain.Instance.CreateJourEntriesReportBuilder();
        }

        /// <summary>
        /// Both casts use as, so options that are not JourEntriesReportOptions, or a
        /// non-ReportColumns entry, leave null and the next line throws. Example: ShowForeignAmt
        /// true, ShowProjectAlloc false, EnableProjAllocChkBox true. This shows the foreign amount
        /// column and hides the allocated foreign amount, project amount and class amount columns.
        /// </summary>
        public override void ShowHideColumns()
        {
            JourEntriesReportOptions jourOptions = this.OptionsModel as JourEntriesReportOptions;
            ReportColumns colModel = this.ReportColumnsColl[0] as ReportColumns;
            colModel.HideColumn((int)JourEntriesRptColIdxLite.ForeignAmtColIdx, !jourOptions.ShowForeignAmt);
            // The allocated foreign amount column needs all three conditions: foreign amounts
            // shown, allocations shown, and the allocation checkbox enabled.
            colModel.HideColumn((int)JourEntriesRptColIdxLite.PrjAllocForeignAmtColIdx,
                !jourOptions.ShowForeignAmt || !jourOptions.ShowProjectAlloc || !jourOptions.EnableProjAllocChkBox);
            colModel.HideColumn((int)JourEntriesRptColIdxLite.PrjAllocAmtColIdx,
                !jourOptions.ShowProjectAlloc || !jourOptions.EnableProjAllocChkBox);
            colModel.HideColumn((int)JourEntriesRptColIdxLite.ClassAllocAmtColIdx,
                !jourOptions.ShowProjectAlloc || !jourOptions.EnableProjAllocChkBox);
            colModel.HideColumn((int)JourEntriesRptColIdxLite.AcctNumColIdx, !jourOptions.DispAcctNumColumn);
        }

        #endregion Protected methods
        #region Private Members (BOOK ID and Update ID kept for History)

        /// <summary>
        /// All six identifier fields are set by the constructor and only read afterwards. The
        /// initial values here are always overwritten.
        /// </summary>
        private int m_reportID = 0;

        // book id for display, print and history purposes
        private SIMPLY_BOOK_ID m_reportBookId = SIMPLY_BOOK_ID.UNDEFBOOKID;

        // module id for data selection and history purposes
        private Int16 m_module = -1;

        // journal type for data selection and history purposes
        private Int16 m_jourType = -1;

        // file to export to
        private string m_exportFileName = "";

        // title to disp in report
        private string m_reportTitle = "";

        #endregion Private Members
    }

    /// <summary>
    /// Passes UNDEFBOOKID with module and journal type -1, which makes IncludeAllModules true.
    /// </summary>
    public class JourEntriesAllReportInfo : JourEntriesReportInfo
    {
        public JourEntriesAllReportInfo(JourEntriesReportOptions option)
            : base(option, 
                TerminologyBridge.Create().JourEntriesAllReportExportFileName,
                TerminologyBridge.Create().JourEntriesAllReportTitle,
                (int)RPTIDS.JOURENTRIESALL_RPTID,
                SIMPLY_BOOK_ID.UNDEFBOOKID, 
                -1, -1)
        {
        }

        public override bool DispCorrectChkBox
        {
            get { return true; }
        }

        /// <summary>
        /// The only-after-year-end checkbox appears only once the company has started a new fiscal
        /// year. The other subclasses that override it use the same test.
        /// </summary>
        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    public class JourEntriesGeneralReportInfo : JourEntriesReportInfo
    {
        public JourEntriesGeneralReportInfo(JourEntriesReportOptions option)
            : base(option, 
                TerminologyBridge.Create().JourEntriesGeneralReportExportFileName,
                TerminologyBridge.Create().JourEntriesGeneralReportTitle,
                (int)RPTIDS.JOURENTRIESGEN_RPTID,
                SIMPLY_BOOK_ID.GENLEDG_BOOKID, 
                (short)JourRefs.MODGEN, 
                (short)GLJourEntryType.GEN)
        {
        }

        public override bool DispCorrectChkBox
        {
            get { return true; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    /// <summary>
    /// The export file name comes from a language resource, not the terminology bridge. The report
    /// uses the general module with the reconciliation journal type.
    /// </summary>
    public class JourEntriesAcctRecReportInfo : JourEntriesReportInfo
    {
        public JourEntriesAcctRecReportInfo(JourEntriesReportOptions option) : 
                base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "BRECJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesAcctRecReportTitle,
                (int)RPTIDS.JOURENTRIESBANKING_RPTID,
                SIMPLY_BOOK_ID.ACCTREC_BOOKID, (short)JourRefs.MODGEN, (short)RECONJourEntryType.RECON)
        {
        }

        public override bool DispProjAllocChkBox
        {
            // since proj alloc info only in detail journal, disable for this report
            get { return false; }
        }
    }

    public class JourEntriesDepositSlipReportInfo : JourEntriesReportInfo
    {
        public JourEntriesDepositSlipReportInfo(JourEntriesReportOptions option)
            : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "DSLIPJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesDepositSlipReportTitle,
                (int)RPTIDS.JOURENTRIESDEPOSIT_RPTID,
                SIMPLY_BOOK_ID.DEPOSITSLIPS_BOOKID, (short)JourRefs.MODDEPOSIT, (short)DEPOSITJourEntryType.DEPOSIT)
        {
        }

        public override bool DispProjAllocChkBox
        {
            // since proj alloc info only in detail journal, disable for this report
            get { return false; }
        }
    }

    /// <summary>
    /// The second constructor lets subclasses reuse the purchases checkbox rules while supplying
    /// their own identifiers.
    /// </summary>
    public class JourEntriesPurchasesReportInfo : JourEntriesReportInfo
    {
        public JourEntriesPurchasesReportInfo(JourEntriesReportOptions option)
            : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "PURJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesPurchasesReportTitle,
                (int)RPTIDS.JOURENTRIESPURCHASES_RPTID,
                SIMPLY_BOOK_ID.PURCHASES_BOOKID, (short)JourRefs.MODPURCH, (short)PURCHJourEntryType.PURCH)
        {
        }

        // constructor for inheritance sub-class override calls
        public JourEntriesPurchasesReportInfo(JourEntriesReportOptions option,
                string exportFileName,
                string reportTitle,
                int reportID,
                SIMPLY_BOOK_ID reportBookID,
                short module,
                short jourType)
            : base(option,
                exportFileName,
                reportTitle,
                reportID,
                reportBookID,
                module,
                jourType)
        {
        }
        /// <summary>
        /// The corrections checkbox is hidden under cash accounting.
        /// </summary>
        public override bool DispCorrectChkBox
        {
            get { return !CompOther.Instance.IsCashAccounting; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    /// <summary>
    /// Keeps the purchases book, module and journal type, but uses its own report id, export name
    /// and title. It also swaps in the sort filter without a journal number.
    /// </summary>
    public class UnpaidEntriesPurchasesReportInfo : JourEntriesPurchasesReportInfo
    {
        public UnpaidEntriesPurchasesReportInfo(JourEntriesReportOptions option)
            : base(option,
            SimplyLanguage.Instance.GetString("Expfiles",
                "UNPAIDPAY_FILE"),
            SimplyLanguage.Instance.GetString("Cash",
                "CASHPAYMENTS"),
            (int)RPTIDS.JOURENTRIESPURCHUNPD_RPTID,
            SIMPLY_BOOK_ID.PURCHASES_BOOKID, (short)JourRefs.MODPURCH, (short)PURCHJourEntryType.PURCH)
        {
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter rptSortFilter = new UnpaidEntriesReportSortFilter();
            return rptSortFilter;
        }
    }

    /// <summary>
    /// Uses the same PAYJOUR_FILE export-name key as the payroll report, with the purchases module
    /// and the supplier payment journal type.
    /// </summary>
    public class JourEntriesPaymentsReportInfo : JourEntriesReportInfo
    {
        public JourEntriesPaymentsReportInfo(JourEntriesReportOptions option) : 
                base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "PAYJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesPaymentsReportTitle,
                (int)RPTIDS.JOURENTRIESPAYMENTS_RPTID,
                SIMPLY_BOOK_ID.PAYMENTS_BOOKID, (short)JourRefs.MODPURCH, (short)PMNTJourEntryType.SUPPLIER)
        {
        }

        /// <summary>
        /// Payments is the only journal here that shows the invoice, credit card and other payment
        /// checkboxes.
        /// </summary>
        public override bool DispInvPmntChkBox
        {
            get { return true; }
        }

        public override bool DispCreditCardPmntChkBox
        {
            get { return true; }
        }

        public override bool DispOtherPmntChkBox
        {
            get { return true; }
        }

        /// <summary>
        /// The remittance checkbox also depends on the version having the remittance feature.
        /// </summary>
        public override bool DispRemitPmntChkBox
        {
            get { return VersionFactoryDomain.Instance.HasRemittanceFeature(); }
        }

        public override bool DispCorrectChkBox
        {
            get { return !CompOther.Instance.IsCashAccounting; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    /// <summary>
    /// The second constructor lets the unpaid sales report reuse these checkbox rules with its own
    /// identifiers.
    /// </summary>
    public class JourEntriesSalesReportInfo : JourEntriesReportInfo
    {
        public JourEntriesSalesReportInfo(JourEntriesReportOptions option)
            : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "SALEJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesSalesReportTitle,
                (int)RPTIDS.JOURENTRIESSALES_RPTID,
                SIMPLY_BOOK_ID.SALES_BOOKID, (short)JourRefs.MODSALES, (short)SALESJourEntryType.SALES)
        {
        }

        // constructor for inheritance sub-class override calls
        public JourEntriesSalesReportInfo(JourEntriesReportOptions option,
                string exportFileName,
                string reportTitle,
                int reportID,
                SIMPLY_BOOK_ID reportBookID,
                short module,
                short jourType)
            : base(option,
                exportFileName,
                reportTitle,
                reportID,
                reportBookID,
                module,
                jourType)
        {
        }
        public override bool DispCorrectChkBox
        {
            get { return !CompOther.Instance.IsCashAccounting; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    /// <summary>
    /// Same book, module and journal type as sales, with its own report id and titles. It also uses
    /// the unpaid sort filter, which has no journal number.
    /// </summary>
    public class UnpaidEntriesSalesReportInfo : JourEntriesSalesReportInfo
    {
        public UnpaidEntriesSalesReportInfo(JourEntriesReportOptions option)
            : base(option,
            SimplyLanguage.Instance.GetString("Expfiles",
                "UNPAIDREC_FILE"),
            SimplyLanguage.Instance.GetString("Cash",
                "CASHRECEIPTS"),
            (int)RPTIDS.JOURENTRIESSALESUNPD_RPTID,
            SIMPLY_BOOK_ID.SALES_BOOKID, (short)JourRefs.MODSALES, (short)SALESJourEntryType.SALES)
        {
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter rptSortFilter = new UnpaidEntriesReportSortFilter();
            return rptSortFilter;
        }
    }

    public class JourEntriesReceiptsReportInfo : JourEntriesReportInfo
    {
        public JourEntriesReceiptsReportInfo(JourEntriesReportOptions option) 
            : base(option,
            SimplyLanguage.Instance.GetString("Expfiles",
                "RECJOUR_FILE"),
            TerminologyBridge.Create().JourEntriesReceiptsReportTitle,
            (int)RPTIDS.JOURENTRIESRECEIPTS_RPTID,
            SIMPLY_BOOK_ID.RECEIPTS_BOOKID, (short)JourRefs.MODSALES, (short)RECEIPTJourEntryType.RECEIPT)
        {
        }

        /// <summary>
        /// Project allocation appears only when projects are not hidden and the company uses cash
        /// accounting.
        /// </summary>
        public override bool DispProjAllocChkBox
        {
            get { return base.DispProjAllocChkBox && CompOther.Instance.IsCashAccounting; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }

        public override bool DispCorrectChkBox
        {
            get { return true; }
        }
    }

    public class JourEntriesPayrollReportInfo : JourEntriesReportInfo
    {
        /// <summary>
        /// The module is passed as the literal 3 and the journal type as -1.
        /// </summary>
        public JourEntriesPayrollReportInfo(JourEntriesReportOptions option)
                : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "PAYJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesPayrollReportTitle,
                (int)RPTIDS.JOURENTRIESPAYROLL_RPTID,
                SIMPLY_BOOK_ID.PAYROLL_BOOKID, 3, -1)
        {
        }

        /// <summary>
        /// Foreign amounts are never offered for payroll.
        /// </summary>
        public override bool DispShowForeignAmtChkBox
        {
            get { return false; }
        }

        public override bool DispCorrectChkBox
        {
            get { return true; }
        }

        public override bool DispOnlyAftYrEndChkBox
        {
            get { return CompOther.Instance.IsStartedNewFiscYr; }
        }
    }

    /// <summary>
    /// The second constructor keeps every identifier except the title, so subclasses keep this
    /// report id.
    /// </summary>
    public class JourEntriesItemAssemblyReportInfo : JourEntriesReportInfo
    {
        public JourEntriesItemAssemblyReportInfo(JourEntriesReportOptions option)
                : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "TRANJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesItemAssemblyeportTitle,
                (int)RPTIDS.JOURENTRIESITEM_RPTID,
                SIMPLY_BOOK_ID.INVENTORY_BOOKID, (short)JourRefs.MODINVT, (short)INVTJourEntryType.BUILD)
        {
        }

        // constructor for inheritance sub-class override calls
        // so that the reportID can stay as base class's
        public JourEntriesItemAssemblyReportInfo(JourEntriesReportOptions option,
                string reportTitle)
            : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "TRANJOUR_FILE"),
                reportTitle,
                (int)RPTIDS.JOURENTRIESITEM_RPTID,
                SIMPLY_BOOK_ID.INVENTORY_BOOKID, (short)JourRefs.MODINVT, (short)INVTJourEntryType.BUILD)
        {
        }
        public override bool DispProjAllocChkBox
        {
            // since proj alloc info only in detail journal, disable for this report
            get { return false; }
        }

        public override bool DispShowForeignAmtChkBox
        {
            get { return false; }
        }
    }

    // this is used for ITEM track prorating premium report option
    public class JourEntriesItemAssemblyProPremReportInfo : JourEntriesItemAssemblyReportInfo
    {
        /// <summary>
        /// Differs from the item assembly report only in its title.
        /// </summary>
        public JourEntriesItemAssemblyProPremReportInfo(JourEntriesReportOptions option)
            : base(option,
            TerminologyBridge.Create().JourEntriesItemAssemblyProPremReportTitle)
        {
        }
    }

    /// <summary>
    /// Inventory adjustments use the inventory module with the adjustment journal type, under the
    /// adjust book.
    /// </summary>
    public class JourEntriesInventAdjReportInfo : JourEntriesReportInfo
    {
        public JourEntriesInventAdjReportInfo(JourEntriesReportOptions option)
                : base(option,
                SimplyLanguage.Instance.GetString("Expfiles",
                    "ADJJOUR_FILE"),
                TerminologyBridge.Create().JourEntriesInventAdjReportTitle,
                (int)RPTIDS.JOURENTRIESADJUST_RPTID,
                SIMPLY_BOOK_ID.ADJUST_BOOKID, (short)JourRefs.MODINVT, (short)INVTJourEntryType.ADJ)
        {
        }

        public override bool DispShowForeignAmtChkBox
        {
            get { return false; }
        }
    }

    #region Class JourEntriesProPremReportOptions

    /// <summary>
    /// Options variant that swaps in the prorated premium item assembly report for the inventory
    /// book.
    /// </summary>
    public class JourEntriesProPremReportOptions : JourEntriesReportOptions
    {
        public JourEntriesProPremReportOptions()
            : base()
        {
        }

        public JourEntriesProPremReportOptions(bool unpaid)
            : base(unpaid)
        {
        }

        public JourEntriesProPremReportOptions(SIMPLY_BOOK_ID rptBookId)
            : base(rptBookId)
        {
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            // Only the inventory book gets the prorated premium report info; every other book id
            // goes to the base choice.
            if (m_rptBookId == SIMPLY_BOOK_ID.INVENTORY_BOOKID)
            {
                return new JourEntriesItemAssemblyProPremReportInfo(this);
            }
            else
            {
                return base.CreateDefaultReportInfo();
            }
        }
    }

    #endregion Class JourEntriesProPremReportOptions

    #region Class JourEntriesConsdReportOptions

    /// <summary>
    /// Provide consolidation specific report info and business rules.
    /// </summary>
    public class JourEntriesConsdReportOptions : JourEntriesReportOptions
    {
        public JourEntriesConsdReportOptions()
        {
            // The company list is rebuilt whenever a template loads. Both constructors
            // subscribe.
            TemplateLoaded += new EventHandler(ReportOptions_TemplateLoaded);
        }

        /// <summary>
        /// Subscribes to the same handler as the parameterless constructor, so the company list is
        /// rebuilt whichever constructor is used.
        /// </summary>
        public JourEntriesConsdReportOptions(SIMPLY_BOOK_ID rptBookId)
            : base(rptBookId)
        {
            TemplateLoaded += new EventHandler(ReportOptions_TemplateLoaded);
        }


        #region Overrides of JourEntriesReportOptions

        /// <summary>
        /// Project allocation is never offered in the consolidated report.
        /// </summary>
        public override bool DispProjAllocChkBox
        {
            get { return false; }
        }

        protected override bool HasHistory
        {
            get
            {
                // Never save a consolidation report.
                return false;
            }
        }

        /// <summary>
        /// Validate whether we can display options.
        /// </summary>
        /// <returns></returns>
        public override bool CanDisplayReportOptions()
        {
            // Any unmapped subsidiary account raises a stop alert and blocks the options.
            if (!SAReport.AreAllSubsidiaryAccountsMapped())
            {
                // Display this alert if all subsidiary accounts are not mapped
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MAPSEGDATAREQUIRED,
                    "WizConsolidate",
                    "WIZCONALRTSUBACCTSNOTMAP"));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Supplies the consolidation fiscal options, giving them this options object.
        /// </summary>
        protected override JourEntriesFiscalData CreateJourEntriesFiscalOptions()
        {
            return new JourEntriesFiscalOptionsConsd(this);
        }

        public override bool ValidateOptions()

        {
            // The mapping check runs again at validation, so the alert can appear here too. Base
            // validation only runs once every subsidiary account is mapped.
            if (CanDisplayReportOptions() == false)
            {
                return false;
            }

            return base.ValidateOptions();
        }

        #endregion Overrides of JourEntriesReportOptions

        /// <summary>
        /// Runs on each TemplateLoaded event, so the company list matches the loaded template.
        /// </summary>
        private void ReportOptions_TemplateLoaded(object sender, EventArgs e)
        {
            this.InitCompanyList();
        }
    }
    #endregion Class JourEntriesConsdReportOptions
}
