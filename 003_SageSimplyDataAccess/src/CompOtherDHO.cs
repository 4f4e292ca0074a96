/*
 * Holds one company's miscellaneous settings as a serializable value object: numeric codes, flags,
 * backup schedule data, date display choices, budget periods and a few identifiers. Each public
 * property reads or writes exactly one private field with no validation, so whatever a caller
 * assigns is stored and returned unchanged. Identity comes from the Key property, which is built
 * only from CompId, while Equals compares every field after the base class check passes. Cloning
 * and hashing are handed to the base class, and CreateNewRevision supplies the revision type used
 * for this object.
 */
namespace Sage.Simply.DataAccess
{
	using System;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataTypes;

	#region CompOtherDHO
	/// <summary>
	/// The Serializable attribute only works if every field type can be serialized; the fields
	/// below are all Int16, Int32, bool, String, DateTime? or the ProjAllocMethod enum, so any new
	/// field should keep to serializable types.
	/// </summary>
	[Serializable()]
	public class CompOtherDHO : CompanySettingDHO
	{
		#region Constructors

		/// <summary>
		/// Leaves every field at its declared default: zero for Int16 and Int32, false for bool,
		/// null for the DateTime? fields, the zero value of ProjAllocMethod, and string.Empty for
		/// the three string fields with initializers.
		/// </summary>
		public CompOtherDHO()
		{
		}

