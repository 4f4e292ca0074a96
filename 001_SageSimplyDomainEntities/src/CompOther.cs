/*
 * CompOther holds one row of company-wide options, keyed by company id, and exposes it through a
 * static instance. That instance is created on first use, loaded, and registered with
 * CompanySettingsManager. Each stored setting property reads from and writes to a typed data
 * holder (MyDHO), and every real change is wrapped in PrePropertySet and PostPropertySet so the
 * base entity can track it. Helper methods turn those fields into display text and rules: budget
 * period names counted from the fiscal start, date format strings built from localized list
 * collections, and checks on posting to last year against the period lock. Merge reconciles the
 * entity with a copy read from disk one field at a time and throws when both sides changed a field
 * differently. The static helpers pass count, delete and exists calls to CompOtherDLO on the
 * global operation. A DatabaseException is rethrown inside a transaction and otherwise passed to
 * DomainExceptionHandler.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Because the class derives from CompanySetting, its PurgeSetting and SetInstance overrides
	/// take part in the settings manager's lifecycle, and the class reaches the data layer through
	/// the DLO and DHO members defined further down.
	/// </summary>
	public class CompOther : CompanySetting
	{
		public const short _DBKEY_NUM = 0;
		public const short _DBKEY_NAME = 1;
		public const short _DBKEY_CODE = 2;
		
		/// <summary>
		/// These three lengths equal the MaxLength values on the ValidateStringLength attributes of
		/// BkupFile (255), CurrURL (100) and BillingBossGuid (70), so change a length and its
		/// attribute together.
		/// </summary>
		public const int LENGTH_BKUP_FILE = 255;	
public const int LENGTH_CURR_URL = 100;	
public const int LENGTH_BILLING_BOSS_GUID = 70;	
					
        /// <summary>
        /// The cached shared instance starts as null and goes back to null after PurgeSetting or
        /// after a failed first load. Instance, PurgeSetting and SetInstance all read or replace
        /// this one field.
        /// </summary>
        private static CompOther m_instance = null;
        /// <summary>
        /// The first access builds the object for company id 1, loads it, and registers it with the
        /// settings manager. Later accesses return the same object until PurgeSetting or
        /// SetInstance replaces the field.
        /// </summary>
        public static CompOther Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The constructor writes id 1 straight into the data holder before LoadSetting
                    // runs, so the load reads the row for that id.
                    m_instance = new CompOther(1);
                    try
                    {                        
                        m_instance.LoadSetting();
                          // Registration happens only after LoadSetting has returned without an
                          // exception, so the manager never holds an instance whose load failed.
                          CompanySettingsManager.Instance.RegisterSetting(m_instance);                    
                    }
                    catch
                    {
                        // Clearing the field before rethrowing means the next access to Instance
                        // starts a fresh attempt instead of returning an object that never loaded.
                        m_instance = null;
                        throw;                        
                    }
                }
                return m_instance;
            }
        }

        /// <summary>
        /// This unregisters and drops the static instance, whichever object the call is made on.
        /// The next read of Instance builds and loads a new one.
        /// </summary>
        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }
        
        /// <summary>
        /// The cached instance is replaced by a clone of the given setting, so later edits to the
        /// argument do not reach the cached copy. The cast throws InvalidCastException if the
        /// argument is not a CompOther. This method does not call RegisterSetting.
        /// </summary>
        public override void SetInstance(ICompanySetting ICompanySetting)
        {
             m_instance = ((CompOther)((CompOther)ICompanySetting).Clone());
        }
        
        #region extended properties
        /// <summary>
        /// Returns the current calendar year using the full 4 digit date
        /// </summary>
        /// <value>Current Calendar Year.</value>                
        public int CurrentCalendarYear
        {
            // CurrCalYear is the raw stored year. FillInThisYear and FillInLastYear both build on
            // this converted value.
            get { return SimplyBaseDate.ChangeTo4DigitYear(CurrCalYear); }
        }



        /// <summary>
        /// This uses the same four-digit conversion as CurrentCalendarYear, applied to the stored
        /// HistLCYr field instead of CurrCalYear.
        /// </summary>
        public int LastCalendarYear
        {
            
            get { return SimplyBaseDate.ChangeTo4DigitYear(HistLCYr); }
        }

        /// <summary>
        /// All three tests must pass: the version factory allows departments, the stored flag is
        /// on, and at least one department is loaded. Because &amp;&amp; short-circuits, the
        /// department collection is touched only when the first two are true. The flag is read from
        /// MyDHO directly, so an override of the virtual UseDepartments property is not consulted
        /// here.
        /// </summary>
        public bool HasDepartments
        {

            get { return VersionFactoryDomainData.Instance.DeptAvailable() && MyDHO.UseDepartments && Departments.Instance.DeptCollection.Count > 0; }
        }

        /// <summary>
        /// Unlike HasDepartments, this has no check that any category exists. It needs only the
        /// version factory's permission and the stored UseInvCat flag, which is read from the data
        /// holder directly.
        /// </summary>
        public bool HasInvCat
        {
            get { return VersionFactoryDomainData.Instance.InvCatAvailable() && MyDHO.UseInvCat; }
        }

        /// <summary>
        /// This overload passes true for both isNormal and isThisYear. A 12-period budget therefore
        /// gets full month names counted from the current fiscal start, and other period counts get
        /// the long "BUDPRD" label.
        /// </summary>
        public static string GetBudgetPeriodName(short thisPrd, short totalPrd) { return GetBudgetPeriodName(thisPrd, totalPrd, true, true); }

        /// <summary>
        /// The three parameterless list builders pass SimplyLanguage.Instance to their overloads,
        /// so their labels use the current application language.
        /// </summary>
        public static ListItemCollection GetShortDateCollection()
        {
            return CompOther.GetShortDateCollection(SimplyLanguage.Instance);
        }

        public static ListItemCollection GetLongDateCollection()
        {
            return CompOther.GetLongDateCollection(SimplyLanguage.Instance);
        }

        public static ListItemCollection GetShortDateSepCollection()
        {
            return CompOther.GetShortDateSepCollection(SimplyLanguage.Instance);
        }

        /// <summary>
        /// Each entry pairs a localized label from the "Months" section with a SimplyDateFormat
        /// value cast to short. The short matches the type of the stored ShortDateFormat, which
        /// CreateDateFormatString looks up by id. The order of the adds is the order of the entries
        /// in the list.
        /// </summary>
        public static ListItemCollection GetShortDateCollection(SimplyLanguage language)
        {
            ListItemCollection shortDates = new ListItemCollection();
            shortDates.AddOneDataLine(language.GetString("Months", "DF_MMDDYY"), ((short)(SimplyDateFormat.MDY2)));
            shortDates.AddOneDataLine(language.GetString("Months", "DF_MMDDYYYY"), ((short)(SimplyDateFormat.MDY4)));
            shortDates.AddOneDataLine(language.GetString("Months", "DF_DDMMYY"), ((short)(SimplyDateFormat.DMY2)));
            shortDates.AddOneDataLine(language.GetString("Months", "DF_DDMMYYYY"), ((short)(SimplyDateFormat.DMY4)));
            shortDates.AddOneDataLine(language.GetString("Months", "DF_YYMMDD"), ((short)(SimplyDateFormat.YMD)));
            shortDates.AddOneDataLine(language.GetString("Months", "DF_YYYYMMDD"), ((short)(SimplyDateFormat.YYYYMD)));

            return shortDates;
        }

        /// <summary>
        /// This builds the four long-date formats the same way. Their ids are matched against the
        /// stored LongDateFormat when useLongDate is true.
        /// </summary>
        public static ListItemCollection GetLongDateCollection(SimplyLanguage language)
        {
            ListItemCollection longDates = new ListItemCollection();
            longDates.AddOneDataLine(language.GetString("Months", "DF_MMMDDYY"), ((short)(SimplyDateFormat.LMDY2)));
            longDates.AddOneDataLine(language.GetString("Months", "DF_MMMDDYYYY"), ((short)(SimplyDateFormat.LMDY4)));
            longDates.AddOneDataLine(language.GetString("Months", "DF_DDMMMYY"), ((short)(SimplyDateFormat.LDMY2)));
            longDates.AddOneDataLine(language.GetString("Months", "DF_DDMMMYYYY"), ((short)(SimplyDateFormat.LDMY4)));
            return longDates;

        }

        /// <summary>
        /// These four separator labels are what CreateDateFormatString puts in place of each space
        /// in a short-format label. Their ids are matched against the stored ShortDateSeparator.
        /// </summary>
        public static ListItemCollection GetShortDateSepCollection(SimplyLanguage language)
        {
            ListItemCollection shortDateSeps = new ListItemCollection();
            shortDateSeps.AddOneDataLine(language.GetString("Months", "DF_SLASH"), ((short)(DateSeparator.SLASHS)));
            shortDateSeps.AddOneDataLine(language.GetString("Months", "DF_DASH"), ((short)(DateSeparator.DASH)));
            shortDateSeps.AddOneDataLine(language.GetString("Months", "DF_PERIOD"), ((short)(DateSeparator.PERIOD)));
            shortDateSeps.AddOneDataLine(language.GetString("Months", "DF_SPACE"), ((short)(DateSeparator.SPACE)));

            return shortDateSeps;
        }

        
        
        /// <summary>
        /// Given a currency, return the correct GJProjAllocMethod enum value.
        /// Multi currency is not activated or the decimal place is 2 then the natural value is returned.
        /// </summary>
        /// <param name="currency"></param>
        /// <returns></returns>
        public ProjAllocMethod GetGJProjAllocMethod(CurrencyInfo currency)
        {
            // The test reads the shared CompOther.Instance rather than this object, so a different
            // CompOther still sees the singleton's settings. Example: with multi-currency on, a
            // currency with 0 decimal places gives Ignore and one with 2 gives the stored method.
            // With multi-currency off, currency is never read, so null is accepted.
            if (((CompOther.Instance.UseMultiCurr)) && (currency.DecPlace != 2))
            {
                return ProjAllocMethod.Ignore;
            }
            else
            {
                return CompOther.Instance.GJProjAllocMethod;
            }
        }

       


        /// <summary>
        /// Returns True if InvWhichKey = 2
        /// </summary>
        /// <returns></returns>
        public bool SortInventByPartCode()
        {
            return (InvWhichKey == 2);
        }

        /// <summary>
        /// Any InvWhichKey other than 2 puts the description first. The two parts are always joined
        /// by two spaces. Example: partCode "A100" and descript "Bolt" give "A100  Bolt" when the
        /// key is 2 and "Bolt  A100" otherwise.
        /// </summary>
        public string ConstructItemHeader(string partCode, string descript)
        {
            if (InvWhichKey == 2)
            {
                return partCode + "  " + descript;
            }
            else
            {
                return descript + "  " + partCode;
            }
        }

        /// <summary>
        /// The cutoff is midnight on 1 December of the year that GetCurrentYearVersion returns for
        /// the data version. It is compared with the local time from DateTime.Now. The DateTime
        /// constructor throws ArgumentOutOfRangeException if that year is outside 1 to 9999.
        /// </summary>
        public virtual bool ShowFutureInfo()
        {

            DateTime banner1;
            banner1 = new DateTime(MiscDll.GetCurrentYearVersion(SAMisc.GetDataVersoin()), 12, 1);
            DateTime banner = DateTime.Now;
            // Taken together, the two Compare calls mean "cutoff is at or before now". Example:
            // with a cutoff of 1 December, the method returns false on 30 November and true from
            // 00:00 on 1 December onward.
            if ((DateTime.Compare(banner1, banner) < 0) || (DateTime.Compare(banner1, banner) == 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This reads UseMarkup from the shared instance, not from this object, and returns either
        /// the markup or the margin label from the "Custsale" resource section.
        /// </summary>
        public string GetMarginPercentString()
        {
            if (CompOther.Instance.UseMarkup)
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSMARKUP");
            }
            else
            {
                return SimplyLanguage.Instance.GetString("Custsale", "CSMARGIN");
            }
        }

        /// <summary>
        /// Posting to last year is refused when there is no last-year fiscal data, or when the
        /// period lock is on and the lock date is on or after the current fiscal start. Example:
        /// fiscal start 1 Jan, lock on, lock date 15 Jan gives false. A lock date of 1 Dec of the
        /// previous year gives true.
        /// </summary>
        public bool AllowPostLY()
        {
            if (!HaveLYFiscal) { return false; }
            if (PLok && SimplyBaseDate.IsGreaterEqualTo(PLok_Date, Sage.Simply.Domain.Entities.Company.Instance.FiscalStart)) { return false; }
            return true;
        }

        /// <summary>
        /// This applies the same lock-date rule as AllowPostLY but skips the HaveLYFiscal check, so
        /// it can return true even when there is no last-year fiscal data.
        /// </summary>
        public bool PeriodLockAllowPostLY()
        {
            if (PLok && SimplyBaseDate.IsGreaterEqualTo(PLok_Date, Sage.Simply.Domain.Entities.Company.Instance.FiscalStart)) { return false; }
            return true;
        }

        /// <summary>
        /// This is the same test as SortInventByPartCode. Both read InvWhichKey and agree with the
        /// ordering ConstructItemHeader uses.
        /// </summary>
        public bool InventorySortByPartCode()
        {
            return (InvWhichKey == 2);
        }
        
        #region ExtBudgetShared
        /// <summary>
        /// The stored AcctBudgetPeriod supplies the total number of periods, and that total picks
        /// the naming rule in GetBudgetPeriodName (1, 4, 6, 12 or any other count).
        /// </summary>
        public string GetAccountBudgetPeriodName(short thisPrd, bool isNormal, bool isThisYear)
        {
            return GetBudgetPeriodName(thisPrd, AcctBudgetPeriod, isNormal, isThisYear);
        }

        /// <summary>
        /// This is the same as the account version, except the period total comes from
        /// ProjectBudgetPeriod, so accounts and projects can use different budget splits.
        /// </summary>
        public string GetProjectBudgetPeriodName(short thisPrd, bool isNormal, bool isThisYear)
        {
            return GetBudgetPeriodName(thisPrd, ProjectBudgetPeriod, isNormal, isThisYear);
        }
        #endregion

        /// <summary>
        /// The result is the session date moved forward by DaysInFuture days using SimplyBaseDate.
        /// Example: a session date of 1 March with DaysInFuture 7 gives 8 March.
        /// </summary>
        public DateTime? GetLastDayInFuture()
        {
            return SimplyBaseDate.IncreaseDays(CompShared.Instance.SessionDate, DaysInFuture);
        }

        /// <summary>
        /// toFill is a composite format string whose {0} receives the four-digit current calendar
        /// year. Example: "Year {0}" becomes "Year 2021" when the current calendar year is 2021.
        /// </summary>
        public string FillInThisYear(string toFill)
        {
            return FillInYear(toFill, CurrentCalendarYear);
        }

        /// <summary>
        /// One is subtracted from the four-digit year, so "Year {0}" becomes "Year 2020" when the
        /// current calendar year is 2021.
        /// </summary>
        public string FillInLastYear(string toFill)
        {
            return FillInYear(toFill, CurrentCalendarYear - 1);
        }

        /// <summary>
        /// string.Format throws FormatException if toFill has unbalanced braces or a placeholder
        /// index above 0, because only one argument is supplied.
        /// </summary>
        private string FillInYear(string toFill, int year)
        {
            return string.Format(toFill, year.ToString());
        }

        #region ext methods w/not a lot of editing in the file

        /// <summary>
        /// The switch on totalPrd picks the naming rule. A total of 1 gives one budget-amount
        /// label, 4 gives a numbered quarter, 6 gives a two-month range, 12 gives a month name, and
        /// any other total gives a numbered generic period.
        /// </summary>
        private static string GetBudgetPeriodName(short thisPrd, short totalPrd, bool isNormal, bool isThisYear)
        {
            // The period number is prefixed with a space so it can be appended straight after a
            // label, for example quarter label + " 3".
            string thisPeriod = " " + thisPrd.ToString();
            string pdName = "";
            // The array holds the resource ids of the months in calendar order, so index month - 1
            // gives the id for that month.
            string[] pdNames = SimplyBaseDate.GetMonthStringIDs();
            int begMonth;
            switch (totalPrd)
            {
                case 1:
                    pdName = SimplyLanguage.Instance.GetString("Budget", "BUDAMT");
                    break;
                case 4:
                    pdName = SimplyLanguage.Instance.GetString("Budget", "BUDQTR") + thisPeriod;
                    break;
                case 6:
                    // Each of the six periods covers two months counted from the fiscal start
                    // month, wrapped once past December. Example: fiscal start April (4) and
                    // thisPrd 5 give 4 + 8 = 12 (December), and the next month 13 wraps to 1
                    // (January), producing the first three letters of each, "Dec - Jan" style.
                    // This case always uses the current fiscal start and ignores isNormal and
                    // isThisYear.
                    begMonth = (((((DateTime)Sage.Simply.Domain.Entities.Company.Instance.FiscalStart).Month))) + ((thisPrd - 1) * 2);
                    if (begMonth > 12) begMonth = begMonth - 12;
                    // Substring(0, 3) needs each localized month name to have at least three
                    // characters, otherwise it throws ArgumentOutOfRangeException.
                    pdName = SimplyLanguage.Instance.GetString("Months", pdNames[begMonth - 1]).Substring(0, 3) + " - ";
                    begMonth = begMonth + 1;
                    if (begMonth > 12) begMonth = begMonth - 12;
                    pdName = pdName + SimplyLanguage.Instance.GetString("Months", pdNames[begMonth - 1]).Substring(0, 3);
                    break;
                case 12:

                    // For monthly budgets, isThisYear chooses between the current and last-year
                    // fiscal start month. FiscalStartLY.Value throws InvalidOperationException
                    // when last year's start is null.
                    if (isThisYear) { begMonth = (((((DateTime)Sage.Simply.Domain.Entities.Company.Instance.FiscalStart).Month))); }
                    else { begMonth = Sage.Simply.Domain.Entities.Company.Instance.FiscalStartLY.Value.Month; }
                    // The single wrap handles thisPrd from 1 to 12. Example: a July start (7) and
                    // thisPrd 8 give 14, which wraps to 2, so the name is February's.
                    begMonth = begMonth + thisPrd - 1;
                    if (begMonth > 12) begMonth = begMonth - 12;
                    pdName = SimplyLanguage.Instance.GetString("Months", pdNames[begMonth - 1]);
                    // A short name is the first three characters of the localized month, using the
                    // same substring rule as the six-period case.
                    if (!isNormal)
                    {
                        pdName = pdName.Substring(0, 3);
                    }
                    break;
                default:
                    // For any other total the resource key is chosen by isNormal ("BUDPRD" or
                    // "BUDSHORTPRD"), and the period number is appended with its leading space.
                    pdName = SimplyLanguage.Instance.GetString("Budget", (isNormal ? "BUDPRD" : "BUDSHORTPRD")) + thisPeriod;
                    break;
            }
            return pdName;
        }

        /// <summary>
        /// The stored format id is read from CompOther.Instance and looked up in the supplied
        /// lists. A long format returns the matching display string as is. A short format replaces
        /// every space in its display string with the separator's display string. If the format id
        /// is not found the result is "", and if the separator is not found the spaces stay.
        /// </summary>
        public static string CreateDateFormatString(int lang, ListItemCollection longDates, ListItemCollection shortDates, ListItemCollection shortSeps, bool useLongDate)
        {
            string dateFormat;

            dateFormat = "";
            if (useLongDate)
            {
                IListItem dateFormatIndex = longDates.FindById(CompOther.Instance.LongDateFormat);
                if (dateFormatIndex != null)
                {
                    dateFormat = dateFormatIndex.DisplayString;
                }
            }
            else
            {
                IListItem dateFormatIndex = shortDates.FindById(CompOther.Instance.ShortDateFormat);
                if (dateFormatIndex != null)
                {
                    dateFormat = dateFormatIndex.DisplayString;

                    IListItem sepIndex = shortSeps.FindById(CompOther.Instance.ShortDateSeparator);
                    if (sepIndex != null)
                    {
                        // Example: if the short label were "dd mm yy" and the stored separator's
                        // label were "/", the result would be "dd/mm/yy". Replace changes every
                        // space, not only the first.
                        dateFormat = dateFormat.Replace(" ", sepIndex.DisplayString);
                    }
                }
            }
            return dateFormat;
        }
        #endregion

        #endregion

			
		#region Constructors
		
		/// <summary>
		/// CreateInstance and NewBasedOnCurrent use this parameterless constructor, which sets the
		/// same default merge rule as every other constructor.
		/// </summary>
		public CompOther() : base()
		{ 
			MergeRule = TableMergeRule.Default; 
		}
		
		/// <summary>
		/// These constructors link the entity to a parent that tracks changes, under the given
		/// property name, so changes here can be reported through that parent.
		/// </summary>
		public CompOther(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) 
		{ 
			MergeRule = TableMergeRule.Default; 
		}

		public CompOther(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.CompOtherDHO dho) : base(parent, parentPropertyName) 
		{             
			// The supplied data holder is installed before the merge rule is set, so MyDHO returns
			// this holder from the start instead of one made by CreateDHO.
			SetDHO(dho); 
			MergeRule = TableMergeRule.Default; 
		}
		
		         /// <summary>
		         /// This has no explicit base call, so the base default constructor runs first. The
		         /// id is written straight into the data holder, which bypasses the CompId setter,
		         /// so no change notification is raised for it.
		         /// </summary>
		         public CompOther(int compId) 
        {            
            this.MyDHO.CompId = compId;			
			MergeRule = TableMergeRule.Default; 
        }

		
		#endregion
		
		#region Overrides and Properties
	
		/// <summary>
		/// The cast runs on every access. It throws InvalidCastException if the base DHO is not a
		/// CompOtherDHO, which CreateDHO and the third constructor supply.
		/// </summary>
		protected Sage.Simply.DataAccess.CompOtherDHO MyDHO
{
	[System.Diagnostics.DebuggerStepThrough()]
	get { return (CompOtherDHO) DHO; }
}

		/// <summary>
		/// The cast assumes the holder's key is a KeyInfo&lt;int&gt;, which matches the
		/// KeyInfo&lt;int&gt;(compId) keys built by Load, Delete and DoesExist.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
{
	[System.Diagnostics.DebuggerStepThrough()]
	get
	{
		return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)MyDHO.Key;
	}
}

		/// <summary>
		/// The base entity uses this data-layer singleton for its loads and saves, and the static
		/// helpers below call CompOtherDLO.Instance directly.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.CompOtherDLO.Instance; }
		}
		
			/// <summary>
			/// Every stored setting property follows this pattern. The getter reads the data
			/// holder. The setter returns early when the new value equals the current one, so a
			/// no-op assignment raises no notification. Otherwise it calls PrePropertySet with the
			/// old and new values, writes the holder, and calls PostPropertySet.
			/// </summary>
			public virtual short ACAcctRec 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACAcctRec; } 
		set 
		{ 
			// The equality guard also keeps Merge quiet: when it assigns a disk value that the
			// local field already holds, nothing is recorded as changed.
			if (ACAcctRec != value) 
			{
				// The old value is read through the getter before the holder is written, so
				// PrePropertySet receives the true previous value.
				this.PrePropertySet("ACAcctRec", this.ACAcctRec, value);				
				try 
				{ 
					MyDHO.ACAcctRec = value; 
				}
				finally 
				{ 
					// PostPropertySet sits in a finally block, so it runs even if writing the data
					// holder throws. That keeps the pre and post calls paired.
					this.PostPropertySet("ACAcctRec", value);					 
				}
			}
		} 
	} 
			public virtual short ACActHist 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACActHist; } 
		set 
		{ 
			if (ACActHist != value) 
			{
				this.PrePropertySet("ACActHist", this.ACActHist, value);				
				try 
				{ 
					MyDHO.ACActHist = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACActHist", value);					 
				}
			}
		} 
	} 
			public virtual bool AcctInRpt 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AcctInRpt; } 
		set 
		{ 
			if (AcctInRpt != value) 
			{
				this.PrePropertySet("AcctInRpt", this.AcctInRpt, value);				
				try 
				{ 
					MyDHO.AcctInRpt = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AcctInRpt", value);					 
				}
			}
		} 
	} 
			public virtual bool AcctInTrn 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AcctInTrn; } 
		set 
		{ 
			if (AcctInTrn != value) 
			{
				this.PrePropertySet("AcctInTrn", this.AcctInTrn, value);				
				try 
				{ 
					MyDHO.AcctInTrn = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AcctInTrn", value);					 
				}
			}
		} 
	} 
			public virtual short ACDSlip 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACDSlip; } 
		set 
		{ 
			if (ACDSlip != value) 
			{
				this.PrePropertySet("ACDSlip", this.ACDSlip, value);				
				try 
				{ 
					MyDHO.ACDSlip = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACDSlip", value);					 
				}
			}
		} 
	} 
			public virtual short ACInvLU 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACInvLU; } 
		set 
		{ 
			if (ACInvLU != value) 
			{
				this.PrePropertySet("ACInvLU", this.ACInvLU, value);				
				try 
				{ 
					MyDHO.ACInvLU = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACInvLU", value);					 
				}
			}
		} 
	} 
			public virtual short ACInvTrk 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACInvTrk; } 
		set 
		{ 
			if (ACInvTrk != value) 
			{
				this.PrePropertySet("ACInvTrk", this.ACInvTrk, value);				
				try 
				{ 
					MyDHO.ACInvTrk = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACInvTrk", value);					 
				}
			}
		} 
	} 
			public virtual short ACMiscBLU 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACMiscBLU; } 
		set 
		{ 
			if (ACMiscBLU != value) 
			{
				this.PrePropertySet("ACMiscBLU", this.ACMiscBLU, value);				
				try 
				{ 
					MyDHO.ACMiscBLU = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACMiscBLU", value);					 
				}
			}
		} 
	} 
			public virtual short ACNotes 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACNotes; } 
		set 
		{ 
			if (ACNotes != value) 
			{
				this.PrePropertySet("ACNotes", this.ACNotes, value);				
				try 
				{ 
					MyDHO.ACNotes = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACNotes", value);					 
				}
			}
		} 
	} 
			public virtual short ACPdVCen 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACPdVCen; } 
		set 
		{ 
			if (ACPdVCen != value) 
			{
				this.PrePropertySet("ACPdVCen", this.ACPdVCen, value);				
				try 
				{ 
					MyDHO.ACPdVCen = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACPdVCen", value);					 
				}
			}
		} 
	} 
			public virtual short ACRemitLU 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACRemitLU; } 
		set 
		{ 
			if (ACRemitLU != value) 
			{
				this.PrePropertySet("ACRemitLU", this.ACRemitLU, value);				
				try 
				{ 
					MyDHO.ACRemitLU = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACRemitLU", value);					 
				}
			}
		} 
	} 
			public virtual short ACStmtDwn 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACStmtDwn; } 
		set 
		{ 
			if (ACStmtDwn != value) 
			{
				this.PrePropertySet("ACStmtDwn", this.ACStmtDwn, value);				
				try 
				{ 
					MyDHO.ACStmtDwn = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACStmtDwn", value);					 
				}
			}
		} 
	} 
			public virtual short ActHistSt 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ActHistSt; } 
		set 
		{ 
			if (ActHistSt != value) 
			{
				this.PrePropertySet("ActHistSt", this.ActHistSt, value);				
				try 
				{ 
					MyDHO.ActHistSt = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ActHistSt", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// AcctNumLen is a short like the other numeric settings, and its setter follows the
			/// same guarded, notifying pattern.
			/// </summary>
			public virtual short AcctNumLen 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AcctNumLen; } 
		set 
		{ 
			if (AcctNumLen != value) 
			{
				this.PrePropertySet("AcctNumLen", this.AcctNumLen, value);				
				try 
				{ 
					MyDHO.AcctNumLen = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AcctNumLen", value);					 
				}
			}
		} 
	} 
			public virtual short ACTSlipLU 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACTSlipLU; } 
		set 
		{ 
			if (ACTSlipLU != value) 
			{
				this.PrePropertySet("ACTSlipLU", this.ACTSlipLU, value);				
				try 
				{ 
					MyDHO.ACTSlipLU = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACTSlipLU", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// BackupSeq is read and written only through the data holder. This class does not
			/// increment or reset it anywhere.
			/// </summary>
			public virtual short BackupSeq 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BackupSeq; } 
		set 
		{ 
			if (BackupSeq != value) 
			{
				this.PrePropertySet("BackupSeq", this.BackupSeq, value);				
				try 
				{ 
					MyDHO.BackupSeq = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BackupSeq", value);					 
				}
			}
		} 
	} 
			public virtual bool BackupOnClose 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BackupOnClose; } 
		set 
		{ 
			if (BackupOnClose != value) 
			{
				this.PrePropertySet("BackupOnClose", this.BackupOnClose, value);				
				try 
				{ 
					MyDHO.BackupOnClose = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BackupOnClose", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// The attribute records the 255-character limit (LENGTH_BKUP_FILE). The setter itself
			/// does not trim or reject longer text.
			/// </summary>
			[ValidateStringLength(MaxLength=255)]	public virtual string BkupFile 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupFile; } 
		set 
		{ 
			// String != compares contents, so assigning equal text is a no-op. null and "" count
			// as different, so changing one to the other raises a notification.
			if (BkupFile != value) 
			{
				this.PrePropertySet("BkupFile", this.BkupFile, value);				
				try 
				{ 
					MyDHO.BkupFile = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupFile", value);					 
				}
			}
		} 
	} 
			public virtual short BkupFrq 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupFrq; } 
		set 
		{ 
			if (BkupFrq != value) 
			{
				this.PrePropertySet("BkupFrq", this.BkupFrq, value);				
				try 
				{ 
					MyDHO.BkupFrq = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupFrq", value);					 
				}
			}
		} 
	} 
			public virtual short BkupHour 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupHour; } 
		set 
		{ 
			if (BkupHour != value) 
			{
				this.PrePropertySet("BkupHour", this.BkupHour, value);				
				try 
				{ 
					MyDHO.BkupHour = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupHour", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// Nullable dates need an explicit comparison: a change is raised when only one side
			/// has a value, or when both have values that differ. Example: null to null, and a date
			/// to the same date, are both no-ops. null to a date is a change.
			/// </summary>
			public virtual DateTime? BkupLast 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupLast; } 
		set 
		{ 
			if ((BkupLast.HasValue != value.HasValue) || (BkupLast.HasValue && BkupLast.Value != value.Value)) 					
			{
				this.PrePropertySet("BkupLast", this.BkupLast, value);				
				try 
				{ 
					MyDHO.BkupLast = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupLast", value);					 
				}
			}
		} 
	} 
			public virtual short BkupMin 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupMin; } 
		set 
		{ 
			if (BkupMin != value) 
			{
				this.PrePropertySet("BkupMin", this.BkupMin, value);				
				try 
				{ 
					MyDHO.BkupMin = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupMin", value);					 
				}
			}
		} 
	} 
			public virtual short BkupNDay 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupNDay; } 
		set 
		{ 
			if (BkupNDay != value) 
			{
				this.PrePropertySet("BkupNDay", this.BkupNDay, value);				
				try 
				{ 
					MyDHO.BkupNDay = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupNDay", value);					 
				}
			}
		} 
	} 
			public virtual DateTime? BkupSys 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BkupSys; } 
		set 
		{ 
			// This uses the same nullable comparison as BkupLast, so clearing BkupSys to null from
			// a stored date counts as a change and notifies.
			if ((BkupSys.HasValue != value.HasValue) || (BkupSys.HasValue && BkupSys.Value != value.Value)) 					
			{
				this.PrePropertySet("BkupSys", this.BkupSys, value);				
				try 
				{ 
					MyDHO.BkupSys = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BkupSys", value);					 
				}
			}
		} 
	} 
			public virtual bool Bool1 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.Bool1; } 
		set 
		{ 
			if (Bool1 != value) 
			{
				this.PrePropertySet("Bool1", this.Bool1, value);				
				try 
				{ 
					MyDHO.Bool1 = value; 
				}
				finally 
				{ 
					this.PostPropertySet("Bool1", value);					 
				}
			}
		} 
	} 
			public virtual bool BudgetGL 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BudgetGL; } 
		set 
		{ 
			if (BudgetGL != value) 
			{
				this.PrePropertySet("BudgetGL", this.BudgetGL, value);				
				try 
				{ 
					MyDHO.BudgetGL = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BudgetGL", value);					 
				}
			}
		} 
	} 
			public virtual bool BudgetPrj 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BudgetPrj; } 
		set 
		{ 
			if (BudgetPrj != value) 
			{
				this.PrePropertySet("BudgetPrj", this.BudgetPrj, value);				
				try 
				{ 
					MyDHO.BudgetPrj = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BudgetPrj", value);					 
				}
			}
		} 
	} 
			public virtual bool IsCashAccounting 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.IsCashAccounting; } 
		set 
		{ 
			if (IsCashAccounting != value) 
			{
				this.PrePropertySet("IsCashAccounting", this.IsCashAccounting, value);				
				try 
				{ 
					MyDHO.IsCashAccounting = value; 
				}
				finally 
				{ 
					this.PostPropertySet("IsCashAccounting", value);					 
				}
			}
		} 
	} 
			public virtual bool CashVAT 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.CashVAT; } 
		set 
		{ 
			if (CashVAT != value) 
			{
				this.PrePropertySet("CashVAT", this.CashVAT, value);				
				try 
				{ 
					MyDHO.CashVAT = value; 
				}
				finally 
				{ 
					this.PostPropertySet("CashVAT", value);					 
				}
			}
		} 
	} 
			public virtual bool CentsWord 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.CentsWord; } 
		set 
		{ 
			if (CentsWord != value) 
			{
				this.PrePropertySet("CentsWord", this.CentsWord, value);				
				try 
				{ 
					MyDHO.CentsWord = value; 
				}
				finally 
				{ 
					this.PostPropertySet("CentsWord", value);					 
				}
			}
		} 
	} 
			public virtual bool Challan 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.Challan; } 
		set 
		{ 
			if (Challan != value) 
			{
				this.PrePropertySet("Challan", this.Challan, value);				
				try 
				{ 
					MyDHO.Challan = value; 
				}
				finally 
				{ 
					this.PostPropertySet("Challan", value);					 
				}
			}
		} 
	} 
			public virtual bool ChqAsSrce 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ChqAsSrce; } 
		set 
		{ 
			if (ChqAsSrce != value) 
			{
				this.PrePropertySet("ChqAsSrce", this.ChqAsSrce, value);				
				try 
				{ 
					MyDHO.ChqAsSrce = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ChqAsSrce", value);					 
				}
			}
		} 
	} 
			public virtual bool ClearedJE 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ClearedJE; } 
		set 
		{ 
			if (ClearedJE != value) 
			{
				this.PrePropertySet("ClearedJE", this.ClearedJE, value);				
				try 
				{ 
					MyDHO.ClearedJE = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ClearedJE", value);					 
				}
			}
		} 
	} 
			public virtual short ClrRQMths 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ClrRQMths; } 
		set 
		{ 
			if (ClrRQMths != value) 
			{
				this.PrePropertySet("ClrRQMths", this.ClrRQMths, value);				
				try 
				{ 
					MyDHO.ClrRQMths = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ClrRQMths", value);					 
				}
			}
		} 
	} 
			public virtual bool Compact 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.Compact; } 
		set 
		{ 
			if (Compact != value) 
			{
				this.PrePropertySet("Compact", this.Compact, value);				
				try 
				{ 
					MyDHO.Compact = value; 
				}
				finally 
				{ 
					this.PostPropertySet("Compact", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// CompId is the row's key. Changes made through this setter are tracked, unlike the
			/// constructor and ResetAsAddedInternal, which write the holder directly.
			/// </summary>
			public virtual int CompId 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.CompId; } 
		set 
		{ 
			if (CompId != value) 
			{
				this.PrePropertySet("CompId", this.CompId, value);				
				try 
				{ 
					MyDHO.CompId = value; 
				}
				finally 
				{ 
					this.PostPropertySet("CompId", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// This is the raw stored year. Code that needs four digits should use
			/// CurrentCalendarYear, which converts it with ChangeTo4DigitYear.
			/// </summary>
			public virtual short CurrCalYear 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.CurrCalYear; } 
		set 
		{ 
			if (CurrCalYear != value) 
			{
				this.PrePropertySet("CurrCalYear", this.CurrCalYear, value);				
				try 
				{ 
					MyDHO.CurrCalYear = value; 
				}
				finally 
				{ 
					this.PostPropertySet("CurrCalYear", value);					 
				}
			}
		} 
	} 
   
			/// <summary>
			/// The 100-character limit matches LENGTH_CURR_URL, and as with BkupFile the setter
			/// does not enforce it.
			/// </summary>
			[ValidateStringLength(MaxLength=100)]	public virtual string CurrURL 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.CurrURL; } 
		set 
		{ 
			if (CurrURL != value) 
			{
				this.PrePropertySet("CurrURL", this.CurrURL, value);				
				try 
				{ 
					MyDHO.CurrURL = value; 
				}
				finally 
				{ 
					this.PostPropertySet("CurrURL", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// GetLastDayInFuture adds this many days to the session date, so the value directly
			/// sets the latest date it returns.
			/// </summary>
			public virtual short DaysInFuture 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.DaysInFuture; } 
		set 
		{ 
			if (DaysInFuture != value) 
			{
				this.PrePropertySet("DaysInFuture", this.DaysInFuture, value);				
				try 
				{ 
					MyDHO.DaysInFuture = value; 
				}
				finally 
				{ 
					this.PostPropertySet("DaysInFuture", value);					 
				}
			}
		} 
	} 
			public virtual short DDeposits 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.DDeposits; } 
		set 
		{ 
			if (DDeposits != value) 
			{
				this.PrePropertySet("DDeposits", this.DDeposits, value);				
				try 
				{ 
					MyDHO.DDeposits = value; 
				}
				finally 
				{ 
					this.PostPropertySet("DDeposits", value);					 
				}
			}
		} 
	} 
   
			public virtual bool EmailPDF 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.EmailPDF; } 
		set 
		{ 
			if (EmailPDF != value) 
			{
				this.PrePropertySet("EmailPDF", this.EmailPDF, value);				
				try 
				{ 
					MyDHO.EmailPDF = value; 
				}
				finally 
				{ 
					this.PostPropertySet("EmailPDF", value);					 
				}
			}
		} 
	} 
			public virtual bool EnableInvoiceLookup 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.EnableInvoiceLookup; } 
		set 
		{ 
			if (EnableInvoiceLookup != value) 
			{
				this.PrePropertySet("EnableInvoiceLookup", this.EnableInvoiceLookup, value);				
				try 
				{ 
					MyDHO.EnableInvoiceLookup = value; 
				}
				finally 
				{ 
					this.PostPropertySet("EnableInvoiceLookup", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// This is the stored method. GetGJProjAllocMethod returns it unless multi-currency is
			/// on and the currency does not use 2 decimal places, in which case it returns Ignore.
			/// </summary>
			public virtual ProjAllocMethod GJProjAllocMethod 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.GJProjAllocMethod; } 
		set 
		{ 
			if (GJProjAllocMethod != value) 
			{
				this.PrePropertySet("GJProjAllocMethod", this.GJProjAllocMethod, value);				
				try 
				{ 
					MyDHO.GJProjAllocMethod = value; 
				}
				finally 
				{ 
					this.PostPropertySet("GJProjAllocMethod", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// GetBudgetPeriodName reads this as the number of periods in the account budget year.
			/// Only 1, 4, 6 and 12 get special names.
			/// </summary>
			public virtual short AcctBudgetPeriod 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AcctBudgetPeriod; } 
		set 
		{ 
			if (AcctBudgetPeriod != value) 
			{
				this.PrePropertySet("AcctBudgetPeriod", this.AcctBudgetPeriod, value);				
				try 
				{ 
					MyDHO.AcctBudgetPeriod = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AcctBudgetPeriod", value);					 
				}
			}
		} 
	} 
			public virtual bool HaveLYCalendar 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HaveLYCalendar; } 
		set 
		{ 
			if (HaveLYCalendar != value) 
			{
				this.PrePropertySet("HaveLYCalendar", this.HaveLYCalendar, value);				
				try 
				{ 
					MyDHO.HaveLYCalendar = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HaveLYCalendar", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// AllowPostLY returns false at once when this is false, before it looks at the period
			/// lock.
			/// </summary>
			public virtual bool HaveLYFiscal 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HaveLYFiscal; } 
		set 
		{ 
			if (HaveLYFiscal != value) 
			{
				this.PrePropertySet("HaveLYFiscal", this.HaveLYFiscal, value);				
				try 
				{ 
					MyDHO.HaveLYFiscal = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HaveLYFiscal", value);					 
				}
			}
		} 
	} 
			public virtual bool HideProject 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HideProject; } 
		set 
		{ 
			if (HideProject != value) 
			{
				this.PrePropertySet("HideProject", this.HideProject, value);				
				try 
				{ 
					MyDHO.HideProject = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HideProject", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// LastCalendarYear converts this raw value to four digits.
			/// </summary>
			public virtual short HistLCYr 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HistLCYr; } 
		set 
		{ 
			if (HistLCYr != value) 
			{
				this.PrePropertySet("HistLCYr", this.HistLCYr, value);				
				try 
				{ 
					MyDHO.HistLCYr = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HistLCYr", value);					 
				}
			}
		} 
	} 
			public virtual bool HistMWarn 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HistMWarn; } 
		set 
		{ 
			if (HistMWarn != value) 
			{
				this.PrePropertySet("HistMWarn", this.HistMWarn, value);				
				try 
				{ 
					MyDHO.HistMWarn = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HistMWarn", value);					 
				}
			}
		} 
	} 
			public virtual int HomeCurrencyID 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.HomeCurrencyID; } 
		set 
		{ 
			if (HomeCurrencyID != value) 
			{
				this.PrePropertySet("HomeCurrencyID", this.HomeCurrencyID, value);				
				try 
				{ 
					MyDHO.HomeCurrencyID = value; 
				}
				finally 
				{ 
					this.PostPropertySet("HomeCurrencyID", value);					 
				}
			}
		} 
	} 
			public virtual bool IgnInvErr 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.IgnInvErr; } 
		set 
		{ 
			if (IgnInvErr != value) 
			{
				this.PrePropertySet("IgnInvErr", this.IgnInvErr, value);				
				try 
				{ 
					MyDHO.IgnInvErr = value; 
				}
				finally 
				{ 
					this.PostPropertySet("IgnInvErr", value);					 
				}
			}
		} 
	} 
			public virtual bool InvFIFO 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.InvFIFO; } 
		set 
		{ 
			if (InvFIFO != value) 
			{
				this.PrePropertySet("InvFIFO", this.InvFIFO, value);				
				try 
				{ 
					MyDHO.InvFIFO = value; 
				}
				finally 
				{ 
					this.PostPropertySet("InvFIFO", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// Only the value 2 is special: it makes SortInventByPartCode and
			/// InventorySortByPartCode true and puts the part code first in ConstructItemHeader.
			/// Every other value gives description-first behaviour.
			/// </summary>
			public virtual short InvWhichKey 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.InvWhichKey; } 
		set 
		{ 
			if (InvWhichKey != value) 
			{
				this.PrePropertySet("InvWhichKey", this.InvWhichKey, value);				
				try 
				{ 
					MyDHO.InvWhichKey = value; 
				}
				finally 
				{ 
					this.PostPropertySet("InvWhichKey", value);					 
				}
			}
		} 
	} 
			public virtual bool UseLongDateInReport 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseLongDateInReport; } 
		set 
		{ 
			if (UseLongDateInReport != value) 
			{
				this.PrePropertySet("UseLongDateInReport", this.UseLongDateInReport, value);				
				try 
				{ 
					MyDHO.UseLongDateInReport = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseLongDateInReport", value);					 
				}
			}
		} 
	} 
			public virtual bool UseLongDateOnScreen 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseLongDateOnScreen; } 
		set 
		{ 
			if (UseLongDateOnScreen != value) 
			{
				this.PrePropertySet("UseLongDateOnScreen", this.UseLongDateOnScreen, value);				
				try 
				{ 
					MyDHO.UseLongDateOnScreen = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseLongDateOnScreen", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// The short id stored here must match an id in GetLongDateCollection for
			/// CreateDateFormatString to return a non-empty string.
			/// </summary>
			public virtual short LongDateFormat 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.LongDateFormat; } 
		set 
		{ 
			if (LongDateFormat != value) 
			{
				this.PrePropertySet("LongDateFormat", this.LongDateFormat, value);				
				try 
				{ 
					MyDHO.LongDateFormat = value; 
				}
				finally 
				{ 
					this.PostPropertySet("LongDateFormat", value);					 
				}
			}
		} 
	} 
			public virtual bool AllowNegativeInventory 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AllowNegativeInventory; } 
		set 
		{ 
			if (AllowNegativeInventory != value) 
			{
				this.PrePropertySet("AllowNegativeInventory", this.AllowNegativeInventory, value);				
				try 
				{ 
					MyDHO.AllowNegativeInventory = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AllowNegativeInventory", value);					 
				}
			}
		} 
	} 
			public virtual short PayTrnCat 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.PayTrnCat; } 
		set 
		{ 
			if (PayTrnCat != value) 
			{
				this.PrePropertySet("PayTrnCat", this.PayTrnCat, value);				
				try 
				{ 
					MyDHO.PayTrnCat = value; 
				}
				finally 
				{ 
					this.PostPropertySet("PayTrnCat", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// When true, PLok_Date is compared with the fiscal start to decide whether posting to
			/// last year is allowed.
			/// </summary>
			public virtual bool PLok 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.PLok; } 
		set 
		{ 
			if (PLok != value) 
			{
				this.PrePropertySet("PLok", this.PLok, value);				
				try 
				{ 
					MyDHO.PLok = value; 
				}
				finally 
				{ 
					this.PostPropertySet("PLok", value);					 
				}
			}
		} 
	} 
			public virtual DateTime? PLok_Date 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.PLok_Date; } 
		set 
		{ 
			// This uses the same HasValue comparison as the other nullable dates. Its value is the
			// first argument of the IsGreaterEqualTo test in AllowPostLY and
			// PeriodLockAllowPostLY.
			if ((PLok_Date.HasValue != value.HasValue) || (PLok_Date.HasValue && PLok_Date.Value != value.Value)) 					
			{
				this.PrePropertySet("PLok_Date", this.PLok_Date, value);				
				try 
				{ 
					MyDHO.PLok_Date = value; 
				}
				finally 
				{ 
					this.PostPropertySet("PLok_Date", value);					 
				}
			}
		} 
	} 
			public virtual bool PostFuture 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.PostFuture; } 
		set 
		{ 
			if (PostFuture != value) 
			{
				this.PrePropertySet("PostFuture", this.PostFuture, value);				
				try 
				{ 
					MyDHO.PostFuture = value; 
				}
				finally 
				{ 
					this.PostPropertySet("PostFuture", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// GetProjectBudgetPeriodName reads this period total, with the same 1, 4, 6 and 12
			/// naming rules as the account budget.
			/// </summary>
			public virtual short ProjectBudgetPeriod 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ProjectBudgetPeriod; } 
		set 
		{ 
			if (ProjectBudgetPeriod != value) 
			{
				this.PrePropertySet("ProjectBudgetPeriod", this.ProjectBudgetPeriod, value);				
				try 
				{ 
					MyDHO.ProjectBudgetPeriod = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ProjectBudgetPeriod", value);					 
				}
			}
		} 
	} 
			public virtual short RmtTrnCat 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.RmtTrnCat; } 
		set 
		{ 
			if (RmtTrnCat != value) 
			{
				this.PrePropertySet("RmtTrnCat", this.RmtTrnCat, value);				
				try 
				{ 
					MyDHO.RmtTrnCat = value; 
				}
				finally 
				{ 
					this.PostPropertySet("RmtTrnCat", value);					 
				}
			}
		} 
	} 
			public virtual bool SegANum 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.SegANum; } 
		set 
		{ 
			if (SegANum != value) 
			{
				this.PrePropertySet("SegANum", this.SegANum, value);				
				try 
				{ 
					MyDHO.SegANum = value; 
				}
				finally 
				{ 
					this.PostPropertySet("SegANum", value);					 
				}
			}
		} 
	} 
   
			public virtual bool ShipprTrk 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ShipprTrk; } 
		set 
		{ 
			if (ShipprTrk != value) 
			{
				this.PrePropertySet("ShipprTrk", this.ShipprTrk, value);				
				try 
				{ 
					MyDHO.ShipprTrk = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ShipprTrk", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// The short id is matched against GetShortDateCollection. Only when it matches is the
			/// separator below applied.
			/// </summary>
			public virtual short ShortDateFormat 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ShortDateFormat; } 
		set 
		{ 
			if (ShortDateFormat != value) 
			{
				this.PrePropertySet("ShortDateFormat", this.ShortDateFormat, value);				
				try 
				{ 
					MyDHO.ShortDateFormat = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ShortDateFormat", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// The short id is matched against GetShortDateSepCollection, and its label replaces
			/// the spaces in the chosen short-format label.
			/// </summary>
			public virtual short ShortDateSeparator 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ShortDateSeparator; } 
		set 
		{ 
			if (ShortDateSeparator != value) 
			{
				this.PrePropertySet("ShortDateSeparator", this.ShortDateSeparator, value);				
				try 
				{ 
					MyDHO.ShortDateSeparator = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ShortDateSeparator", value);					 
				}
			}
		} 
	} 
			public virtual bool ShowBiBtn 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ShowBiBtn; } 
		set 
		{ 
			if (ShowBiBtn != value) 
			{
				this.PrePropertySet("ShowBiBtn", this.ShowBiBtn, value);				
				try 
				{ 
					MyDHO.ShowBiBtn = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ShowBiBtn", value);					 
				}
			}
		} 
	} 
			public virtual bool ShowBiMsg 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ShowBiMsg; } 
		set 
		{ 
			if (ShowBiMsg != value) 
			{
				this.PrePropertySet("ShowBiMsg", this.ShowBiMsg, value);				
				try 
				{ 
					MyDHO.ShowBiMsg = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ShowBiMsg", value);					 
				}
			}
		} 
	} 
			public virtual short ReportStartOfWeek 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ReportStartOfWeek; } 
		set 
		{ 
			if (ReportStartOfWeek != value) 
			{
				this.PrePropertySet("ReportStartOfWeek", this.ReportStartOfWeek, value);				
				try 
				{ 
					MyDHO.ReportStartOfWeek = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ReportStartOfWeek", value);					 
				}
			}
		} 
	} 
   
			public virtual bool TabProj 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.TabProj; } 
		set 
		{ 
			if (TabProj != value) 
			{
				this.PrePropertySet("TabProj", this.TabProj, value);				
				try 
				{ 
					MyDHO.TabProj = value; 
				}
				finally 
				{ 
					this.PostPropertySet("TabProj", value);					 
				}
			}
		} 
	} 
   
			public virtual bool TrackDuty 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.TrackDuty; } 
		set 
		{ 
			if (TrackDuty != value) 
			{
				this.PrePropertySet("TrackDuty", this.TrackDuty, value);				
				try 
				{ 
					MyDHO.TrackDuty = value; 
				}
				finally 
				{ 
					this.PostPropertySet("TrackDuty", value);					 
				}
			}
		} 
	} 
			public virtual bool UseCheque 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseCheque; } 
		set 
		{ 
			if (UseCheque != value) 
			{
				this.PrePropertySet("UseCheque", this.UseCheque, value);				
				try 
				{ 
					MyDHO.UseCheque = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseCheque", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// HasDepartments reads the data holder's copy of this flag directly, so an override of
			/// this virtual property has no effect there.
			/// </summary>
			public virtual bool UseDepartments 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseDepartments; } 
		set 
		{ 
			if (UseDepartments != value) 
			{
				this.PrePropertySet("UseDepartments", this.UseDepartments, value);				
				try 
				{ 
					MyDHO.UseDepartments = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseDepartments", value);					 
				}
			}
		} 
	} 
			public virtual bool UseForeignPrice 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseForeignPrice; } 
		set 
		{ 
			if (UseForeignPrice != value) 
			{
				this.PrePropertySet("UseForeignPrice", this.UseForeignPrice, value);				
				try 
				{ 
					MyDHO.UseForeignPrice = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseForeignPrice", value);					 
				}
			}
		} 
	} 
			public virtual bool UseInvCat 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseInvCat; } 
		set 
		{ 
			if (UseInvCat != value) 
			{
				this.PrePropertySet("UseInvCat", this.UseInvCat, value);				
				try 
				{ 
					MyDHO.UseInvCat = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseInvCat", value);					 
				}
			}
		} 
	} 
			public virtual bool UseInvLocations 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseInvLocations; } 
		set 
		{ 
			if (UseInvLocations != value) 
			{
				this.PrePropertySet("UseInvLocations", this.UseInvLocations, value);				
				try 
				{ 
					MyDHO.UseInvLocations = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseInvLocations", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// GetMarginPercentString reads this flag on the shared instance to choose between the
			/// markup and margin labels.
			/// </summary>
			public virtual bool UseMarkup 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseMarkup; } 
		set 
		{ 
			if (UseMarkup != value) 
			{
				this.PrePropertySet("UseMarkup", this.UseMarkup, value);				
				try 
				{ 
					MyDHO.UseMarkup = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseMarkup", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// GetGJProjAllocMethod reads this flag on the shared instance. It must be true before
			/// the currency's decimal places are looked at.
			/// </summary>
			public virtual bool UseMultiCurr 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.UseMultiCurr; } 
		set 
		{ 
			if (UseMultiCurr != value) 
			{
				this.PrePropertySet("UseMultiCurr", this.UseMultiCurr, value);				
				try 
				{ 
					MyDHO.UseMultiCurr = value; 
				}
				finally 
				{ 
					this.PostPropertySet("UseMultiCurr", value);					 
				}
			}
		} 
	} 
			public virtual bool Verify 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.Verify; } 
		set 
		{ 
			if (Verify != value) 
			{
				this.PrePropertySet("Verify", this.Verify, value);				
				try 
				{ 
					MyDHO.Verify = value; 
				}
				finally 
				{ 
					this.PostPropertySet("Verify", value);					 
				}
			}
		} 
	} 
			public virtual bool WarnDist 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.WarnDist; } 
		set 
		{ 
			if (WarnDist != value) 
			{
				this.PrePropertySet("WarnDist", this.WarnDist, value);				
				try 
				{ 
					MyDHO.WarnDist = value; 
				}
				finally 
				{ 
					this.PostPropertySet("WarnDist", value);					 
				}
			}
		} 
	} 
			public virtual bool WarnFutureTrans 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.WarnFutureTrans; } 
		set 
		{ 
			if (WarnFutureTrans != value) 
			{
				this.PrePropertySet("WarnFutureTrans", this.WarnFutureTrans, value);				
				try 
				{ 
					MyDHO.WarnFutureTrans = value; 
				}
				finally 
				{ 
					this.PostPropertySet("WarnFutureTrans", value);					 
				}
			}
		} 
	} 
			public virtual short ACEmpDet 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.ACEmpDet; } 
		set 
		{ 
			if (ACEmpDet != value) 
			{
				this.PrePropertySet("ACEmpDet", this.ACEmpDet, value);				
				try 
				{ 
					MyDHO.ACEmpDet = value; 
				}
				finally 
				{ 
					this.PostPropertySet("ACEmpDet", value);					 
				}
			}
		} 
	} 
			public virtual bool InvSNum 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.InvSNum; } 
		set 
		{ 
			if (InvSNum != value) 
			{
				this.PrePropertySet("InvSNum", this.InvSNum, value);				
				try 
				{ 
					MyDHO.InvSNum = value; 
				}
				finally 
				{ 
					this.PostPropertySet("InvSNum", value);					 
				}
			}
		} 
	} 
			public virtual bool IsStartedNewFiscYr 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.IsStartedNewFiscYr; } 
		set 
		{ 
			if (IsStartedNewFiscYr != value) 
			{
				this.PrePropertySet("IsStartedNewFiscYr", this.IsStartedNewFiscYr, value);				
				try 
				{ 
					MyDHO.IsStartedNewFiscYr = value; 
				}
				finally 
				{ 
					this.PostPropertySet("IsStartedNewFiscYr", value);					 
				}
			}
		} 
	} 
			public virtual bool IsAddExpToCusInv 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.IsAddExpToCusInv; } 
		set 
		{ 
			if (IsAddExpToCusInv != value) 
			{
				this.PrePropertySet("IsAddExpToCusInv", this.IsAddExpToCusInv, value);				
				try 
				{ 
					MyDHO.IsAddExpToCusInv = value; 
				}
				finally 
				{ 
					this.PostPropertySet("IsAddExpToCusInv", value);					 
				}
			}
		} 
	} 
			public virtual bool AutoApplyBalanceToRetainedEarnings 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.AutoApplyBalanceToRetainedEarnings; } 
		set 
		{ 
			if (AutoApplyBalanceToRetainedEarnings != value) 
			{
				this.PrePropertySet("AutoApplyBalanceToRetainedEarnings", this.AutoApplyBalanceToRetainedEarnings, value);				
				try 
				{ 
					MyDHO.AutoApplyBalanceToRetainedEarnings = value; 
				}
				finally 
				{ 
					this.PostPropertySet("AutoApplyBalanceToRetainedEarnings", value);					 
				}
			}
		} 
	} 
			/// <summary>
			/// The 70-character limit matches LENGTH_BILLING_BOSS_GUID and, as with the other
			/// string limits, is not enforced by the setter.
			/// </summary>
			[ValidateStringLength(MaxLength=70)]	public virtual string BillingBossGuid 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BillingBossGuid; } 
		set 
		{ 
			if (BillingBossGuid != value) 
			{
				this.PrePropertySet("BillingBossGuid", this.BillingBossGuid, value);				
				try 
				{ 
					MyDHO.BillingBossGuid = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BillingBossGuid", value);					 
				}
			}
		} 
	} 
			public virtual int BillingBossUserId 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.BillingBossUserId; } 
		set 
		{ 
			if (BillingBossUserId != value) 
			{
				this.PrePropertySet("BillingBossUserId", this.BillingBossUserId, value);				
				try 
				{ 
					MyDHO.BillingBossUserId = value; 
				}
				finally 
				{ 
					this.PostPropertySet("BillingBossUserId", value);					 
				}
			}
		} 
	} 
			public virtual short EmailInvoiceMethod 
	{ 
		[System.Diagnostics.DebuggerStepThrough()]
		get { return MyDHO.EmailInvoiceMethod; } 
		set 
		{ 
			if (EmailInvoiceMethod != value) 
			{
				this.PrePropertySet("EmailInvoiceMethod", this.EmailInvoiceMethod, value);				
				try 
				{ 
					MyDHO.EmailInvoiceMethod = value; 
				}
				finally 
				{ 
					this.PostPropertySet("EmailInvoiceMethod", value);					 
				}
			}
		} 
	} 
		#region LockAndGetNextPID KeySave Related Function

/// <summary>
/// The next three overrides pass straight to CompOtherDLO on the connection manager's global
/// operation. Their results and locking behaviour come entirely from that data layer.
/// </summary>
public override int LockNextPID()
{
  return CompOtherDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
}
public override int GetNextPID()
{
  return CompOtherDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
}
public override bool IsStatusChanged()
{
  return CompOtherDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
}
#endregion

/// <summary>
/// The returned entity is blank and unloaded: its data holder comes from CreateDHO, and its CompId
/// keeps the holder's default.
/// </summary>
public override SimplyEntity CreateInstance()
{
  return new CompOther();
}

protected override EntityDHO CreateDHO()
{
    return new CompOtherDHO();
}

/// <summary>
/// This reloads the row for the CompId already in the data holder. The PostPropertySet call with an
/// empty name and null value is made only when the load succeeds, the same way Load(int) does it.
/// </summary>
public override bool Load()
{
    bool rtn = Load(MyDHO.CompId);
    if (rtn) PostPropertySet(string.Empty, null);
    return rtn;
}

/// <summary>
/// The int is wrapped in the same KeyInfo&lt;int&gt; shape used elsewhere, and the load of the row
/// and its children is left to the base class.
/// </summary>
public bool LoadWithChildren(int compId)
{
    return base.LoadWithChildren(new KeyInfo<int>(compId));
}

public override void RejectChanges()
{
	base.RejectChanges();
}


/// <summary>
/// After the base reset, the key is zeroed directly in the data holder, which bypasses the CompId
/// setter and raises no change notification.
/// </summary>
protected override void ResetAsAddedInternal()
{
    base.ResetAsAddedInternal();
	MyDHO.CompId = 0;
}

/// <summary>
/// For each field, the reference value is the recorded original if this entity changed the field,
/// otherwise its current value. If the disk copy differs from that reference, a locally changed
/// field that also differs from disk is a conflict and throws. Otherwise the disk value is copied
/// in through the setter. Example: original 3, local 5, disk 4 throws. Local untouched at 3 with
/// disk 4 takes 4. Local 5 with disk 5 is accepted.
/// </summary>
public override void Merge(object fromDisk, bool throwIfMergeRequired)
{
	// The as cast gives null for a null argument or a different type, and both cases throw a
	// MergePropertyException with "none" as the property.
	CompOther btFromDisk = fromDisk as CompOther;
	
	if (btFromDisk == null)
	{
		throw new MergePropertyException("CompOther", "none", this, null);
	}

	#region Merge Rule Code

	// These two locals are reused by every field block below. Each block sets both before reading
	// them.
	bool wasValueSet;
	object previousValue;

	// GetOriginalFieldValue returns true only when this field has a recorded original value,
	// meaning it was changed locally. In that case previousValue holds that original.
	wasValueSet = GetOriginalFieldValue("ACAcctRec", out previousValue);
	
	if (!wasValueSet)
	{
		// With no local change, the current value is the reference, so any difference from disk
		// means only the disk side changed.
		previousValue = ACAcctRec;
	}
	
	// Values are compared as boxed objects with object.Equals, which compares the underlying short
	// values rather than references.
	if (!object.Equals(previousValue, btFromDisk.ACAcctRec))
	{
		if (wasValueSet && !object.Equals(ACAcctRec, btFromDisk.ACAcctRec))
		{
			// A conflict stops the merge at this field. Fields merged in earlier blocks keep the
			// disk values already assigned, and later fields and PerformSpecialMerging are not
			// reached.
			throw new MergePropertyException("CompOther", "ACAcctRec", 
				ACAcctRec, 
				btFromDisk.ACAcctRec);
		}
		
		// The disk value goes through the property setter, so the adoption is change-tracked like
		// any other assignment.
		ACAcctRec = btFromDisk.ACAcctRec; 
	}

	wasValueSet = GetOriginalFieldValue("ACActHist", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACActHist;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACActHist))
	{
		if (wasValueSet && !object.Equals(ACActHist, btFromDisk.ACActHist))
		{
			throw new MergePropertyException("CompOther", "ACActHist", 
				ACActHist, 
				btFromDisk.ACActHist);
		}
		
		ACActHist = btFromDisk.ACActHist; 
	}

	wasValueSet = GetOriginalFieldValue("AcctInRpt", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AcctInRpt;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AcctInRpt))
	{
		if (wasValueSet && !object.Equals(AcctInRpt, btFromDisk.AcctInRpt))
		{
			throw new MergePropertyException("CompOther", "AcctInRpt", 
				AcctInRpt, 
				btFromDisk.AcctInRpt);
		}
		
		AcctInRpt = btFromDisk.AcctInRpt; 
	}

	wasValueSet = GetOriginalFieldValue("AcctInTrn", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AcctInTrn;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AcctInTrn))
	{
		if (wasValueSet && !object.Equals(AcctInTrn, btFromDisk.AcctInTrn))
		{
			throw new MergePropertyException("CompOther", "AcctInTrn", 
				AcctInTrn, 
				btFromDisk.AcctInTrn);
		}
		
		AcctInTrn = btFromDisk.AcctInTrn; 
	}

	wasValueSet = GetOriginalFieldValue("ACDSlip", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACDSlip;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACDSlip))
	{
		if (wasValueSet && !object.Equals(ACDSlip, btFromDisk.ACDSlip))
		{
			throw new MergePropertyException("CompOther", "ACDSlip", 
				ACDSlip, 
				btFromDisk.ACDSlip);
		}
		
		ACDSlip = btFromDisk.ACDSlip; 
	}

	wasValueSet = GetOriginalFieldValue("ACInvLU", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACInvLU;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACInvLU))
	{
		if (wasValueSet && !object.Equals(ACInvLU, btFromDisk.ACInvLU))
		{
			throw new MergePropertyException("CompOther", "ACInvLU", 
				ACInvLU, 
				btFromDisk.ACInvLU);
		}
		
		ACInvLU = btFromDisk.ACInvLU; 
	}

	wasValueSet = GetOriginalFieldValue("ACInvTrk", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACInvTrk;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACInvTrk))
	{
		if (wasValueSet && !object.Equals(ACInvTrk, btFromDisk.ACInvTrk))
		{
			throw new MergePropertyException("CompOther", "ACInvTrk", 
				ACInvTrk, 
				btFromDisk.ACInvTrk);
		}
		
		ACInvTrk = btFromDisk.ACInvTrk; 
	}

	wasValueSet = GetOriginalFieldValue("ACMiscBLU", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACMiscBLU;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACMiscBLU))
	{
		if (wasValueSet && !object.Equals(ACMiscBLU, btFromDisk.ACMiscBLU))
		{
			throw new MergePropertyException("CompOther", "ACMiscBLU", 
				ACMiscBLU, 
				btFromDisk.ACMiscBLU);
		}
		
		ACMiscBLU = btFromDisk.ACMiscBLU; 
	}

	wasValueSet = GetOriginalFieldValue("ACNotes", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACNotes;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACNotes))
	{
		if (wasValueSet && !object.Equals(ACNotes, btFromDisk.ACNotes))
		{
			throw new MergePropertyException("CompOther", "ACNotes", 
				ACNotes, 
				btFromDisk.ACNotes);
		}
		
		ACNotes = btFromDisk.ACNotes; 
	}

	wasValueSet = GetOriginalFieldValue("ACPdVCen", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACPdVCen;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACPdVCen))
	{
		if (wasValueSet && !object.Equals(ACPdVCen, btFromDisk.ACPdVCen))
		{
			throw new MergePropertyException("CompOther", "ACPdVCen", 
				ACPdVCen, 
				btFromDisk.ACPdVCen);
		}
		
		ACPdVCen = btFromDisk.ACPdVCen; 
	}

	wasValueSet = GetOriginalFieldValue("ACRemitLU", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACRemitLU;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACRemitLU))
	{
		if (wasValueSet && !object.Equals(ACRemitLU, btFromDisk.ACRemitLU))
		{
			throw new MergePropertyException("CompOther", "ACRemitLU", 
				ACRemitLU, 
				btFromDisk.ACRemitLU);
		}
		
		ACRemitLU = btFromDisk.ACRemitLU; 
	}

	wasValueSet = GetOriginalFieldValue("ACStmtDwn", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACStmtDwn;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACStmtDwn))
	{
		if (wasValueSet && !object.Equals(ACStmtDwn, btFromDisk.ACStmtDwn))
		{
			throw new MergePropertyException("CompOther", "ACStmtDwn", 
				ACStmtDwn, 
				btFromDisk.ACStmtDwn);
		}
		
		ACStmtDwn = btFromDisk.ACStmtDwn; 
	}

	wasValueSet = GetOriginalFieldValue("ActHistSt", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ActHistSt;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ActHistSt))
	{
		if (wasValueSet && !object.Equals(ActHistSt, btFromDisk.ActHistSt))
		{
			throw new MergePropertyException("CompOther", "ActHistSt", 
				ActHistSt, 
				btFromDisk.ActHistSt);
		}
		
		ActHistSt = btFromDisk.ActHistSt; 
	}

	wasValueSet = GetOriginalFieldValue("AcctNumLen", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AcctNumLen;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AcctNumLen))
	{
		if (wasValueSet && !object.Equals(AcctNumLen, btFromDisk.AcctNumLen))
		{
			throw new MergePropertyException("CompOther", "AcctNumLen", 
				AcctNumLen, 
				btFromDisk.AcctNumLen);
		}
		
		AcctNumLen = btFromDisk.AcctNumLen; 
	}

	wasValueSet = GetOriginalFieldValue("ACTSlipLU", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACTSlipLU;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACTSlipLU))
	{
		if (wasValueSet && !object.Equals(ACTSlipLU, btFromDisk.ACTSlipLU))
		{
			throw new MergePropertyException("CompOther", "ACTSlipLU", 
				ACTSlipLU, 
				btFromDisk.ACTSlipLU);
		}
		
		ACTSlipLU = btFromDisk.ACTSlipLU; 
	}

	wasValueSet = GetOriginalFieldValue("BackupSeq", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BackupSeq;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BackupSeq))
	{
		if (wasValueSet && !object.Equals(BackupSeq, btFromDisk.BackupSeq))
		{
			throw new MergePropertyException("CompOther", "BackupSeq", 
				BackupSeq, 
				btFromDisk.BackupSeq);
		}
		
		BackupSeq = btFromDisk.BackupSeq; 
	}

	wasValueSet = GetOriginalFieldValue("BackupOnClose", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BackupOnClose;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BackupOnClose))
	{
		if (wasValueSet && !object.Equals(BackupOnClose, btFromDisk.BackupOnClose))
		{
			throw new MergePropertyException("CompOther", "BackupOnClose", 
				BackupOnClose, 
				btFromDisk.BackupOnClose);
		}
		
		BackupOnClose = btFromDisk.BackupOnClose; 
	}

	wasValueSet = GetOriginalFieldValue("BkupFile", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupFile;
	}
	
	// For the string field, object.Equals compares text, and two nulls count as equal, so a value
	// that is null on both sides never triggers a merge.
	if (!object.Equals(previousValue, btFromDisk.BkupFile))
	{
		if (wasValueSet && !object.Equals(BkupFile, btFromDisk.BkupFile))
		{
			throw new MergePropertyException("CompOther", "BkupFile", 
				BkupFile, 
				btFromDisk.BkupFile);
		}
		
		BkupFile = btFromDisk.BkupFile; 
	}

	wasValueSet = GetOriginalFieldValue("BkupFrq", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupFrq;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BkupFrq))
	{
		if (wasValueSet && !object.Equals(BkupFrq, btFromDisk.BkupFrq))
		{
			throw new MergePropertyException("CompOther", "BkupFrq", 
				BkupFrq, 
				btFromDisk.BkupFrq);
		}
		
		BkupFrq = btFromDisk.BkupFrq; 
	}

	wasValueSet = GetOriginalFieldValue("BkupHour", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupHour;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BkupHour))
	{
		if (wasValueSet && !object.Equals(BkupHour, btFromDisk.BkupHour))
		{
			throw new MergePropertyException("CompOther", "BkupHour", 
				BkupHour, 
				btFromDisk.BkupHour);
		}
		
		BkupHour = btFromDisk.BkupHour; 
	}

	wasValueSet = GetOriginalFieldValue("BkupLast", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupLast;
	}
	
	// Boxing a nullable DateTime with no value gives null, so object.Equals treats two empty dates
	// as equal and an empty date as different from any real date.
	if (!object.Equals(previousValue, btFromDisk.BkupLast))
	{
		if (wasValueSet && !object.Equals(BkupLast, btFromDisk.BkupLast))
		{
			throw new MergePropertyException("CompOther", "BkupLast", 
				BkupLast, 
				btFromDisk.BkupLast);
		}
		
		BkupLast = btFromDisk.BkupLast; 
	}

	wasValueSet = GetOriginalFieldValue("BkupMin", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupMin;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BkupMin))
	{
		if (wasValueSet && !object.Equals(BkupMin, btFromDisk.BkupMin))
		{
			throw new MergePropertyException("CompOther", "BkupMin", 
				BkupMin, 
				btFromDisk.BkupMin);
		}
		
		BkupMin = btFromDisk.BkupMin; 
	}

	wasValueSet = GetOriginalFieldValue("BkupNDay", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupNDay;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BkupNDay))
	{
		if (wasValueSet && !object.Equals(BkupNDay, btFromDisk.BkupNDay))
		{
			throw new MergePropertyException("CompOther", "BkupNDay", 
				BkupNDay, 
				btFromDisk.BkupNDay);
		}
		
		BkupNDay = btFromDisk.BkupNDay; 
	}

	wasValueSet = GetOriginalFieldValue("BkupSys", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BkupSys;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BkupSys))
	{
		if (wasValueSet && !object.Equals(BkupSys, btFromDisk.BkupSys))
		{
			throw new MergePropertyException("CompOther", "BkupSys", 
				BkupSys, 
				btFromDisk.BkupSys);
		}
		
		BkupSys = btFromDisk.BkupSys; 
	}

	wasValueSet = GetOriginalFieldValue("Bool1", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = Bool1;
	}
	
	if (!object.Equals(previousValue, btFromDisk.Bool1))
	{
		if (wasValueSet && !object.Equals(Bool1, btFromDisk.Bool1))
		{
			throw new MergePropertyException("CompOther", "Bool1", 
				Bool1, 
				btFromDisk.Bool1);
		}
		
		Bool1 = btFromDisk.Bool1; 
	}

	wasValueSet = GetOriginalFieldValue("BudgetGL", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BudgetGL;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BudgetGL))
	{
		if (wasValueSet && !object.Equals(BudgetGL, btFromDisk.BudgetGL))
		{
			throw new MergePropertyException("CompOther", "BudgetGL", 
				BudgetGL, 
				btFromDisk.BudgetGL);
		}
		
		BudgetGL = btFromDisk.BudgetGL; 
	}

	wasValueSet = GetOriginalFieldValue("BudgetPrj", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BudgetPrj;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BudgetPrj))
	{
		if (wasValueSet && !object.Equals(BudgetPrj, btFromDisk.BudgetPrj))
		{
			throw new MergePropertyException("CompOther", "BudgetPrj", 
				BudgetPrj, 
				btFromDisk.BudgetPrj);
		}
		
		BudgetPrj = btFromDisk.BudgetPrj; 
	}

	wasValueSet = GetOriginalFieldValue("IsCashAccounting", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = IsCashAccounting;
	}
	
	if (!object.Equals(previousValue, btFromDisk.IsCashAccounting))
	{
		if (wasValueSet && !object.Equals(IsCashAccounting, btFromDisk.IsCashAccounting))
		{
			throw new MergePropertyException("CompOther", "IsCashAccounting", 
				IsCashAccounting, 
				btFromDisk.IsCashAccounting);
		}
		
		IsCashAccounting = btFromDisk.IsCashAccounting; 
	}

	wasValueSet = GetOriginalFieldValue("CashVAT", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = CashVAT;
	}
	
	if (!object.Equals(previousValue, btFromDisk.CashVAT))
	{
		if (wasValueSet && !object.Equals(CashVAT, btFromDisk.CashVAT))
		{
			throw new MergePropertyException("CompOther", "CashVAT", 
				CashVAT, 
				btFromDisk.CashVAT);
		}
		
		CashVAT = btFromDisk.CashVAT; 
	}

	wasValueSet = GetOriginalFieldValue("CentsWord", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = CentsWord;
	}
	
	if (!object.Equals(previousValue, btFromDisk.CentsWord))
	{
		if (wasValueSet && !object.Equals(CentsWord, btFromDisk.CentsWord))
		{
			throw new MergePropertyException("CompOther", "CentsWord", 
				CentsWord, 
				btFromDisk.CentsWord);
		}
		
		CentsWord = btFromDisk.CentsWord; 
	}

	wasValueSet = GetOriginalFieldValue("Challan", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = Challan;
	}
	
	if (!object.Equals(previousValue, btFromDisk.Challan))
	{
		if (wasValueSet && !object.Equals(Challan, btFromDisk.Challan))
		{
			throw new MergePropertyException("CompOther", "Challan", 
				Challan, 
				btFromDisk.Challan);
		}
		
		Challan = btFromDisk.Challan; 
	}

	wasValueSet = GetOriginalFieldValue("ChqAsSrce", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ChqAsSrce;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ChqAsSrce))
	{
		if (wasValueSet && !object.Equals(ChqAsSrce, btFromDisk.ChqAsSrce))
		{
			throw new MergePropertyException("CompOther", "ChqAsSrce", 
				ChqAsSrce, 
				btFromDisk.ChqAsSrce);
		}
		
		ChqAsSrce = btFromDisk.ChqAsSrce; 
	}

	wasValueSet = GetOriginalFieldValue("ClearedJE", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ClearedJE;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ClearedJE))
	{
		if (wasValueSet && !object.Equals(ClearedJE, btFromDisk.ClearedJE))
		{
			throw new MergePropertyException("CompOther", "ClearedJE", 
				ClearedJE, 
				btFromDisk.ClearedJE);
		}
		
		ClearedJE = btFromDisk.ClearedJE; 
	}

	wasValueSet = GetOriginalFieldValue("ClrRQMths", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ClrRQMths;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ClrRQMths))
	{
		if (wasValueSet && !object.Equals(ClrRQMths, btFromDisk.ClrRQMths))
		{
			throw new MergePropertyException("CompOther", "ClrRQMths", 
				ClrRQMths, 
				btFromDisk.ClrRQMths);
		}
		
		ClrRQMths = btFromDisk.ClrRQMths; 
	}

	wasValueSet = GetOriginalFieldValue("Compact", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = Compact;
	}
	
	if (!object.Equals(previousValue, btFromDisk.Compact))
	{
		if (wasValueSet && !object.Equals(Compact, btFromDisk.Compact))
		{
			throw new MergePropertyException("CompOther", "Compact", 
				Compact, 
				btFromDisk.Compact);
		}
		
		Compact = btFromDisk.Compact; 
	}

	// The key field goes through the same merge rule as the settings, so a disk copy with a
	// different CompId can replace an unchanged local id.
	wasValueSet = GetOriginalFieldValue("CompId", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = CompId;
	}
	
	if (!object.Equals(previousValue, btFromDisk.CompId))
	{
		if (wasValueSet && !object.Equals(CompId, btFromDisk.CompId))
		{
			throw new MergePropertyException("CompOther", "CompId", 
				CompId, 
				btFromDisk.CompId);
		}
		
		CompId = btFromDisk.CompId; 
	}

	// CurrCalYear is merged as its raw stored short, so CurrentCalendarYear and the fill-in
	// methods pick up a disk change the moment this assignment runs.
	wasValueSet = GetOriginalFieldValue("CurrCalYear", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = CurrCalYear;
	}
	
	if (!object.Equals(previousValue, btFromDisk.CurrCalYear))
	{
		if (wasValueSet && !object.Equals(CurrCalYear, btFromDisk.CurrCalYear))
		{
			throw new MergePropertyException("CompOther", "CurrCalYear", 
				CurrCalYear, 
				btFromDisk.CurrCalYear);
		}
		
		CurrCalYear = btFromDisk.CurrCalYear; 
	}

	wasValueSet = GetOriginalFieldValue("CurrURL", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = CurrURL;
	}
	
	if (!object.Equals(previousValue, btFromDisk.CurrURL))
	{
		if (wasValueSet && !object.Equals(CurrURL, btFromDisk.CurrURL))
		{
			throw new MergePropertyException("CompOther", "CurrURL", 
				CurrURL, 
				btFromDisk.CurrURL);
		}
		
		CurrURL = btFromDisk.CurrURL; 
	}

	wasValueSet = GetOriginalFieldValue("DaysInFuture", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = DaysInFuture;
	}
	
	if (!object.Equals(previousValue, btFromDisk.DaysInFuture))
	{
		if (wasValueSet && !object.Equals(DaysInFuture, btFromDisk.DaysInFuture))
		{
			throw new MergePropertyException("CompOther", "DaysInFuture", 
				DaysInFuture, 
				btFromDisk.DaysInFuture);
		}
		
		DaysInFuture = btFromDisk.DaysInFuture; 
	}

	wasValueSet = GetOriginalFieldValue("DDeposits", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = DDeposits;
	}
	
	if (!object.Equals(previousValue, btFromDisk.DDeposits))
	{
		if (wasValueSet && !object.Equals(DDeposits, btFromDisk.DDeposits))
		{
			throw new MergePropertyException("CompOther", "DDeposits", 
				DDeposits, 
				btFromDisk.DDeposits);
		}
		
		DDeposits = btFromDisk.DDeposits; 
	}

	wasValueSet = GetOriginalFieldValue("EmailPDF", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = EmailPDF;
	}
	
	if (!object.Equals(previousValue, btFromDisk.EmailPDF))
	{
		if (wasValueSet && !object.Equals(EmailPDF, btFromDisk.EmailPDF))
		{
			throw new MergePropertyException("CompOther", "EmailPDF", 
				EmailPDF, 
				btFromDisk.EmailPDF);
		}
		
		EmailPDF = btFromDisk.EmailPDF; 
	}

	wasValueSet = GetOriginalFieldValue("EnableInvoiceLookup", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = EnableInvoiceLookup;
	}
	
	if (!object.Equals(previousValue, btFromDisk.EnableInvoiceLookup))
	{
		if (wasValueSet && !object.Equals(EnableInvoiceLookup, btFromDisk.EnableInvoiceLookup))
		{
			throw new MergePropertyException("CompOther", "EnableInvoiceLookup", 
				EnableInvoiceLookup, 
				btFromDisk.EnableInvoiceLookup);
		}
		
		EnableInvoiceLookup = btFromDisk.EnableInvoiceLookup; 
	}

	// The enum value is boxed and compared by value, so the merge checks the stored allocation
	// method, not the override GetGJProjAllocMethod may return.
	wasValueSet = GetOriginalFieldValue("GJProjAllocMethod", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = GJProjAllocMethod;
	}
	
	if (!object.Equals(previousValue, btFromDisk.GJProjAllocMethod))
	{
		if (wasValueSet && !object.Equals(GJProjAllocMethod, btFromDisk.GJProjAllocMethod))
		{
			throw new MergePropertyException("CompOther", "GJProjAllocMethod", 
				GJProjAllocMethod, 
				btFromDisk.GJProjAllocMethod);
		}
		
		GJProjAllocMethod = btFromDisk.GJProjAllocMethod; 
	}

	wasValueSet = GetOriginalFieldValue("AcctBudgetPeriod", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AcctBudgetPeriod;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AcctBudgetPeriod))
	{
		if (wasValueSet && !object.Equals(AcctBudgetPeriod, btFromDisk.AcctBudgetPeriod))
		{
			throw new MergePropertyException("CompOther", "AcctBudgetPeriod", 
				AcctBudgetPeriod, 
				btFromDisk.AcctBudgetPeriod);
		}
		
		AcctBudgetPeriod = btFromDisk.AcctBudgetPeriod; 
	}

	wasValueSet = GetOriginalFieldValue("HaveLYCalendar", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HaveLYCalendar;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HaveLYCalendar))
	{
		if (wasValueSet && !object.Equals(HaveLYCalendar, btFromDisk.HaveLYCalendar))
		{
			throw new MergePropertyException("CompOther", "HaveLYCalendar", 
				HaveLYCalendar, 
				btFromDisk.HaveLYCalendar);
		}
		
		HaveLYCalendar = btFromDisk.HaveLYCalendar; 
	}

	wasValueSet = GetOriginalFieldValue("HaveLYFiscal", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HaveLYFiscal;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HaveLYFiscal))
	{
		if (wasValueSet && !object.Equals(HaveLYFiscal, btFromDisk.HaveLYFiscal))
		{
			throw new MergePropertyException("CompOther", "HaveLYFiscal", 
				HaveLYFiscal, 
				btFromDisk.HaveLYFiscal);
		}
		
		HaveLYFiscal = btFromDisk.HaveLYFiscal; 
	}

	wasValueSet = GetOriginalFieldValue("HideProject", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HideProject;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HideProject))
	{
		if (wasValueSet && !object.Equals(HideProject, btFromDisk.HideProject))
		{
			throw new MergePropertyException("CompOther", "HideProject", 
				HideProject, 
				btFromDisk.HideProject);
		}
		
		HideProject = btFromDisk.HideProject; 
	}

	wasValueSet = GetOriginalFieldValue("HistLCYr", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HistLCYr;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HistLCYr))
	{
		if (wasValueSet && !object.Equals(HistLCYr, btFromDisk.HistLCYr))
		{
			throw new MergePropertyException("CompOther", "HistLCYr", 
				HistLCYr, 
				btFromDisk.HistLCYr);
		}
		
		HistLCYr = btFromDisk.HistLCYr; 
	}

	wasValueSet = GetOriginalFieldValue("HistMWarn", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HistMWarn;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HistMWarn))
	{
		if (wasValueSet && !object.Equals(HistMWarn, btFromDisk.HistMWarn))
		{
			throw new MergePropertyException("CompOther", "HistMWarn", 
				HistMWarn, 
				btFromDisk.HistMWarn);
		}
		
		HistMWarn = btFromDisk.HistMWarn; 
	}

	wasValueSet = GetOriginalFieldValue("HomeCurrencyID", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = HomeCurrencyID;
	}
	
	if (!object.Equals(previousValue, btFromDisk.HomeCurrencyID))
	{
		if (wasValueSet && !object.Equals(HomeCurrencyID, btFromDisk.HomeCurrencyID))
		{
			throw new MergePropertyException("CompOther", "HomeCurrencyID", 
				HomeCurrencyID, 
				btFromDisk.HomeCurrencyID);
		}
		
		HomeCurrencyID = btFromDisk.HomeCurrencyID; 
	}

	wasValueSet = GetOriginalFieldValue("IgnInvErr", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = IgnInvErr;
	}
	
	if (!object.Equals(previousValue, btFromDisk.IgnInvErr))
	{
		if (wasValueSet && !object.Equals(IgnInvErr, btFromDisk.IgnInvErr))
		{
			throw new MergePropertyException("CompOther", "IgnInvErr", 
				IgnInvErr, 
				btFromDisk.IgnInvErr);
		}
		
		IgnInvErr = btFromDisk.IgnInvErr; 
	}

	wasValueSet = GetOriginalFieldValue("InvFIFO", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = InvFIFO;
	}
	
	if (!object.Equals(previousValue, btFromDisk.InvFIFO))
	{
		if (wasValueSet && !object.Equals(InvFIFO, btFromDisk.InvFIFO))
		{
			throw new MergePropertyException("CompOther", "InvFIFO", 
				InvFIFO, 
				btFromDisk.InvFIFO);
		}
		
		InvFIFO = btFromDisk.InvFIFO; 
	}

	// A merged change here can flip item sorting and ConstructItemHeader ordering, because those
	// read InvWhichKey on each call.
	wasValueSet = GetOriginalFieldValue("InvWhichKey", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = InvWhichKey;
	}
	
	if (!object.Equals(previousValue, btFromDisk.InvWhichKey))
	{
		if (wasValueSet && !object.Equals(InvWhichKey, btFromDisk.InvWhichKey))
		{
			throw new MergePropertyException("CompOther", "InvWhichKey", 
				InvWhichKey, 
				btFromDisk.InvWhichKey);
		}
		
		InvWhichKey = btFromDisk.InvWhichKey; 
	}

	wasValueSet = GetOriginalFieldValue("UseLongDateInReport", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseLongDateInReport;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseLongDateInReport))
	{
		if (wasValueSet && !object.Equals(UseLongDateInReport, btFromDisk.UseLongDateInReport))
		{
			throw new MergePropertyException("CompOther", "UseLongDateInReport", 
				UseLongDateInReport, 
				btFromDisk.UseLongDateInReport);
		}
		
		UseLongDateInReport = btFromDisk.UseLongDateInReport; 
	}

	wasValueSet = GetOriginalFieldValue("UseLongDateOnScreen", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseLongDateOnScreen;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseLongDateOnScreen))
	{
		if (wasValueSet && !object.Equals(UseLongDateOnScreen, btFromDisk.UseLongDateOnScreen))
		{
			throw new MergePropertyException("CompOther", "UseLongDateOnScreen", 
				UseLongDateOnScreen, 
				btFromDisk.UseLongDateOnScreen);
		}
		
		UseLongDateOnScreen = btFromDisk.UseLongDateOnScreen; 
	}

	wasValueSet = GetOriginalFieldValue("LongDateFormat", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = LongDateFormat;
	}
	
	if (!object.Equals(previousValue, btFromDisk.LongDateFormat))
	{
		if (wasValueSet && !object.Equals(LongDateFormat, btFromDisk.LongDateFormat))
		{
			throw new MergePropertyException("CompOther", "LongDateFormat", 
				LongDateFormat, 
				btFromDisk.LongDateFormat);
		}
		
		LongDateFormat = btFromDisk.LongDateFormat; 
	}

	wasValueSet = GetOriginalFieldValue("AllowNegativeInventory", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AllowNegativeInventory;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AllowNegativeInventory))
	{
		if (wasValueSet && !object.Equals(AllowNegativeInventory, btFromDisk.AllowNegativeInventory))
		{
			throw new MergePropertyException("CompOther", "AllowNegativeInventory", 
				AllowNegativeInventory, 
				btFromDisk.AllowNegativeInventory);
		}
		
		AllowNegativeInventory = btFromDisk.AllowNegativeInventory; 
	}

	wasValueSet = GetOriginalFieldValue("PayTrnCat", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = PayTrnCat;
	}
	
	if (!object.Equals(previousValue, btFromDisk.PayTrnCat))
	{
		if (wasValueSet && !object.Equals(PayTrnCat, btFromDisk.PayTrnCat))
		{
			throw new MergePropertyException("CompOther", "PayTrnCat", 
				PayTrnCat, 
				btFromDisk.PayTrnCat);
		}
		
		PayTrnCat = btFromDisk.PayTrnCat; 
	}

	// PLok and the PLok_Date block after it are merged independently, so a conflict on the date
	// can still leave the flag already taken from disk.
	wasValueSet = GetOriginalFieldValue("PLok", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = PLok;
	}
	
	if (!object.Equals(previousValue, btFromDisk.PLok))
	{
		if (wasValueSet && !object.Equals(PLok, btFromDisk.PLok))
		{
			throw new MergePropertyException("CompOther", "PLok", 
				PLok, 
				btFromDisk.PLok);
		}
		
		PLok = btFromDisk.PLok; 
	}

	wasValueSet = GetOriginalFieldValue("PLok_Date", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = PLok_Date;
	}
	
	if (!object.Equals(previousValue, btFromDisk.PLok_Date))
	{
		if (wasValueSet && !object.Equals(PLok_Date, btFromDisk.PLok_Date))
		{
			throw new MergePropertyException("CompOther", "PLok_Date", 
				PLok_Date, 
				btFromDisk.PLok_Date);
		}
		
		PLok_Date = btFromDisk.PLok_Date; 
	}

	wasValueSet = GetOriginalFieldValue("PostFuture", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = PostFuture;
	}
	
	if (!object.Equals(previousValue, btFromDisk.PostFuture))
	{
		if (wasValueSet && !object.Equals(PostFuture, btFromDisk.PostFuture))
		{
			throw new MergePropertyException("CompOther", "PostFuture", 
				PostFuture, 
				btFromDisk.PostFuture);
		}
		
		PostFuture = btFromDisk.PostFuture; 
	}

	wasValueSet = GetOriginalFieldValue("ProjectBudgetPeriod", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ProjectBudgetPeriod;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ProjectBudgetPeriod))
	{
		if (wasValueSet && !object.Equals(ProjectBudgetPeriod, btFromDisk.ProjectBudgetPeriod))
		{
			throw new MergePropertyException("CompOther", "ProjectBudgetPeriod", 
				ProjectBudgetPeriod, 
				btFromDisk.ProjectBudgetPeriod);
		}
		
		ProjectBudgetPeriod = btFromDisk.ProjectBudgetPeriod; 
	}

	wasValueSet = GetOriginalFieldValue("RmtTrnCat", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = RmtTrnCat;
	}
	
	if (!object.Equals(previousValue, btFromDisk.RmtTrnCat))
	{
		if (wasValueSet && !object.Equals(RmtTrnCat, btFromDisk.RmtTrnCat))
		{
			throw new MergePropertyException("CompOther", "RmtTrnCat", 
				RmtTrnCat, 
				btFromDisk.RmtTrnCat);
		}
		
		RmtTrnCat = btFromDisk.RmtTrnCat; 
	}

	wasValueSet = GetOriginalFieldValue("SegANum", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = SegANum;
	}
	
	if (!object.Equals(previousValue, btFromDisk.SegANum))
	{
		if (wasValueSet && !object.Equals(SegANum, btFromDisk.SegANum))
		{
			throw new MergePropertyException("CompOther", "SegANum", 
				SegANum, 
				btFromDisk.SegANum);
		}
		
		SegANum = btFromDisk.SegANum; 
	}

	wasValueSet = GetOriginalFieldValue("ShipprTrk", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ShipprTrk;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ShipprTrk))
	{
		if (wasValueSet && !object.Equals(ShipprTrk, btFromDisk.ShipprTrk))
		{
			throw new MergePropertyException("CompOther", "ShipprTrk", 
				ShipprTrk, 
				btFromDisk.ShipprTrk);
		}
		
		ShipprTrk = btFromDisk.ShipprTrk; 
	}

	wasValueSet = GetOriginalFieldValue("ShortDateFormat", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ShortDateFormat;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ShortDateFormat))
	{
		if (wasValueSet && !object.Equals(ShortDateFormat, btFromDisk.ShortDateFormat))
		{
			throw new MergePropertyException("CompOther", "ShortDateFormat", 
				ShortDateFormat, 
				btFromDisk.ShortDateFormat);
		}
		
		ShortDateFormat = btFromDisk.ShortDateFormat; 
	}

	wasValueSet = GetOriginalFieldValue("ShortDateSeparator", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ShortDateSeparator;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ShortDateSeparator))
	{
		if (wasValueSet && !object.Equals(ShortDateSeparator, btFromDisk.ShortDateSeparator))
		{
			throw new MergePropertyException("CompOther", "ShortDateSeparator", 
				ShortDateSeparator, 
				btFromDisk.ShortDateSeparator);
		}
		
		ShortDateSeparator = btFromDisk.ShortDateSeparator; 
	}

	wasValueSet = GetOriginalFieldValue("ShowBiBtn", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ShowBiBtn;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ShowBiBtn))
	{
		if (wasValueSet && !object.Equals(ShowBiBtn, btFromDisk.ShowBiBtn))
		{
			throw new MergePropertyException("CompOther", "ShowBiBtn", 
				ShowBiBtn, 
				btFromDisk.ShowBiBtn);
		}
		
		ShowBiBtn = btFromDisk.ShowBiBtn; 
	}

	wasValueSet = GetOriginalFieldValue("ShowBiMsg", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ShowBiMsg;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ShowBiMsg))
	{
		if (wasValueSet && !object.Equals(ShowBiMsg, btFromDisk.ShowBiMsg))
		{
			throw new MergePropertyException("CompOther", "ShowBiMsg", 
				ShowBiMsg, 
				btFromDisk.ShowBiMsg);
		}
		
		ShowBiMsg = btFromDisk.ShowBiMsg; 
	}

	wasValueSet = GetOriginalFieldValue("ReportStartOfWeek", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ReportStartOfWeek;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ReportStartOfWeek))
	{
		if (wasValueSet && !object.Equals(ReportStartOfWeek, btFromDisk.ReportStartOfWeek))
		{
			throw new MergePropertyException("CompOther", "ReportStartOfWeek", 
				ReportStartOfWeek, 
				btFromDisk.ReportStartOfWeek);
		}
		
		ReportStartOfWeek = btFromDisk.ReportStartOfWeek; 
	}

	wasValueSet = GetOriginalFieldValue("TabProj", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = TabProj;
	}
	
	if (!object.Equals(previousValue, btFromDisk.TabProj))
	{
		if (wasValueSet && !object.Equals(TabProj, btFromDisk.TabProj))
		{
			throw new MergePropertyException("CompOther", "TabProj", 
				TabProj, 
				btFromDisk.TabProj);
		}
		
		TabProj = btFromDisk.TabProj; 
	}

	wasValueSet = GetOriginalFieldValue("TrackDuty", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = TrackDuty;
	}
	
	if (!object.Equals(previousValue, btFromDisk.TrackDuty))
	{
		if (wasValueSet && !object.Equals(TrackDuty, btFromDisk.TrackDuty))
		{
			throw new MergePropertyException("CompOther", "TrackDuty", 
				TrackDuty, 
				btFromDisk.TrackDuty);
		}
		
		TrackDuty = btFromDisk.TrackDuty; 
	}

	wasValueSet = GetOriginalFieldValue("UseCheque", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseCheque;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseCheque))
	{
		if (wasValueSet && !object.Equals(UseCheque, btFromDisk.UseCheque))
		{
			throw new MergePropertyException("CompOther", "UseCheque", 
				UseCheque, 
				btFromDisk.UseCheque);
		}
		
		UseCheque = btFromDisk.UseCheque; 
	}

	wasValueSet = GetOriginalFieldValue("UseDepartments", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseDepartments;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseDepartments))
	{
		if (wasValueSet && !object.Equals(UseDepartments, btFromDisk.UseDepartments))
		{
			throw new MergePropertyException("CompOther", "UseDepartments", 
				UseDepartments, 
				btFromDisk.UseDepartments);
		}
		
		UseDepartments = btFromDisk.UseDepartments; 
	}

	wasValueSet = GetOriginalFieldValue("UseForeignPrice", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseForeignPrice;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseForeignPrice))
	{
		if (wasValueSet && !object.Equals(UseForeignPrice, btFromDisk.UseForeignPrice))
		{
			throw new MergePropertyException("CompOther", "UseForeignPrice", 
				UseForeignPrice, 
				btFromDisk.UseForeignPrice);
		}
		
		UseForeignPrice = btFromDisk.UseForeignPrice; 
	}

	wasValueSet = GetOriginalFieldValue("UseInvCat", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseInvCat;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseInvCat))
	{
		if (wasValueSet && !object.Equals(UseInvCat, btFromDisk.UseInvCat))
		{
			throw new MergePropertyException("CompOther", "UseInvCat", 
				UseInvCat, 
				btFromDisk.UseInvCat);
		}
		
		UseInvCat = btFromDisk.UseInvCat; 
	}

	wasValueSet = GetOriginalFieldValue("UseInvLocations", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseInvLocations;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseInvLocations))
	{
		if (wasValueSet && !object.Equals(UseInvLocations, btFromDisk.UseInvLocations))
		{
			throw new MergePropertyException("CompOther", "UseInvLocations", 
				UseInvLocations, 
				btFromDisk.UseInvLocations);
		}
		
		UseInvLocations = btFromDisk.UseInvLocations; 
	}

	wasValueSet = GetOriginalFieldValue("UseMarkup", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseMarkup;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseMarkup))
	{
		if (wasValueSet && !object.Equals(UseMarkup, btFromDisk.UseMarkup))
		{
			throw new MergePropertyException("CompOther", "UseMarkup", 
				UseMarkup, 
				btFromDisk.UseMarkup);
		}
		
		UseMarkup = btFromDisk.UseMarkup; 
	}

	wasValueSet = GetOriginalFieldValue("UseMultiCurr", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = UseMultiCurr;
	}
	
	if (!object.Equals(previousValue, btFromDisk.UseMultiCurr))
	{
		if (wasValueSet && !object.Equals(UseMultiCurr, btFromDisk.UseMultiCurr))
		{
			throw new MergePropertyException("CompOther", "UseMultiCurr", 
				UseMultiCurr, 
				btFromDisk.UseMultiCurr);
		}
		
		UseMultiCurr = btFromDisk.UseMultiCurr; 
	}

	wasValueSet = GetOriginalFieldValue("Verify", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = Verify;
	}
	
	if (!object.Equals(previousValue, btFromDisk.Verify))
	{
		if (wasValueSet && !object.Equals(Verify, btFromDisk.Verify))
		{
			throw new MergePropertyException("CompOther", "Verify", 
				Verify, 
				btFromDisk.Verify);
		}
		
		Verify = btFromDisk.Verify; 
	}

	wasValueSet = GetOriginalFieldValue("WarnDist", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = WarnDist;
	}
	
	if (!object.Equals(previousValue, btFromDisk.WarnDist))
	{
		if (wasValueSet && !object.Equals(WarnDist, btFromDisk.WarnDist))
		{
			throw new MergePropertyException("CompOther", "WarnDist", 
				WarnDist, 
				btFromDisk.WarnDist);
		}
		
		WarnDist = btFromDisk.WarnDist; 
	}

	wasValueSet = GetOriginalFieldValue("WarnFutureTrans", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = WarnFutureTrans;
	}
	
	if (!object.Equals(previousValue, btFromDisk.WarnFutureTrans))
	{
		if (wasValueSet && !object.Equals(WarnFutureTrans, btFromDisk.WarnFutureTrans))
		{
			throw new MergePropertyException("CompOther", "WarnFutureTrans", 
				WarnFutureTrans, 
				btFromDisk.WarnFutureTrans);
		}
		
		WarnFutureTrans = btFromDisk.WarnFutureTrans; 
	}

	wasValueSet = GetOriginalFieldValue("ACEmpDet", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = ACEmpDet;
	}
	
	if (!object.Equals(previousValue, btFromDisk.ACEmpDet))
	{
		if (wasValueSet && !object.Equals(ACEmpDet, btFromDisk.ACEmpDet))
		{
			throw new MergePropertyException("CompOther", "ACEmpDet", 
				ACEmpDet, 
				btFromDisk.ACEmpDet);
		}
		
		ACEmpDet = btFromDisk.ACEmpDet; 
	}

	wasValueSet = GetOriginalFieldValue("InvSNum", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = InvSNum;
	}
	
	if (!object.Equals(previousValue, btFromDisk.InvSNum))
	{
		if (wasValueSet && !object.Equals(InvSNum, btFromDisk.InvSNum))
		{
			throw new MergePropertyException("CompOther", "InvSNum", 
				InvSNum, 
				btFromDisk.InvSNum);
		}
		
		InvSNum = btFromDisk.InvSNum; 
	}

	wasValueSet = GetOriginalFieldValue("IsStartedNewFiscYr", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = IsStartedNewFiscYr;
	}
	
	if (!object.Equals(previousValue, btFromDisk.IsStartedNewFiscYr))
	{
		if (wasValueSet && !object.Equals(IsStartedNewFiscYr, btFromDisk.IsStartedNewFiscYr))
		{
			throw new MergePropertyException("CompOther", "IsStartedNewFiscYr", 
				IsStartedNewFiscYr, 
				btFromDisk.IsStartedNewFiscYr);
		}
		
		IsStartedNewFiscYr = btFromDisk.IsStartedNewFiscYr; 
	}

	wasValueSet = GetOriginalFieldValue("IsAddExpToCusInv", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = IsAddExpToCusInv;
	}
	
	if (!object.Equals(previousValue, btFromDisk.IsAddExpToCusInv))
	{
		if (wasValueSet && !object.Equals(IsAddExpToCusInv, btFromDisk.IsAddExpToCusInv))
		{
			throw new MergePropertyException("CompOther", "IsAddExpToCusInv", 
				IsAddExpToCusInv, 
				btFromDisk.IsAddExpToCusInv);
		}
		
		IsAddExpToCusInv = btFromDisk.IsAddExpToCusInv; 
	}

	wasValueSet = GetOriginalFieldValue("AutoApplyBalanceToRetainedEarnings", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = AutoApplyBalanceToRetainedEarnings;
	}
	
	if (!object.Equals(previousValue, btFromDisk.AutoApplyBalanceToRetainedEarnings))
	{
		if (wasValueSet && !object.Equals(AutoApplyBalanceToRetainedEarnings, btFromDisk.AutoApplyBalanceToRetainedEarnings))
		{
			throw new MergePropertyException("CompOther", "AutoApplyBalanceToRetainedEarnings", 
				AutoApplyBalanceToRetainedEarnings, 
				btFromDisk.AutoApplyBalanceToRetainedEarnings);
		}
		
		AutoApplyBalanceToRetainedEarnings = btFromDisk.AutoApplyBalanceToRetainedEarnings; 
	}

	wasValueSet = GetOriginalFieldValue("BillingBossGuid", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BillingBossGuid;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BillingBossGuid))
	{
		if (wasValueSet && !object.Equals(BillingBossGuid, btFromDisk.BillingBossGuid))
		{
			throw new MergePropertyException("CompOther", "BillingBossGuid", 
				BillingBossGuid, 
				btFromDisk.BillingBossGuid);
		}
		
		BillingBossGuid = btFromDisk.BillingBossGuid; 
	}

	wasValueSet = GetOriginalFieldValue("BillingBossUserId", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = BillingBossUserId;
	}
	
	if (!object.Equals(previousValue, btFromDisk.BillingBossUserId))
	{
		if (wasValueSet && !object.Equals(BillingBossUserId, btFromDisk.BillingBossUserId))
		{
			throw new MergePropertyException("CompOther", "BillingBossUserId", 
				BillingBossUserId, 
				btFromDisk.BillingBossUserId);
		}
		
		BillingBossUserId = btFromDisk.BillingBossUserId; 
	}

	// This is the last field block. The blocks run in property-declaration order, so a new stored
	// property needs its own block here to be merged at all.
	wasValueSet = GetOriginalFieldValue("EmailInvoiceMethod", out previousValue);
	
	if (!wasValueSet)
	{
		previousValue = EmailInvoiceMethod;
	}
	
	if (!object.Equals(previousValue, btFromDisk.EmailInvoiceMethod))
	{
		if (wasValueSet && !object.Equals(EmailInvoiceMethod, btFromDisk.EmailInvoiceMethod))
		{
			throw new MergePropertyException("CompOther", "EmailInvoiceMethod", 
				EmailInvoiceMethod, 
				btFromDisk.EmailInvoiceMethod);
		}
		
		EmailInvoiceMethod = btFromDisk.EmailInvoiceMethod; 
	}


	#endregion
	
	// Field conflicts throw whatever throwIfMergeRequired says. That flag is only passed on to
	// PerformSpecialMerging, which runs after every field block has finished without a conflict.
	PerformSpecialMerging(fromDisk, throwIfMergeRequired);
}




/// <summary>
/// The new entity is loaded from storage with this entity's key, so it reflects the saved row, not
/// this object's unsaved edits.
/// </summary>
protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
{
	CompOther newEntity = new CompOther();
	newEntity.LoadByKey(DHO.Key);
	return newEntity;
}


		/// <summary>
		/// This calls the base key-based load explicitly, skipping the Load() and Load(int)
		/// overrides and their empty-name PostPropertySet notification.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		
		
		/// <summary>
		/// The return value is the DLO's result. A DatabaseException is rethrown inside a
		/// transaction so the transaction owner sees it. Outside a transaction it goes to
		/// DomainExceptionHandler, and if the handler returns, the method returns 0.
		/// </summary>
		public static int DeleteAll()
		{
			int rtn = 0; 
			try 
			{ 
				rtn = CompOtherDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation); 
			} 				
			catch(DatabaseException ex) 
			{ 
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
					throw; 
				else DomainExceptionHandler.HandleException(ex);
			} 
			return rtn;
		}
		
		
			/// <summary>
			/// This uses the same error policy as DeleteAll, so a handled error outside a
			/// transaction returns a count of 0, which callers cannot tell apart from an empty
			/// table.
			/// </summary>
			public static long CountAll()
		{
			long rtn = 0;
			try 
			{ 
				rtn = CompOtherDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation); 
			} 				
			catch(DatabaseException ex) 
			{ 
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
					throw; 
				else DomainExceptionHandler.HandleException(ex);
			} 
			return rtn;
		}

		/// <summary>
		/// A handled database error outside a transaction returns false, the same result as "no
		/// rows".
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool rtn = false;
			try 
			{ 
				rtn = CompOtherDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation); 
			} 				
			catch(DatabaseException ex) 
			{ 
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
					throw; 
				else DomainExceptionHandler.HandleException(ex);
			} 
			return rtn;
		}
		

		/// <summary>
		/// One key is wrapped in a one-element array because DeleteKeys takes a batch. The error
		/// policy matches the other static helpers.
		/// </summary>
		public static void Delete(int compId)
		{	
			try 
			{ 
				CompOtherDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(compId)}, ConnectionManager.Instance.GlobalOperation); 
			} 				
			catch(DatabaseException ex) 
			{ 
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
					throw; 
				else DomainExceptionHandler.HandleException(ex);
			} 
		}
		
		/// <summary>
		/// TryLoad's boolean result is passed through, and the PostPropertySet notification is sent
		/// only when a row was loaded.
		/// </summary>
		public bool Load(int compId)
		{
        bool rtn = TryLoad(new KeyInfo<int>(compId));
        if (rtn) PostPropertySet(string.Empty, null);
        return rtn;
		}
		
        
        /// <summary>
        /// Unlike Load(int), this uses the base load directly and sends the notification whenever
        /// that call returns. If the load throws, the notification is skipped.
        /// </summary>
        public void LoadExists(int compId)
        {
   			base.Load(new KeyInfo<int>(compId));
   		    PostPropertySet(string.Empty, null);
   		}
   		
		/// <summary>
		/// The existence check is delegated to the base DoesEntityExist with this class's DLO. A
		/// handled error outside a transaction returns false.
		/// </summary>
		public static bool DoesExist(int compId)
		{
			bool rtn = false;
			try
			{
				rtn = DoesEntityExist(new KeyInfo<int>(compId), CompOtherDLO.Instance, ConnectionManager.Instance.GlobalOperation); ;
			}
			catch(DatabaseException ex) 
			{ 
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
					throw; 
				else DomainExceptionHandler.HandleException(ex); 
			}
			return rtn;
		}


		/// <summary>
		/// This deletes every row the filter selects on the global operation, with the same
		/// rethrow-in-transaction policy as the other helpers.
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				CompOtherDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else DomainExceptionHandler.HandleException(ex);
			}
		}
		
		/// <summary>
		/// Handlers go into Entity's static registry under typeof(CompOther), so they apply to
		/// saves of any CompOther instance. Unsubscribing needs the same delegate that was added.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler CompOtherSaved 
		{	 
			add 
			{		 
				Entity.AddStaticSavedEventHandler(value, typeof(CompOther));		 
			}
			remove 
			{					
				Entity.RemoveStaticSavedEventHandler(value, typeof(CompOther));
			}	
		}
		
		/// <summary>
		/// This works like CompOtherSaved but registers in the static deleted-event registry, again
		/// keyed by typeof(CompOther).
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler CompOtherDeleted 
		{	 
			add 
			{		 
				Entity.AddStaticDeletedEventHandler(value, typeof(CompOther)); 
			}
			remove 
			{					
				Entity.RemoveStaticDeletedEventHandler(value, typeof(CompOther));
			}	
		}

		
		#endregion
	}
}
