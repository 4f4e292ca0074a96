using System;
using System.Diagnostics.CodeAnalysis;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;


namespace Sage.Simply.Domain.Entities.Reports
{
    #region ChequeLogRptData Entity

    /// <summary>
    /// Transient Domain Entity for Cheque Log report data.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ChequeLogRptData : 
        TransientEntity, 
        ILogRptData,
        IPropValLookup        
	{
		#region Construction
	    /// <summary>
		/// Default <see cref="ChequeLogRptData"/> constructor.
		/// </summary>
		public ChequeLogRptData()
		{
			// Default construction gives the entity its own empty DHO, so every accessor below has
			// a backing object to read and write.
			TransientDHO = new ChequeLogRptDataDHO();
		}

		/// <summary>
		/// <see cref="ChequeLogRptData"/> constructor.
		/// </summary>
		public ChequeLogRptData(ChequeLogRptDataDHO dho) : base(dho)
		{
		}
		#endregion

		#region Properties

        /// <summary>
        /// ChqlogId
        /// </summary>
        public Int32 ChqId
		{
            // Properties read and write straight through to the DHO; the entity keeps no copy, so
            // anything else holding the same DHO sees the change.
            get { return MyTransientDHO.lChqId; }
            set { MyTransientDHO.lChqId = value; }
        }

        /// <summary>
        /// Id (PC/CU) of Vendor/Customer
        /// </summary>
        public Int32 VenCusId
        {
            get { return MyTransientDHO.lVenCusId; }
            set { MyTransientDHO.lVenCusId = value; }
        }

        /// <summary>
        /// see <see cref="PMNT_CLASS"/>
        /// </summary>
        public Int32 PmtType
        {
            get { return MyTransientDHO.lPmtType; }
            set { MyTransientDHO.lPmtType = value; }
        }

        /// <summary>
        /// SimplyPmtTypeString
        /// </summary>
        public String PmtTypeString
        {
            get
            {
                // The stored integer is cast to PMNT_CLASS without a range check; a value outside
                // the handled cases comes back as an empty string.
                return ReportChqLogUtil.GetPmtTypeString((PMNT_CLASS)this.PmtType);
            }
        }

        /// <summary>
        /// CurrId
        /// </summary>
        public Int32 CurrId
        {
            get { return MyTransientDHO.lCurrId; }
            set { MyTransientDHO.lCurrId = value; }
        }

        /// <summary>
        /// Date
        /// </summary>
        public Nullable<DateTime> Date
        {
            get { return MyTransientDHO.dtDate; }
            set { MyTransientDHO.dtDate = value; }
        }

        /// <summary>
        /// Cheque Number
        /// </summary>
        public String ChequeNum
        {
            // The cheque number is kept in the DHO's source field.
            get { return MyTransientDHO.sSource; }
            set { MyTransientDHO.sSource = value; }
        }

        /// <summary>
        /// ChequeNum comparable
        /// </summary>
        public IComparable ChequeNumComparable
        {
            get
            {
                // Wraps the cheque number so report sorting compares it through
                // NumberStringComparable rather than as a plain string. A new wrapper is built on
                // every read.
                return new NumberStringComparable(this.ChequeNum);
            }
        }

        /// <summary>
        /// Person / Vendor/ Customer
        /// </summary>
        public String Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// Bank Acct
        /// </summary>
        public Int32 BankAcct
        {
            get { return MyTransientDHO.lBankAcct; }
            set { MyTransientDHO.lBankAcct = value; }
        }

        /// <summary>
        /// Amount
        /// </summary>
        public Double Amount
        {
            get { return MyTransientDHO.dAmount; }
            set { MyTransientDHO.dAmount = value; }
        }

        /// <summary>
        /// Amount Money
        /// </summary>
        public Money MoneyAmount
        {
            get
            {
                // Built fresh on each read from Amount and CurrId, so it always matches the
                // current values.
                return new Money(this.Amount, this.CurrId);
            }
        }

        /// <summary>
        /// No of times printed
        /// </summary>
        public Double TimesPrinted
        {
            // The getter widens the stored short to Double. The setter casts back to short, which
            // drops any fraction, so 2.7 is stored as 2.
            get { return MyTransientDHO.nPrinted; }
            set { MyTransientDHO.nPrinted = (short)value; }
        }

        /// <summary>
        /// Cheque is entered
        /// </summary>
        public Boolean Entered
        {
            get { return MyTransientDHO.bEntered; }
            set { MyTransientDHO.bEntered = value; }
        }

        /// <summary>
        /// Entered String
        /// </summary>
        public String EnteredString
        {
            get
            {
                // Reversed is passed first because it takes precedence over Entered in the display
                // text.
                return ReportChqLogUtil.GetEnteredString(this.Reversed, this.Entered);
            }
        }

        /// <summary>
        /// Journal Number String
        /// </summary>
        public String JournalNumString
        {
            get
            {
                // A journal number of zero or less means there is no journal entry. The column is
                // then empty rather than showing "J0".
                if (JournalNum > 0)
                {
                    return ReportJourEntryUtil.GetJourNumDisplayString(JournalNum);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Journal Date
        /// </summary>
        public Nullable<DateTime> JournalDate
        {
            get
            {
                // The journal date is the row's own date, shown only when a journal entry exists;
                // otherwise null leaves the column blank.
                if (JournalNum > 0)
                {
                    return this.Date;
                }
                else
                {
                    return null;
                }

            }
        }


        /// <summary>
        /// Is this Entry Reversed
        /// </summary>
        public Boolean Reversed
        {
            get { return MyTransientDHO.bReversed; }
            set { MyTransientDHO.bReversed = value; }
        }

        /// <summary>
        /// Journal Entry Number
        /// </summary>
        public Int32 JournalNum
        {
            get { return MyTransientDHO.lJEntId; }
            set { MyTransientDHO.lJEntId = value; }
        }

        /// <summary>
        /// User-Name
        /// </summary>
        public String User
        {
            get { return MyTransientDHO.sUser; }
            set { MyTransientDHO.sUser = value; }
        }

        /// <summary>
        /// Return the Transient DHO as a Cheque Log transient DHO.
        /// </summary>
        public ChequeLogRptDataDHO MyTransientDHO
        {
            // Uses "as", so a DHO of another type gives null here, and every property above would
            // then throw NullReferenceException.
            get { return TransientDHO as ChequeLogRptDataDHO; }
        }

        #endregion

        #region IPropValLookup Members

        ///<summary>
        /// Gets a property value from this object, typically by reflection.
        ///</summary>
        ///<param name="property">The name of the property</param>
        ///<returns>The property value if it exists, otherwise null</returns>
        public object GetPropertyValue(String property)
        {
            // Names are matched case-sensitively and must equal the property names exactly.
            // Unknown names fall through to the reflection lookup, which asserts. A new property
            // needs a case here to stay off that path.
            switch (property)
            {
                case "ChqId":
                    return this.ChqId;
                case "VenCusId":
                    return this.VenCusId;
                case "PmtType":
                    return PmtType;
                case "PmtTypeString":
                    return PmtTypeString;
                case "CurrId":
                    return CurrId;
                case "Date":
                    return Date;
                case "ChequeNum":
                    return ChequeNum;
                case "ChequeNumComparable":
                    return ChequeNumComparable;
                case "Name":
                    return Name;
                case "BankAcct":
                    return BankAcct;
                case "Amount":
                    return Amount;
                case "MoneyAmount":
                    return MoneyAmount;
                case "TimesPrinted":
                    return TimesPrinted;
                case "Entered":
                    return Entered;
                case "EnteredString":
                    return EnteredString;
                case "JournalNumString":
                    return JournalNumString;
                case "JournalDate":
                    return JournalDate;
                case "Reversed":
                    return Reversed;
                case "JournalNum":
                    return JournalNum;
                case "User":
                    return this.User;
                case "MyTransientDHO":
                    return MyTransientDHO;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
        #endregion       
    }

    #endregion

    #region ChequeLogRptDataList
    /// <summary>
    /// Cheque Log Report Data List.
    /// </summary>
    public class ChequeLogRptDataList : TransientEntityList<ChequeLogRptData>
    {
        /// <summary>
        /// Load Cheque Log report data.
        /// </summary>
        public void Load(
            Boolean incPayments, 
            Boolean incPayroll,
            Int32 bankAcct, 
            Nullable<DateTime> startDate, 
            Nullable<DateTime> endDate, 
            IBasicList sortCriteria, 
            IBasicList filterCriteria)
        {
            // Rows are loaded on the global connection operation and turned into entities one by
            // one through TransformDHO. Sort and filter criteria are passed to the data layer
            // unchanged.
            TransformDHOList(
                new ChequeLogRptDataDLO().Load(
                    ConnectionManager.Instance.GlobalOperation,
                    incPayments,
                    incPayroll,
                    bankAcct,
                    startDate,
                    endDate,
                    sortCriteria,
                    filterCriteria
                ));
        }

        /// <summary/>
        public override object Clone()
        {
            ChequeLogRptDataList clone = new ChequeLogRptDataList();
            // The clone has the same concrete type, so Load and TransformDHO still work on it.
            CopyTo(clone);
            return clone;
        }

        /// <summary/>
        protected override ChequeLogRptData TransformDHO(TransientDHO dho)
        {
            // This is a direct cast, so a DHO of any other type throws InvalidCastException here
            // instead of producing an entity backed by null.
            ChequeLogRptDataDHO dhomatch = (ChequeLogRptDataDHO)dho;
            return new ChequeLogRptData(dhomatch);
        }
    }
    #endregion

    #region Report Cheque Log Util

    /// <summary>
    /// Utilities for handling calculations and formatting 
    /// to do with Cheque Log reports.
    /// </summary>
    public class ReportChqLogUtil
    {
        /// <summary>
        /// Get the pmtType String
        /// </summary>
        /// <param name="pmtType"></param>
        /// <returns></returns>
        public static String GetPmtTypeString(PMNT_CLASS pmtType)
        {
            // Direct deposit, cheque, other and wire share one payment label, and payroll has its
            // own. Any other value gives an empty string.
            switch (pmtType)
            {
                case PMNT_CLASS.PMNT_DIRECT:		// Direct deposit
                case PMNT_CLASS.PMNT_CHEQUE:		// Cheque
                case PMNT_CLASS.PMNT_OTHER:		// Other
                case PMNT_CLASS.PMNT_WIRE:			// Wire
                    return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGPMT");

                case PMNT_CLASS.PMNT_PAYROLL:		// Payroll 
                    return SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGPRL");

                default:
                    return "";
            }
        }

        /// <summary>
        /// Get Entered String
        /// </summary>
        public static String GetEnteredString(Boolean reversed, Boolean entered)
        {
            // A reversed row shows the reversed text whatever its entered flag says.
            if (reversed == true)
            {
                return SimplyLanguage.Instance.GetString("Chqlog", "CHQREVERSED");
            }
            else
            {
                if (entered == true)
                {
                    return SimplyLanguage.Instance.GetString("Misc", "MISCYES");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Misc", "MISCNO");
                }
            }
        }
    }

    /// <summary>
    /// Utilities for handling calculations and formatting 
    /// to do with Journal Entry reports.
    /// </summary>
    public class ReportJourEntryUtil
    {
        /// <summary>
        /// Get the Journal Number String Representation
        /// </summary>
        /// <param name="jourNum"></param>
        /// <returns></returns>
        public static String GetJourNumDisplayString(int jourNum)
        {
            // For example, 42 gives "J42". Sign and zero are not checked; the callers in this file
            // pass only positive numbers.
            String curDBStr = "J" + jourNum;
            return curDBStr;
        }

        /// <summary>
        /// Get Journal Number Display String
        /// </summary>
        /// <param name="jourNum"></param>
        /// <param name="jourModule"></param>
        /// <param name="JEentryType"></param>
        /// <returns></returns>
        public static String GetJourNumDisplayString(int jourNum, short jourModule, int JEentryType)
        {
            // Get numeric part of the string
            String curDBStr = GetJourNumDisplayString(jourNum);
            // The suffix is added only for the GL module. Type 1 adds "**" and type 2 adds "***",
            // so 42 with type 2 gives "J42***". Any other type or module leaves "J42".
            if (jourModule == AppModule.AppGL)
            {
                if (JEentryType == 1)
                {
                    curDBStr = curDBStr + "**";
                }
                if (JEentryType == 2)
                {
                    curDBStr = curDBStr + "***";
                }
            }

            return curDBStr;
        }

        /// <summary>
        ///  Strip out the flags from the journal entry type column
        /// </summary>
        /// <param name="JETypeFlag"></param>
        /// <returns></returns>
        public static short StripJETypeFlags(short JETypeFlag)
        {
            // Clears the four flag bits and leaves the base entry type; all other bits pass
            // through. Each test only guards its own clear, so the order does not matter.
            if ((JETypeFlag & (short)ENTFLAG.BITNODIST) != 0)
            {
                JETypeFlag &= ~(short)ENTFLAG.BITNODIST;
            }

            if ((JETypeFlag & (short)ENTFLAG.BITFORBAL) != 0)
            {
                JETypeFlag &= ~(short)ENTFLAG.BITFORBAL;
            }

            if ((JETypeFlag & (short)ENTFLAG.BITREVERSING) != 0)
            {
                JETypeFlag &= ~(short)ENTFLAG.BITREVERSING;
            }

            if ((JETypeFlag & (short)ENTFLAG.BITREV_PARENT) != 0)
            {
                JETypeFlag &= ~(short)ENTFLAG.BITREV_PARENT;
            }
            return JETypeFlag;
        }

        /// <summary>
        /// Utility to create a description string based on a record id and comment
        /// attributes.
        /// </summary>
        /// <param name="jourEntAllRptData"></param>
        /// <returns></returns>
        public static string FormatRecordName(JourEntAllRptData jourEntAllRptData)
        {
            // format the comment field
            String recString = "";
            String curName = "";

            // format the comment field
            curName = jourEntAllRptData.Comment;

            // A name lookup is done only for vendor (AppPC) or customer (AppCU) entries that lack
            // the no-distribution flag and whose base type is 0. Vendor entries must also have a
            // cheque, direct deposit or wire payment class.
            Boolean neededToLookup = ((jourEntAllRptData.Type & (short)ENTFLAG.BITNODIST) == 0) &&
                ((jourEntAllRptData.Module == AppModule.AppPC) || (jourEntAllRptData.Module == AppModule.AppCU)) &&
               (
                 (StripJETypeFlags(jourEntAllRptData.Type) == 0 &&
                    (jourEntAllRptData.Module == AppModule.AppPC) &&
                    (jourEntAllRptData.PymtClass == (short)PMNT_CLASS.PMNT_CHEQUE ||
                    jourEntAllRptData.PymtClass == (short)PMNT_CLASS.PMNT_DIRECT ||
                    jourEntAllRptData.PymtClass == (short)PMNT_CLASS.PMNT_WIRE))
                    ||
                    (StripJETypeFlags(jourEntAllRptData.Type) == 0 &&
                    jourEntAllRptData.Module == AppModule.AppCU)
                 );
            // The manager is fetched for every module, before the lookup test. Modules outside the
            // switch get null.
            ListRecMgr manager = GetInstance(jourEntAllRptData.Module);

            if (neededToLookup)
            {
                // first value is name from comment
                APARListRec apar = manager.GetRecById(jourEntAllRptData.RecId) as APARListRec;
                if (apar != null)
                {
                    recString = apar.Name;
                }
                // check the comment field 
                if (string.Compare(curName, recString, true) != 0)
                {
                    int index = curName.IndexOf(',');
                    if (index > -1 && curName.Contains(recString))
                    {
                        curName = curName.Remove(index);
                    }

                    // if there is still a value in recString, colon it
                    if (recString.Trim().Length != 0)
                    {
                        recString += ": ";
                    }
                }
                else
                {
                    recString = "";
                }
            }
            else
            {
                recString = "";
            }

            // The comment is always appended. Without a lookup, the result is the comment alone.
            recString += curName;

            return recString;
        }

        private static ListRecMgr GetInstance(short module)
        {
            ListRecMgr manager = null;
            // Maps module codes to singleton record managers. An unmatched module returns null.
            switch (module)
            {
                case AppModule.AppGL:
                    return AccountListRecMgr.Instance;
                case AppModule.AppPC:
                    return VendorListRecMgr.Instance;
                case AppModule.AppCU:
                    return CustomerListRecMgr.Instance;
                case AppModule.AppPR:
                    return EmployeeListRecMgr.Instance;
                case AppModule.AppIC:
                    return InventListRecMgr.Instance;
                case AppModule.AppJC:
                    return ProjectListRecMgr.Instance;
            }
            SimplyAssert.IsTrue(true, "Invalid module number.");
            return manager;
        }

        /// <summary>
        /// Payment classes of a journal entry (nPymtClass) the general ledger drills from: a
        /// cheque and an electronic funds transfer (direct deposit).
        /// </summary>
        public enum GLPymtClass
        {
            CHEQUE = PMNT_CLASS.PMNT_CHEQUE,
            EFT = PMNT_CLASS.PMNT_DIRECT
        }
    }

    #endregion
}