		public CompOtherDHO(int compId)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// The Int16 properties from here on store whatever value is assigned, negative numbers
		/// included, because the setters do no range checks; ACAcctRec set to -1 reads back as -1.
		/// </summary>
		public Int16 ACAcctRec
		{
			get
			{
				return m_aCAcctRec;
			}
			set
			{
				m_aCAcctRec = value;
			}
		}
		public Int16 ACActHist
		{
			get
			{
				return m_aCActHist;
			}
			set
			{
				m_aCActHist = value;
			}
		}
		public bool AcctInRpt
		{
			get
			{
				return m_acctInRpt;
			}
			set
			{
				m_acctInRpt = value;
			}
		}
		public bool AcctInTrn
		{
			get
			{
				return m_acctInTrn;
			}
			set
			{
				m_acctInTrn = value;
			}
		}
		public Int16 ACDSlip
		{
			get
			{
				return m_aCDSlip;
			}
			set
			{
				m_aCDSlip = value;
			}
		}
		public Int16 ACInvLU
		{
			get
			{
				return m_aCInvLU;
			}
			set
			{
				m_aCInvLU = value;
			}
		}
		public Int16 ACInvTrk
		{
			get
			{
				return m_aCInvTrk;
			}
			set
			{
				m_aCInvTrk = value;
			}
		}
		public Int16 ACMiscBLU
		{
			get
			{
				return m_aCMiscBLU;
			}
			set
			{
				m_aCMiscBLU = value;
			}
		}
		public Int16 ACNotes
		{
			get
			{
				return m_aCNotes;
			}
			set
			{
				m_aCNotes = value;
			}
		}
		public Int16 ACPdVCen
		{
			get
			{
				return m_aCPdVCen;
			}
			set
			{
				m_aCPdVCen = value;
			}
		}
		public Int16 ACRemitLU
		{
			get
			{
				return m_aCRemitLU;
			}
			set
			{
				m_aCRemitLU = value;
			}
		}
		public Int16 ACStmtDwn
		{
			get
			{
				return m_aCStmtDwn;
			}
			set
			{
				m_aCStmtDwn = value;
			}
		}
		public Int16 ActHistSt
		{
			get
			{
				return m_actHistSt;
			}
			set
			{
				m_actHistSt = value;
			}
		}
		/// <summary>
		/// The property name and the backing field name differ here (AcctNumLen uses m_actNumLen),
		/// so check the Member Variables region before adding a field or editing the matching
		/// Equals check.
		/// </summary>
		public Int16 AcctNumLen
		{
			get
			{
				return m_actNumLen;
			}
			set
			{
				m_actNumLen = value;
			}
		}
		public Int16 ACTSlipLU
		{
			get
			{
				return m_aCTSlipLU;
			}
			set
			{
				m_aCTSlipLU = value;
			}
		}
		public Int16 BackupSeq
		{
			get
			{
				return m_backupSeq;
			}
			set
			{
				m_backupSeq = value;
			}
		}
		/// <summary>
		/// BackupOnClose is stored in m_bkupClose; the public name does not follow the field name,
		/// which matters when matching properties to the checks in Equals.
		/// </summary>
		public bool BackupOnClose
		{
			get
			{
				return m_bkupClose;
			}
			set
			{
				m_bkupClose = value;
			}
		}
		/// <summary>
		/// Starts as string.Empty rather than null, so a freshly built object returns an empty
		/// string; a caller can still assign null, and Equals treats two nulls as equal.
		/// </summary>
		public String BkupFile
		{
			get
			{
				return m_bkupFile;
			}
			set
			{
				m_bkupFile = value;
			}
		}
		public Int16 BkupFrq
		{
			get
			{
				return m_bkupFrq;
			}
			set
			{
				m_bkupFrq = value;
			}
		}
		public Int16 BkupHour
		{
			get
			{
				return m_bkupHour;
			}
			set
			{
				m_bkupHour = value;
			}
		}
		/// <summary>
		/// Nullable, so null means no value has been set, and this is also the default.
		/// Object.Equals in Equals treats null and null as equal, and null against any date as
		/// unequal.
		/// </summary>
		public DateTime? BkupLast
		{
			get
			{
				return m_bkupLast;
			}
			set
			{
				m_bkupLast = value;
			}
		}
		public Int16 BkupMin
		{
			get
			{
				return m_bkupMin;
			}
			set
			{
				m_bkupMin = value;
			}
		}
		public Int16 BkupNDay
		{
			get
			{
				return m_bkupNDay;
			}
			set
			{
				m_bkupNDay = value;
			}
		}
		/// <summary>
		/// Also nullable and null by default; it is compared by value in Equals in the same way as
		/// BkupLast.
		/// </summary>
		public DateTime? BkupSys
		{
			get
			{
				return m_bkupSys;
			}
			set
			{
				m_bkupSys = value;
			}
		}
		public bool Bool1
		{
			get
			{
				return m_bool1;
			}
			set
			{
				m_bool1 = value;
			}
		}
		public bool BudgetGL
		{
			get
			{
				return m_budgetGL;
			}
			set
			{
				m_budgetGL = value;
			}
		}
		public bool BudgetPrj
		{
			get
			{
				return m_budgetPrj;
			}
			set
			{
				m_budgetPrj = value;
			}
		}
		/// <summary>
		/// IsCashAccounting reads and writes m_cash; the longer public name has no matching field
		/// name.
		/// </summary>
		public bool IsCashAccounting
		{
			get
			{
				return m_cash;
			}
			set
			{
				m_cash = value;
			}
		}
		public bool CashVAT
		{
			get
			{
				return m_cashVAT;
			}
			set
			{
				m_cashVAT = value;
			}
		}
		public bool CentsWord
		{
			get
			{
				return m_centsWord;
			}
			set
			{
				m_centsWord = value;
			}
		}
		public bool Challan
		{
			get
			{
				return m_challan;
			}
			set
			{
				m_challan = value;
			}
		}
		public bool ChqAsSrce
		{
			get
			{
				return m_chqAsSrce;
			}
			set
			{
				m_chqAsSrce = value;
			}
		}
		public bool ClearedJE
		{
			get
			{
				return m_clearedJE;
			}
			set
			{
				m_clearedJE = value;
			}
		}
		public Int16 ClrRQMths
		{
			get
			{
				return m_clrRQMths;
			}
			set
			{
				m_clrRQMths = value;
			}
		}
		public bool Compact
		{
			get
			{
				return m_compact;
			}
			set
			{
				m_compact = value;
			}
		}
		/// <summary>
		/// CompId is the only value the Key property uses, so two instances with the same CompId
		/// share a key even when all their other settings differ.
		/// </summary>
		public Int32 CompId
		{
			get
			{
				return m_compId;
			}
			set
			{
				m_compId = value;
			}
		}
		/// <summary>
		/// CurrCalYear is backed by m_currCalYr and DaysInFuture below by m_dayFuture; like the
		/// other Int16 values, both accept any Int16.
		/// </summary>
		public Int16 CurrCalYear
		{
			get
			{
				return m_currCalYr;
			}
			set
			{
				m_currCalYr = value;
			}
		}
		/// <summary>
		/// Defaults to string.Empty. It is compared with Object.Equals, which for strings is an
		/// ordinal, case-sensitive comparison, so "A" and "a" make two objects unequal.
		/// </summary>
		public String CurrURL
		{
			get
			{
				return m_currURL;
			}
			set
			{
				m_currURL = value;
			}
		}
		public Int16 DaysInFuture
		{
			get
			{
				return m_dayFuture;
			}
			set
			{
				m_dayFuture = value;
			}
		}
		public Int16 DDeposits
		{
			get
			{
				return m_dDeposits;
			}
			set
			{
				m_dDeposits = value;
			}
		}
		public bool EmailPDF
		{
			get
			{
				return m_emailPDF;
			}
			set
			{
				m_emailPDF = value;
			}
		}
		public bool EnableInvoiceLookup
		{
			get
			{
				return m_enableLU;
			}
			set
			{
				m_enableLU = value;
			}
		}
		/// <summary>
		/// Typed as the ProjAllocMethod enum and backed by m_gJDist; an undefined numeric value
		/// cast to the enum is stored as given, since the setter does not check it.
		/// </summary>
		public ProjAllocMethod GJProjAllocMethod
		{
			get
			{
				return m_gJDist;
			}
			set
			{
				m_gJDist = value;
			}
		}
		/// <summary>
		/// AcctBudgetPeriod maps to m_gLBdgtPrd and ProjectBudgetPeriod maps to m_prjBgtPrd; both
		/// are plain Int16 values stored without checks.
		/// </summary>
		public Int16 AcctBudgetPeriod
		{
			get
			{
				return m_gLBdgtPrd;
			}
			set
			{
				m_gLBdgtPrd = value;
			}
		}
		public bool HaveLYCalendar
		{
			get
			{
				return m_haveLYCal;
			}
			set
			{
				m_haveLYCal = value;
			}
		}
		public bool HaveLYFiscal
		{
			get
			{
				return m_haveLYFis;
			}
			set
			{
				m_haveLYFis = value;
			}
		}
		public bool HideProject
		{
			get
			{
				return m_hideProj;
			}
			set
			{
				m_hideProj = value;
			}
		}
		public Int16 HistLCYr
		{
			get
			{
				return m_histLCYr;
			}
			set
			{
				m_histLCYr = value;
			}
		}
		public bool HistMWarn
		{
			get
			{
				return m_histMWarn;
			}
			set
			{
				m_histMWarn = value;
			}
		}
		/// <summary>
		/// An Int32 held in m_hmCurrId; it is the only Int32 besides CompId and BillingBossUserId.
		/// </summary>
		public Int32 HomeCurrencyID
		{
			get
			{
				return m_hmCurrId;
			}
			set
			{
				m_hmCurrId = value;
			}
		}
		public bool IgnInvErr
		{
			get
			{
				return m_ignInvErr;
			}
			set
			{
				m_ignInvErr = value;
			}
		}
		public bool InvFIFO
		{
			get
			{
				return m_invFIFO;
			}
			set
			{
				m_invFIFO = value;
			}
		}
		/// <summary>
		/// InvWhichKey is backed by m_invSrtKey, so the field name and the property name describe
		/// different things; go by the mapping shown here.
		/// </summary>
		public Int16 InvWhichKey
		{
			get
			{
				return m_invSrtKey;
			}
			set
			{
				m_invSrtKey = value;
			}
		}
		/// <summary>
		/// The two long date flags and the LongDateFormat, ShortDateFormat and ShortDateSeparator
		/// values are kept separately; nothing in this class ties them together or checks that they
		/// agree.
		/// </summary>
		public bool UseLongDateInReport
		{
			get
			{
				return m_lngDtRpt;
			}
			set
			{
				m_lngDtRpt = value;
			}
		}
		public bool UseLongDateOnScreen
		{
			get
			{
				return m_lngDtScr;
			}
			set
			{
				m_lngDtScr = value;
			}
		}
		public Int16 LongDateFormat
		{
			get
			{
				return m_longFmt;
			}
			set
			{
				m_longFmt = value;
			}
		}
		public bool AllowNegativeInventory
		{
			get
			{
				return m_negInv;
			}
			set
			{
				m_negInv = value;
			}
		}
		public Int16 PayTrnCat
		{
			get
			{
				return m_payTrnCat;
			}
			set
			{
				m_payTrnCat = value;
			}
		}
		public bool PLok
		{
			get
			{
				return m_pLok;
			}
			set
			{
				m_pLok = value;
			}
		}
		/// <summary>
		/// PLok_Date is backed by m_pLok1, a nullable date kept apart from the PLok flag; setting
		/// one does not change the other.
		/// </summary>
		public DateTime? PLok_Date
		{
			get
			{
				return m_pLok1;
			}
			set
			{
				m_pLok1 = value;
			}
		}
		public bool PostFuture
		{
			get
			{
				return m_postFtr;
			}
			set
			{
				m_postFtr = value;
			}
		}
		public Int16 ProjectBudgetPeriod
		{
			get
			{
				return m_prjBgtPrd;
			}
			set
			{
				m_prjBgtPrd = value;
			}
		}
		public Int16 RmtTrnCat
		{
			get
			{
				return m_rmtTrnCat;
			}
			set
			{
				m_rmtTrnCat = value;
			}
		}
		public bool SegANum
		{
			get
			{
				return m_segANum;
			}
			set
			{
				m_segANum = value;
			}
		}
		public bool ShipprTrk
		{
			get
			{
				return m_shipprTrk;
			}
			set
			{
				m_shipprTrk = value;
			}
		}
		public Int16 ShortDateFormat
		{
			get
			{
				return m_shortFmt;
			}
			set
			{
				m_shortFmt = value;
			}
		}
		public Int16 ShortDateSeparator
		{
			get
			{
				return m_shortSep;
			}
			set
			{
				m_shortSep = value;
			}
		}
		public bool ShowBiBtn
		{
			get
			{
				return m_showBiBtn;
			}
			set
			{
				m_showBiBtn = value;
			}
		}
		public bool ShowBiMsg
		{
			get
			{
				return m_showBiMsg;
			}
			set
			{
				m_showBiMsg = value;
			}
		}
		/// <summary>
		/// ReportStartOfWeek stores its Int16 in m_startWeek with no check that the value is a
		/// valid day code.
		/// </summary>
		public Int16 ReportStartOfWeek
		{
			get
			{
				return m_startWeek;
			}
			set
			{
				m_startWeek = value;
			}
		}
		public bool TabProj
		{
			get
			{
				return m_tabProj;
			}
			set
			{
				m_tabProj = value;
			}
		}
		public bool TrackDuty
		{
			get
			{
				return m_trackDuty;
			}
			set
			{
				m_trackDuty = value;
			}
		}
		public bool UseCheque
		{
			get
			{
				return m_useCheque;
			}
			set
			{
				m_useCheque = value;
			}
		}
		public bool UseDepartments
		{
			get
			{
				return m_useDept;
			}
			set
			{
				m_useDept = value;
			}
		}
		public bool UseForeignPrice
		{
			get
			{
				return m_useForPrc;
			}
			set
			{
				m_useForPrc = value;
			}
		}
		public bool UseInvCat
		{
			get
			{
				return m_useInvCat;
			}
			set
			{
				m_useInvCat = value;
			}
		}
		public bool UseInvLocations
		{
			get
			{
				return m_useInvLoc;
			}
			set
			{
				m_useInvLoc = value;
			}
		}
		public bool UseMarkup
		{
			get
			{
				return m_useMarkup;
			}
			set
			{
				m_useMarkup = value;
			}
		}
		public bool UseMultiCurr
		{
			get
			{
				return m_useMCurr;
			}
			set
			{
				m_useMCurr = value;
			}
		}
		public bool Verify
		{
			get
			{
				return m_verify;
			}
			set
			{
				m_verify = value;
			}
		}
		public bool WarnDist
		{
			get
			{
				return m_warnDist;
			}
			set
			{
				m_warnDist = value;
			}
		}
		public bool WarnFutureTrans
		{
			get
			{
				return m_warnFtrTr;
			}
			set
			{
				m_warnFtrTr = value;
			}
		}
		public Int16 ACEmpDet
		{
			get
			{
				return m_ACEmpDet;
			}
			set
			{
				m_ACEmpDet = value;
			}
		}
		public bool InvSNum
		{
			get
			{
				return m_invSNum;
			}
			set
			{
				m_invSNum = value;
			}
		}
		/// <summary>
		/// IsStartedNewFiscYr maps to m_newFisc and IsAddExpToCusInv below maps to m_addExpCusInv.
		/// </summary>
		public bool IsStartedNewFiscYr
		{
			get
			{
				return m_newFisc;
			}
			set
			{
				m_newFisc = value;
			}
		}
		public bool IsAddExpToCusInv
		{
			get
			{
				return m_addExpCusInv;
			}
			set
			{
				m_addExpCusInv = value;
			}
		}
		/// <summary>
		/// Backed by m_balRetain; the long public name and the short field name refer to the same
		/// flag.
		/// </summary>
		public bool AutoApplyBalanceToRetainedEarnings
		{
			get
			{
				return m_balRetain;
			}
			set
			{
				m_balRetain = value;
			}
		}
		/// <summary>
		/// Held as a String, not a Guid, and starts as string.Empty, so no format is checked on
		/// assignment.
		/// </summary>
		public String BillingBossGuid
		{
			get
			{
				return m_BBGuid;
			}
			set
			{
				m_BBGuid = value;
			}
		}
		public Int32 BillingBossUserId
		{
			get
			{
				return m_BBUserId;
			}
			set
			{
				m_BBUserId = value;
			}
		}
		/// <summary>
		/// EmailInvoiceMethod is an Int16 code in m_EmailInv; any Int16 is accepted.
		/// </summary>
		public Int16 EmailInvoiceMethod
		{
			get
			{
				return m_EmailInv;
			}
			set
			{
				m_EmailInv = value;
			}
		}
		#endregion

