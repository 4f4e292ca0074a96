/*
 * Supplies report date ranges, fiscal dates and account or department lookups for one fiscal year,
 * chosen by a year index. CreateInstance maps index 1000 to ReportHistoryUtilTY, 1001 to
 * ReportHistoryUtilLY and 1 to 98 to ReportHistoryUtilHistYr, and returns null for any other
 * index. The first two variants read the live Company and CompShared singletons, while the third
 * loads its year's fiscal dates, accounts and departments from history lists. Callers set
 * UseFiscalStartAsMinDate and AddFiscEndInShared before asking for dates, since both flags steer
 * which dates the date methods produce.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    public abstract class ReportHistoryUtil
    {
        #region Stuff to be implemented that differ between this year, last year, and historic year.
        public abstract Boolean ThisYearHasData { get; }
        public abstract DateTime? FiscalStartDate { get; }
        public abstract DateTime? FiscalEndDate { get; }
        public abstract DateTime? EarliestTransDate{get;}
        /// <summary>
        /// GetReportDates returns a new list, while FillReportDates clears and refills a list the
        /// caller owns; in every variant the minimum date comes first.
        /// </summary>
        public abstract IBasicList GetReportDates(Boolean unPaid);
        /// <summary>
        /// Results come back through the ref parameters, so callers pass initialized values because
        /// an implementation may leave them unchanged.
        /// </summary>
        public abstract void GetMaxMinDate(Boolean unpaid, ref DateTime? maxDate, ref DateTime? minDate);
        public abstract void FillReportDates(Boolean unPaid,BasicList<DateTime?> dates);
        public abstract DateTime? GetMinDate(Boolean unPaid);
        public abstract DateTime? GetMaxDate();
        #endregion

        class ReportHistoryUtilTY : ReportHistoryUtil
        {
            /// <summary>
            /// Passes the fixed index 1000, and the base constructor then loads the current
            /// department list.
            /// </summary>
            public ReportHistoryUtilTY()
                : base(1000)
            { }

            public override Boolean ThisYearHasData
            {
                get { return CompShared.Instance.PstedToTY;}
            }

            public override DateTime? FiscalStartDate
            {
                get{return Company.Instance.FiscalStart;}
            }

            public override DateTime? FiscalEndDate
            {
                get{return Company.Instance.FiscalEnd;}
            }

            public override DateTime? EarliestTransDate
            {
                get{return Company.Instance.ConversionDate;}
            }

            public override IBasicList GetReportDates(Boolean unPaid)
            {
                IBasicList reportDates = new BasicList<DateTime?>();
                DateTime? minDate = new DateTime?(new DateTime());
                DateTime? maxDate = new DateTime?(new DateTime());
                GetMaxMinDate(unPaid, ref maxDate, ref minDate);
                reportDates.Add(minDate);
                // The session date always follows the minimum date, and the latest transaction
                // date is added third only when IsGreaterThan reports it as later, so the list
                // holds two entries when the latest transaction is not later.
                reportDates.Add(CompShared.Instance.SessionDate);
                
                if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
                    reportDates.Add(CompShared.Instance.DateLatestTrans);
                
                // In shared mode the fiscal end is appended here without checking
                // AddFiscEndInShared.
                if (SimplySystem.Instance.SharedMode)
                    reportDates.Add(Company.Instance.FiscalEnd);
                return reportDates;
            }

            public override void FillReportDates(Boolean unPaid, BasicList<DateTime?> dates)
            {
                dates.Clear();
                dates.Add(GetMinDate(unPaid));
                dates.Add(CompShared.Instance.SessionDate);
                if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
                    dates.Add(CompShared.Instance.DateLatestTrans);
                // Here the fiscal end is added only when shared mode and AddFiscEndInShared are
                // both set; for example, with shared mode on, the flag false and a latest
                // transaction after the session date, the list is [min, session, latest].
                if (SimplySystem.Instance.SharedMode && AddFiscEndInShared)
                    dates.Add(Company.Instance.FiscalEnd);
            }

            public override void GetMaxMinDate(Boolean unpaid, ref DateTime? maxDate, ref DateTime? minDate)
            {
                // Reloads and locks the shared settings before any date is read.
                CompShared.Instance.ReloadAndLockSetting();

                // For unpaid ranges the start is EarlyCash, replaced by SimplyBaseDate.NEWBDATE
                // when it equals SimplyBaseDate.EDATE; otherwise UseFiscalStartAsMinDate picks
                // FiscalStart over ConversionDate.
                if (unpaid)
                    minDate = (Company.Instance.EarlyCash == SimplyBaseDate.EDATE) ? SimplyBaseDate.NEWBDATE : Company.Instance.EarlyCash;
                else
                    minDate = UseFiscalStartAsMinDate ? Company.Instance.FiscalStart : Company.Instance.ConversionDate;

                // Shared mode caps the range at the fiscal end, and otherwise the range ends at
                // whatever GetLatestOfTransOrSession returns.
                if (SimplySystem.Instance.SharedMode)
                    maxDate = Company.Instance.FiscalEnd;
                else
                    maxDate = CompShared.Instance.GetLatestOfTransOrSession();
            }

            /// <summary>
            /// Follows the same start rules as GetMaxMinDate but skips the reload and lock, so it
            /// reads the settings as they currently stand.
            /// </summary>
            public override DateTime? GetMinDate(Boolean unPaid)
            {
                if (unPaid)
                    return Company.Instance.EarlyCash == SimplyBaseDate.EDATE ? SimplyBaseDate.NEWBDATE : Company.Instance.EarlyCash;
                return UseFiscalStartAsMinDate ? Company.Instance.FiscalStart :  Company.Instance.ConversionDate;
            }

            public override DateTime? GetMaxDate()
            {
                return SimplySystem.Instance.SharedMode ? Company.Instance.FiscalEnd : CompShared.Instance.GetLatestOfTransOrSession();
            }            
        }

        class ReportHistoryUtilLY : ReportHistoryUtil
        {
            /// <summary>
            /// Passes the fixed index 1001.
            /// </summary>
            public ReportHistoryUtilLY()
                : base(1001)
            { }

            public override Boolean ThisYearHasData
            {
                get { return CompShared.Instance.PstedToLY;}
            }

            public override DateTime? FiscalStartDate
            {
                get{return Company.Instance.FiscalStartLY;}
            }

            public override DateTime? FiscalEndDate
            {
                get{return Company.Instance.FiscalEndLY;}
            }

            public override DateTime? EarliestTransDate
            {
                get{return Company.Instance.CDateLY;}
            }

            public override IBasicList GetReportDates(Boolean unPaid)
            {
                IBasicList reportDates = new BasicList<DateTime?>();
                DateTime? minDate = new DateTime?(new DateTime());
                DateTime? maxDate = new DateTime?(new DateTime());
                GetMaxMinDate(unPaid, ref maxDate, ref minDate);
                reportDates.Add(minDate);
                // UDateLY takes the place of the session date, and FiscalEndLY is added only when
                // it is later than UDateLY.
                reportDates.Add(CompShared.Instance.UDateLY);
                
                if (SimplyBaseDate.IsGreaterThan(Company.Instance.FiscalEndLY, CompShared.Instance.UDateLY))
                    reportDates.Add(Company.Instance.FiscalEndLY);

                // Both shared mode and AddFiscEndInShared are required here, and the value added
                // is the current FiscalEnd, not FiscalEndLY.
                if (SimplySystem.Instance.SharedMode && AddFiscEndInShared)
                    reportDates.Add(Company.Instance.FiscalEnd);
                return reportDates;
            }

            public override void FillReportDates(Boolean unPaid, BasicList<DateTime?> dates)
            {
                dates.Clear();
                dates.Add(GetMinDate(unPaid));
                dates.Add(CompShared.Instance.UDateLY);
                if (SimplyBaseDate.IsGreaterThan(Company.Instance.FiscalEndLY, CompShared.Instance.UDateLY))
                    dates.Add(Company.Instance.FiscalEndLY);
                // This list adds FiscalEnd in shared mode whatever AddFiscEndInShared holds.
                if (SimplySystem.Instance.SharedMode)
                    dates.Add(Company.Instance.FiscalEnd);
            }

            public override void GetMaxMinDate(Boolean unpaid, ref DateTime? maxDate, ref DateTime? minDate)
            {
                CompShared.Instance.ReloadAndLockSetting();

                // The unpaid start follows the same EarlyCash rule as ReportHistoryUtilTY, and the
                // other start is FiscalStartLY or CDateLY depending on UseFiscalStartAsMinDate.
                if (unpaid)
                    minDate = (Company.Instance.EarlyCash == SimplyBaseDate.EDATE) ? SimplyBaseDate.NEWBDATE : Company.Instance.EarlyCash;
                else
                    minDate = UseFiscalStartAsMinDate ? Company.Instance.FiscalStartLY : Company.Instance.CDateLY;

                // The maximum is FiscalEndLY in shared mode, and otherwise whatever
                // GetLatestOfTransOrSessionLY returns.
                if (SimplySystem.Instance.SharedMode)
                    maxDate = Company.Instance.FiscalEndLY;
                else
                    maxDate = CompShared.Instance.GetLatestOfTransOrSessionLY();
            }

            public override DateTime? GetMinDate(Boolean unPaid)
            {
                if (unPaid)
                    return Company.Instance.EarlyCash == SimplyBaseDate.EDATE ? SimplyBaseDate.NEWBDATE : Company.Instance.EarlyCash;
                return UseFiscalStartAsMinDate ? Company.Instance.FiscalStartLY : Company.Instance.CDateLY;
            }

            public override DateTime? GetMaxDate()
            {
                return SimplySystem.Instance.SharedMode ? Company.Instance.FiscalEndLY : CompShared.Instance.GetLatestOfTransOrSessionLY();
            }

            /// <summary>
            /// Passes true to the accountant copy check, where the base class passes false;
            /// GetJourEntEntryType calls this override for this variant.
            /// </summary>
            public override Boolean IsPostedInAcctantCopy(int jourNum)
            {
                return AccountantCopy.Read().IsPostedInAcctantCopy(jourNum, true);
            }
        }

        class ReportHistoryUtilHistYr : ReportHistoryUtil
        {
            /// <summary>
            /// Caches the fiscal-date rows for YearIndex; GetFiscYearDatesData loads them on first
            /// use.
            /// </summary>
            FiscYearDatesRptDataList m_rows;
            /// <summary>
            /// Holds the historical accounts for this year, each carrying the department nodes
            /// built in the constructor; the lookups below return clones of these records.
            /// </summary>
            AcctListRecList m_acctList;

            public ReportHistoryUtilHistYr(int yearIndex)
                : base(yearIndex)
            {
                m_acctList = new AcctListRecList();
                m_acctList.LoadHist(yearIndex);
                // Replaces the department list loaded by the base constructor with this year's
                // historical departments, so GetDeptById and GetDepartData search history.
                m_departmentList = new DepartmentDataList();
                m_departmentList.LoadHist(m_yearIndex);
                foreach(AcctListRec acct in m_acctList)
                {//build the department list
                    AcctDeptForReportHistList acctDeptList = new AcctDeptForReportHistList();
                    // Loads this account's department links for the year and builds one
                    // AccountDept per link from a copy of the matching department. An unknown
                    // DeptIntId yields a default DepartmentData, so a node with default values is
                    // still added.
                    acctDeptList.Load(acct.ID, yearIndex);
                    foreach(AcctDeptForReportHist acctDept in acctDeptList)
                    {
                        DepartmentData dept = GetDepartData(acctDept.DeptIntId);
                        AccountDept newDept = new AccountDept();
                        newDept.ID = dept.DeptId;
                        newDept.DeptCode = dept.DeptCode;
                        newDept.DeptDesc = dept.Name;
                        newDept.DeptDescF = dept.ForeignName;
                        newDept.Active = dept.IsActive;
                        acct.DeptNodes.Add(newDept);
                    }
                }
            }

            public override Boolean ThisYearHasData
            {
                // Example: with ActHistSt at 3, indices 1 to 3 report data and index 4 does not.
                get { return YearIndex <= CompOther.Instance.ActHistSt; }
            }

            public override DateTime? FiscalStartDate
            {
                // Each fiscal property reads the first cached row and is null when the year has no
                // rows.
                get{ FiscYearDatesRptDataList rows = GetFiscYearDatesData(); 
                     return rows.Count > 0 ? rows[0].SDate : null; 
                }
            }

            public override DateTime? FiscalEndDate
            {
                get{ FiscYearDatesRptDataList rows = GetFiscYearDatesData();
                     return rows.Count > 0  ? rows[0].FDate : null;
                }
            }

            public override DateTime? EarliestTransDate
            {
                get { FiscYearDatesRptDataList rows = GetFiscYearDatesData();
                    return rows.Count > 0 ? rows[0].CDate : null; 
                }
            }

            public override AccountListRec GetAcctRecByAcctNum(IAcctNum acctNum)
            {
                // Linear search by AcctNumAsID that returns the first match as a clone; when
                // nothing matches it returns an empty AcctListRec instead of null.
                foreach(AcctListRec acct in m_acctList)
                {
                    if(acct.AcctNum.AcctNumAsID == acctNum.AcctNumAsID)
                        return (AcctListRec)acct.Clone();
                }
                return new AcctListRec();
            }

            public override AccountListRec GetAcctRecByInternalId(int id)
            {
                foreach (AcctListRec acct in m_acctList)
                {
                    if (acct.ID == id)
                        return (AcctListRec)acct.Clone();
                }
                return new AcctListRec();
            }

            public override string GetNumberStringByAcctNum(IAcctNum acctNum)
            {//the temp version may not have the dept, and the temp version does not load the proper account number if the dept is not blank so lets get it and fix it
                // Appends the code of each department node whose ID equals the DeptID, so number
                // 1060 with department code A gives "1060 - A". With no matching node, or for a
                // plain account number, the bare number string is returned.
                AccountListRec acctRec = GetAcctRecByAcctNum(acctNum);
                String retString = acctRec.NumberString;
                if (acctNum is AcctNumDeptID)
                {
                    foreach (AccountDept dept in acctRec.DeptNodes)
                    {
                        if (dept.ID == ((AcctNumDeptID)acctNum).DeptID)
                        {
                            retString = retString + " - " + dept.DeptCode;   
                        }
                    }
                }
                return retString;
            }

            public override string GetDescStringByAcctNum(IAcctNum acctNum)
            {//the temp version may not have the dept, and the temp version does not load the proper account number if the dept is not blank so lets get it and fix it
                // Uses the same pattern as the number string but appends the department
                // description in the current language.
                AccountListRec acctRec = GetAcctRecByAcctNum(acctNum);
                String retString = acctRec.NameInCurrentLanguage;
                if (acctNum is AcctNumDeptID)
                {
                    foreach (AccountDept dept in acctRec.DeptNodes)
                    {
                        if (dept.ID == ((AcctNumDeptID)acctNum).DeptID)
                        {
                            retString = retString + " - " + dept.DeptDescInCurrentLang;
                        }
                    }
                }
                return retString;
            }

            public override IBasicList GetReportDates(Boolean unPaid)
            {
                IBasicList reportDates = new BasicList<DateTime?>();
                DateTime? minDate = new DateTime?(new DateTime());
                DateTime? maxDate = new DateTime?(new DateTime());
                // When the year has no fiscal rows, GetMaxMinDate leaves both values as default
                // DateTime, so this list holds two default dates, whereas FillReportDates adds two
                // nulls.
                GetMaxMinDate(unPaid, ref maxDate, ref minDate);
                reportDates.Add(minDate);
                reportDates.Add(maxDate);
                return reportDates;
            }

            public override void FillReportDates(Boolean unPaid, BasicList<DateTime?> dates)
            {
                dates.Clear();
                dates.Add(GetMinDate(unPaid));
                dates.Add(GetMaxDate());
            }

            public override void GetMaxMinDate(Boolean unpaid, ref DateTime? maxDate, ref DateTime? minDate)
            {
                CompShared.Instance.ReloadAndLockSetting();

                // Loads a fresh row list on each call instead of using the cached m_rows.
                FiscYearDatesRptDataList rows = new FiscYearDatesRptDataList();
                rows.Load(YearIndex);
                if (rows.Count != 0)
                {
                    minDate = UseFiscalStartAsMinDate ? rows[0].SDate : rows[0].CDate;
                    maxDate = rows[0].FDate;
                }
            }

            /// <summary>
            /// Uses the cached rows and ignores unPaid, so unpaid and other requests give the same
            /// start date.
            /// </summary>
            public override DateTime? GetMinDate(Boolean unPaid)
            {
                FiscYearDatesRptDataList fydrl = GetFiscYearDatesData();
                if (fydrl.Count != 0)
                    return UseFiscalStartAsMinDate ? fydrl[0].SDate : fydrl[0].CDate;
                return null;
            }

            public override DateTime? GetMaxDate()
            {
                FiscYearDatesRptDataList fydrl = GetFiscYearDatesData();
                if (fydrl.Count != 0)
                    return fydrl[0].FDate;
                return null;
            }
            #region Lazy Loaded Properties

            /// <summary>
            /// Loads the rows on the first call only, so this instance keeps the rows from that
            /// first load.
            /// </summary>
            private FiscYearDatesRptDataList GetFiscYearDatesData()
            {
                if (m_rows == null)
                {
                    m_rows = new FiscYearDatesRptDataList();
                    m_rows.Load(YearIndex);
                }
                return m_rows;
            }
            #endregion
        }
        #region Properties

        /// <summary>
        /// Read by FillReportDates in ReportHistoryUtilTY and GetReportDates in
        /// ReportHistoryUtilLY; defaults to false.
        /// </summary>
        public Boolean AddFiscEndInShared
        {
            get { return m_addFiscEndInShared; }
            set { m_addFiscEndInShared = value; }
        }

        /// <summary>
        /// Chooses the fiscal start over the conversion date or CDate for the non-unpaid start in
        /// every variant; ReportHistoryUtilHistYr applies it to unpaid requests as well.
        /// </summary>
        public Boolean UseFiscalStartAsMinDate
        {
            get { return m_useFiscalStartAsMinDate; }
            set { m_useFiscalStartAsMinDate = value; }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set only by the int constructor, so it stays 0 with the parameterless one.
        /// </summary>
        int m_yearIndex;
        Boolean m_addFiscEndInShared;
        Boolean m_useFiscalStartAsMinDate = false;
        DepartmentDataList m_departmentList;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the department list null and the year index 0; every subclass uses the int
        /// constructor instead.
        /// </summary>
        public ReportHistoryUtil()
        {
        }

        /// <summary>
        /// Loads the current department list, which ReportHistoryUtilHistYr replaces right after
        /// this runs.
        /// </summary>
        public ReportHistoryUtil(int yearIndex)
        {
            m_yearIndex = yearIndex;
            m_departmentList = new DepartmentDataList();
            m_departmentList.Load();
        }
        #endregion


        #region Protected Methods

        protected int YearIndex
        {
            get{ return m_yearIndex;}
        }

        /// <summary>
        /// Any index other than 1000, 1001 or 1 to 98, such as 0 or 99, returns null, so callers
        /// must check the result.
        /// </summary>
        public static ReportHistoryUtil CreateInstance(int yearIndex)
        {
            if (yearIndex == 1000)
                return new ReportHistoryUtilTY(); 
            if (yearIndex == 1001)
                return new ReportHistoryUtilLY();
            if (yearIndex >= 1 && yearIndex <= 98)
                return new ReportHistoryUtilHistYr(yearIndex);
            return null;
        }

        /// <summary>
        /// Order matters: a GEN entry posted in the accountant copy is JourEntAcctCopy even when it
        /// came from an AE import. Any other GEN entry from an AE import is JourEntExcel, and
        /// everything else, including entries from other modules, is JourEntNormal. The accountant
        /// copy check runs only for GEN entries.
        /// </summary>
        public int GetJourEntEntryType(int jourEntId, short jourEntryModule, Boolean jourEntryAEImport)
        {
            if(jourEntryModule == (short)MODULES.GEN && IsPostedInAcctantCopy(jourEntId))
                return  (int)JournalEntryType.JourEntAcctCopy;

            if (jourEntryModule == (short)MODULES.GEN)
                if (jourEntryAEImport)
                    return (int)JournalEntryType.JourEntExcel;
            return (int)JournalEntryType.JourEntNormal;
        }
	
        /// <summary>
        /// These virtual lookups go to the live account manager and account number objects;
        /// ReportHistoryUtilHistYr overrides all four to search its historical accounts.
        /// </summary>
        public virtual AccountListRec GetAcctRecByAcctNum(IAcctNum acctNum)
        {
            return AccountListRecMgr.Instance.GetRecByAcctNum(acctNum);
        }

        public virtual AccountListRec GetAcctRecByInternalId(int id)
        {
            return (AccountListRec)AccountListRecMgr.Instance.GetRecById(id);
        }

        public virtual String GetNumberStringByAcctNum(IAcctNum acctNum)
        {
            return acctNum.GetNumberString();
        }
        public virtual String GetDescStringByAcctNum(IAcctNum acctNum)
        {
            return acctNum.GetDescriptionString();
        }

        /// <summary>
        /// Returns the stored instance, or null when no department matches, unlike GetDepartData.
        /// </summary>
        public DepartmentData GetDeptById(int deptId)
        {
            foreach (DepartmentData data in m_departmentList)
            {
                if (data.DeptId == deptId)
                    return data;
            }
            return null;
        }

        public virtual Boolean IsPostedInAcctantCopy(int jourNum)
        {
            return AccountantCopy.Read().IsPostedInAcctantCopy(jourNum,false);
        }
        #endregion
        /// <summary>
        /// Fills with unPaid set to false, while FillReportDatesCash passes true to get the
        /// EarlyCash-based start.
        /// </summary>
        public void FillReportDates(BasicList<DateTime?> dates)
        {
            FillReportDates(false, dates);
        }

        public void FillReportDatesCash(BasicList<DateTime?> dates)
        {
            FillReportDates(true, dates);
        }

        /// <summary>
        /// Returns the start date with unPaid set to false.
        /// </summary>
        public DateTime? GetMinDate()
        {
            return GetMinDate(false);
        }

        /// <summary>
        /// Returns a clone, or an empty DepartmentData when nothing matches; because it never
        /// returns null, the historical constructor sets node fields without a check.
        /// </summary>
        protected DepartmentData GetDepartData(int deptId)
        {
            foreach (DepartmentData data in m_departmentList)
            {
                if (data.DeptId == deptId)
                    return (DepartmentData)data.Clone();
            }
            return new DepartmentData();
        }
    }
}