		#region Public Methods

		#region KeyInfo

		/// <summary>
		/// Returns a new KeyInfo&lt;int&gt; on every read, built from CompId alone, so the key
		/// follows CompId if CompId changes after the object is created.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo<int>(this.CompId);
			}
		}

		#endregion

		#region Override

		/// <summary>
		/// Runs the base class check first and then compares each field declared in this class,
		/// returning false at the first difference. A field added to the class must also get a
		/// check here, or two objects that differ only in that field will compare equal.
		/// </summary>
		public override bool Equals(Object o)
		{
			// False if object ref., etc. are different.
			if (base.Equals(o) == false)
				return false;

			// This cast runs only after base.Equals has returned true; if o were not a
			// CompOtherDHO, the cast would throw InvalidCastException.
			CompOtherDHO myObj = (CompOtherDHO)o;

			// Have to do every property because of the way null is handled

			if (Object.Equals(
				this.m_aCAcctRec,
				myObj.m_aCAcctRec)== false )
				return false;
			if (Object.Equals(
				this.m_aCActHist,
				myObj.m_aCActHist)== false )
				return false;
			if (Object.Equals(
				this.m_acctInRpt,
				myObj.m_acctInRpt)== false )
				return false;
			if (Object.Equals(
				this.m_acctInTrn,
				myObj.m_acctInTrn)== false )
				return false;
			if (Object.Equals(
				this.m_aCDSlip,
				myObj.m_aCDSlip)== false )
				return false;
			if (Object.Equals(
				this.m_aCInvLU,
				myObj.m_aCInvLU)== false )
				return false;
			if (Object.Equals(
				this.m_aCInvTrk,
				myObj.m_aCInvTrk)== false )
				return false;
			if (Object.Equals(
				this.m_aCMiscBLU,
				myObj.m_aCMiscBLU)== false )
				return false;
			if (Object.Equals(
				this.m_aCNotes,
				myObj.m_aCNotes)== false )
				return false;
			if (Object.Equals(
				this.m_aCPdVCen,
				myObj.m_aCPdVCen)== false )
				return false;
			if (Object.Equals(
				this.m_aCRemitLU,
				myObj.m_aCRemitLU)== false )
				return false;
			if (Object.Equals(
				this.m_aCStmtDwn,
				myObj.m_aCStmtDwn)== false )
				return false;
			if (Object.Equals(
				this.m_actHistSt,
				myObj.m_actHistSt)== false )
				return false;
			if (Object.Equals(
				this.m_actNumLen,
				myObj.m_actNumLen)== false )
				return false;
			if (Object.Equals(
				this.m_aCTSlipLU,
				myObj.m_aCTSlipLU)== false )
				return false;
			if (Object.Equals(
				this.m_backupSeq,
				myObj.m_backupSeq)== false )
				return false;
			if (Object.Equals(
				this.m_bkupClose,
				myObj.m_bkupClose)== false )
				return false;
			// For String fields Object.Equals returns true when both are null or both hold the
			// same characters, so string.Empty and null count as different.
			if (Object.Equals(
				this.m_bkupFile,
				myObj.m_bkupFile)== false )
				return false;
			if (Object.Equals(
				this.m_bkupFrq,
				myObj.m_bkupFrq)== false )
				return false;
			if (Object.Equals(
				this.m_bkupHour,
				myObj.m_bkupHour)== false )
				return false;
			// For DateTime? fields, two nulls are equal, a null and a date are not, and two dates
			// must match down to the tick.
			if (Object.Equals(
				this.m_bkupLast,
				myObj.m_bkupLast)== false )
				return false;
			if (Object.Equals(
				this.m_bkupMin,
				myObj.m_bkupMin)== false )
				return false;
			if (Object.Equals(
				this.m_bkupNDay,
				myObj.m_bkupNDay)== false )
				return false;
			if (Object.Equals(
				this.m_bkupSys,
				myObj.m_bkupSys)== false )
				return false;
			if (Object.Equals(
				this.m_bool1,
				myObj.m_bool1)== false )
				return false;
			if (Object.Equals(
				this.m_budgetGL,
				myObj.m_budgetGL)== false )
				return false;
			if (Object.Equals(
				this.m_budgetPrj,
				myObj.m_budgetPrj)== false )
				return false;
			if (Object.Equals(
				this.m_cash,
				myObj.m_cash)== false )
				return false;
			if (Object.Equals(
				this.m_cashVAT,
				myObj.m_cashVAT)== false )
				return false;
			if (Object.Equals(
				this.m_centsWord,
				myObj.m_centsWord)== false )
				return false;
			if (Object.Equals(
				this.m_challan,
				myObj.m_challan)== false )
				return false;
			if (Object.Equals(
				this.m_chqAsSrce,
				myObj.m_chqAsSrce)== false )
				return false;
			if (Object.Equals(
				this.m_clearedJE,
				myObj.m_clearedJE)== false )
				return false;
			if (Object.Equals(
				this.m_clrRQMths,
				myObj.m_clrRQMths)== false )
				return false;
			if (Object.Equals(
				this.m_compact,
				myObj.m_compact)== false )
				return false;
			// CompId is compared here as an ordinary field, in addition to whatever the base class
			// compares.
			if (Object.Equals(
				this.m_compId,
				myObj.m_compId)== false )
				return false;
			if (Object.Equals(
				this.m_currCalYr,
				myObj.m_currCalYr)== false )
				return false;
			if (Object.Equals(
				this.m_currURL,
				myObj.m_currURL)== false )
				return false;
			if (Object.Equals(
				this.m_dayFuture,
				myObj.m_dayFuture)== false )
				return false;
			if (Object.Equals(
				this.m_dDeposits,
				myObj.m_dDeposits)== false )
				return false;
			if (Object.Equals(
				this.m_emailPDF,
				myObj.m_emailPDF)== false )
				return false;
			if (Object.Equals(
				this.m_enableLU,
				myObj.m_enableLU)== false )
				return false;
			// The enum field is boxed and compared by its underlying value.
			if (Object.Equals(
				this.m_gJDist,
				myObj.m_gJDist)== false )
				return false;
			if (Object.Equals(
				this.m_gLBdgtPrd,
				myObj.m_gLBdgtPrd)== false )
				return false;
			if (Object.Equals(
				this.m_haveLYCal,
				myObj.m_haveLYCal)== false )
				return false;
			if (Object.Equals(
				this.m_haveLYFis,
				myObj.m_haveLYFis)== false )
				return false;
			if (Object.Equals(
				this.m_hideProj,
				myObj.m_hideProj)== false )
				return false;
			if (Object.Equals(
				this.m_histLCYr,
				myObj.m_histLCYr)== false )
				return false;
			if (Object.Equals(
				this.m_histMWarn,
				myObj.m_histMWarn)== false )
				return false;
			if (Object.Equals(
				this.m_hmCurrId,
				myObj.m_hmCurrId)== false )
				return false;
			if (Object.Equals(
				this.m_ignInvErr,
				myObj.m_ignInvErr)== false )
				return false;
			if (Object.Equals(
				this.m_invFIFO,
				myObj.m_invFIFO)== false )
				return false;
			if (Object.Equals(
				this.m_invSrtKey,
				myObj.m_invSrtKey)== false )
				return false;
			if (Object.Equals(
				this.m_lngDtRpt,
				myObj.m_lngDtRpt)== false )
				return false;
			if (Object.Equals(
				this.m_lngDtScr,
				myObj.m_lngDtScr)== false )
				return false;
			if (Object.Equals(
				this.m_longFmt,
				myObj.m_longFmt)== false )
				return false;
			if (Object.Equals(
				this.m_negInv,
				myObj.m_negInv)== false )
				return false;
			if (Object.Equals(
				this.m_payTrnCat,
				myObj.m_payTrnCat)== false )
				return false;
			if (Object.Equals(
				this.m_pLok,
				myObj.m_pLok)== false )
				return false;
			if (Object.Equals(
				this.m_pLok1,
				myObj.m_pLok1)== false )
				return false;
			if (Object.Equals(
				this.m_postFtr,
				myObj.m_postFtr)== false )
				return false;
			if (Object.Equals(
				this.m_prjBgtPrd,
				myObj.m_prjBgtPrd)== false )
				return false;
			if (Object.Equals(
				this.m_rmtTrnCat,
				myObj.m_rmtTrnCat)== false )
				return false;
			if (Object.Equals(
				this.m_segANum,
				myObj.m_segANum)== false )
				return false;
			if (Object.Equals(
				this.m_shipprTrk,
				myObj.m_shipprTrk)== false )
				return false;
			if (Object.Equals(
				this.m_shortFmt,
				myObj.m_shortFmt)== false )
				return false;
			if (Object.Equals(
				this.m_shortSep,
				myObj.m_shortSep)== false )
				return false;
			if (Object.Equals(
				this.m_showBiBtn,
				myObj.m_showBiBtn)== false )
				return false;
			if (Object.Equals(
				this.m_showBiMsg,
				myObj.m_showBiMsg)== false )
				return false;
			if (Object.Equals(
				this.m_startWeek,
				myObj.m_startWeek)== false )
				return false;
			if (Object.Equals(
				this.m_tabProj,
				myObj.m_tabProj)== false )
				return false;
			if (Object.Equals(
				this.m_trackDuty,
				myObj.m_trackDuty)== false )
				return false;
			if (Object.Equals(
				this.m_useCheque,
				myObj.m_useCheque)== false )
				return false;
			if (Object.Equals(
				this.m_useDept,
				myObj.m_useDept)== false )
				return false;
			if (Object.Equals(
				this.m_useForPrc,
				myObj.m_useForPrc)== false )
				return false;
			if (Object.Equals(
				this.m_useInvCat,
				myObj.m_useInvCat)== false )
				return false;
			if (Object.Equals(
				this.m_useInvLoc,
				myObj.m_useInvLoc)== false )
				return false;
			if (Object.Equals(
				this.m_useMarkup,
				myObj.m_useMarkup)== false )
				return false;
			if (Object.Equals(
				this.m_useMCurr,
				myObj.m_useMCurr)== false )
				return false;
			if (Object.Equals(
				this.m_verify,
				myObj.m_verify)== false )
				return false;
			if (Object.Equals(
				this.m_warnDist,
				myObj.m_warnDist)== false )
				return false;
			if (Object.Equals(
				this.m_warnFtrTr,
				myObj.m_warnFtrTr)== false )
				return false;
			if (Object.Equals(
				this.m_ACEmpDet,
				myObj.m_ACEmpDet)== false )
				return false;
			if (Object.Equals(
				this.m_invSNum,
				myObj.m_invSNum)== false )
				return false;
			if (Object.Equals(
				this.m_newFisc,
				myObj.m_newFisc)== false )
				return false;
			if (Object.Equals(
				this.m_addExpCusInv,
				myObj.m_addExpCusInv)== false )
				return false;
			if (Object.Equals(
				this.m_balRetain,
				myObj.m_balRetain)== false )
				return false;
			if (Object.Equals(
				this.m_BBGuid,
				myObj.m_BBGuid)== false )
				return false;
			if (Object.Equals(
				this.m_BBUserId,
				myObj.m_BBUserId)== false )
				return false;
			if (Object.Equals(
				this.m_EmailInv,
				myObj.m_EmailInv)== false )
				return false;
			// Reached only when the base check and all the field checks have passed.
			return true;
		}

		/// <summary>
		/// Uses only the base hash, which ignores the fields declared here. This still agrees with
		/// Equals, because Equals returns true only when base.Equals also does, but objects that
		/// differ only in these settings will share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// All copying is done by base.Clone; this override only casts the result back to
		/// CompOtherDHO, and the cast throws if the base returns any other type.
		/// </summary>
		public override object Clone()
		{
			CompOtherDHO returnObj = (CompOtherDHO)base.Clone();
			return returnObj;
		}
		#endregion


		#endregion

		#region Protected Methods

		/// <summary>
		/// Supplies an AuditStampRevision as the revision object whenever a new revision of this
		/// setting is created.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion

		#region Member Variables

		/// <summary>
		/// Each field below sits behind one property and is checked once in Equals; fields with no
		/// initializer start at their type's default value.
		/// </summary>
		private Int16 m_aCAcctRec;
		private Int16 m_aCActHist;
		private bool m_acctInRpt;
		private bool m_acctInTrn;
		private Int16 m_aCDSlip;
		private Int16 m_aCInvLU;
		private Int16 m_aCInvTrk;
		private Int16 m_aCMiscBLU;
		private Int16 m_aCNotes;
		private Int16 m_aCPdVCen;
		private Int16 m_aCRemitLU;
		private Int16 m_aCStmtDwn;
		private Int16 m_actHistSt;
		private Int16 m_actNumLen;
		private Int16 m_aCTSlipLU;
		private Int16 m_backupSeq;
		private bool m_bkupClose;
		/// <summary>
		/// The three String fields are the only ones with initializers, which is why they start as
		/// string.Empty rather than null.
		/// </summary>
		private String m_bkupFile = string.Empty;
		private Int16 m_bkupFrq;
		private Int16 m_bkupHour;
		/// <summary>
		/// Both DateTime? fields start as null, which means no date has been recorded.
		/// </summary>
		private DateTime? m_bkupLast;
		private Int16 m_bkupMin;
		private Int16 m_bkupNDay;
		private DateTime? m_bkupSys;
		private bool m_bool1;
		private bool m_budgetGL;
		private bool m_budgetPrj;
		private bool m_cash;
		private bool m_cashVAT;
		private bool m_centsWord;
		private bool m_challan;
		private bool m_chqAsSrce;
		private bool m_clearedJE;
		private Int16 m_clrRQMths;
		private bool m_compact;
		/// <summary>
		/// CompId's backing field, read by Key to build the identity of this object.
		/// </summary>
		private Int32 m_compId;
		private Int16 m_currCalYr;
		private String m_currURL = string.Empty;
		private Int16 m_dayFuture;
		private Int16 m_dDeposits;
		private bool m_emailPDF;
		private bool m_enableLU;
		/// <summary>
		/// Holds the ProjAllocMethod enum for GJProjAllocMethod; it defaults to the enum's zero
		/// value.
		/// </summary>
		private ProjAllocMethod m_gJDist;
		private Int16 m_gLBdgtPrd;
		private bool m_haveLYCal;
		private bool m_haveLYFis;
		private bool m_hideProj;
		private Int16 m_histLCYr;
		private bool m_histMWarn;
		private Int32 m_hmCurrId;
		private bool m_ignInvErr;
		private bool m_invFIFO;
		private Int16 m_invSrtKey;
		private bool m_lngDtRpt;
		private bool m_lngDtScr;
		private Int16 m_longFmt;
		private bool m_negInv;
		private Int16 m_payTrnCat;
		private bool m_pLok;
		private DateTime? m_pLok1;
		private bool m_postFtr;
		private Int16 m_prjBgtPrd;
		private Int16 m_rmtTrnCat;
		private bool m_segANum;
		private bool m_shipprTrk;
		private Int16 m_shortFmt;
		private Int16 m_shortSep;
		private bool m_showBiBtn;
		private bool m_showBiMsg;
		private Int16 m_startWeek;
		private bool m_tabProj;
		private bool m_trackDuty;
		private bool m_useCheque;
		private bool m_useDept;
		private bool m_useForPrc;
		private bool m_useInvCat;
		private bool m_useInvLoc;
		private bool m_useMarkup;
		private bool m_useMCurr;
		private bool m_verify;
		private bool m_warnDist;
		private bool m_warnFtrTr;
		private Int16 m_ACEmpDet;
		private bool m_invSNum;
		private bool m_newFisc;
		private bool m_addExpCusInv;
		private bool m_balRetain;
		/// <summary>
		/// Backs BillingBossGuid; it is compared as a string in Equals, so differences in letter
		/// case count as a change.
		/// </summary>
		private String m_BBGuid = string.Empty;
		private Int32 m_BBUserId;
		private Int16 m_EmailInv;

		#endregion
	}
	#endregion
}
