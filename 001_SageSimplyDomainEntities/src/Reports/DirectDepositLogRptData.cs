/*
 * Wraps one row of direct deposit log report data. Every stored property reads and writes a field
 * of the DirectDepositLogRptDataDHO held as TransientDHO. The derived properties (payment type
 * text, money amount, sortable source, journal number and date, entered text) are recomputed from
 * those fields on every read. DirectDepositLogRptDataList.Load asks DirectDepositLogRptDataDLO for
 * rows in a date range, with sort and filter criteria, and passes the result to TransformDHOList.
 * TransformDHO turns a single DHO into an entity, and report code fetches values by name through
 * GetPropertyValue.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities.Reports
{

    #region DirectDepositLogRptData Entity

    /// <summary>
    /// Transient Domain Entity for Direct Deposit Log report data.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class DirectDepositLogRptData :
        TransientEntity ,
        ILogRptData,
        IPropValLookup
	{
		#region Construction
		/// <summary>
		/// Default <see cref="DirectDepositLogRptData"/> constructor.
		/// </summary>
		public DirectDepositLogRptData()
		{
			// A new entity starts with an empty DHO of its own; the other constructor shares an
			// existing DHO instead, which is how TransformDHO wraps loaded rows.
			TransientDHO = new DirectDepositLogRptDataDHO();
		}

		/// <summary>
		/// <see cref="DirectDepositLogRptData"/> constructor.
		/// </summary>
		public DirectDepositLogRptData(DirectDepositLogRptDataDHO dho)
			: base(dho)
		{
		}
		#endregion

        #region Properties

        /// <summary>
        /// Cheque Id
        /// </summary>
        public Int32 ChqId
        {
            get { return MyTransientDHO.lChqID; }
            set { MyTransientDHO.lChqID = value; }
        }

        /// <summary>
        /// See <see cref="PMNT_CLASS"/>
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
	            // The int is cast to PMNT_CLASS without a range check. Direct deposit, cheque,
	            // other and wire all map to the CHQLOGPMT text of the Chqlog section, and payroll
	            // maps to CHQLOGPRL. Any other value, including one outside the enum, yields an
	            // empty string.
	            return ReportChqLogUtil.GetPmtTypeString((PMNT_CLASS)this.PmtType);
	        }
        }

        /// <summary>
        /// Vendor/Customer Name
        /// </summary>
        public String Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        /// <summary>
        /// Currency Id
        /// </summary>
        public Int32 CurrID
        {
            get { return MyTransientDHO.lCurrID; }
            set { MyTransientDHO.lCurrID = value; }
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
        /// Money Amount
        /// </summary>
        public Money MoneyAmount
        {
            get
            {
                // A new Money is built on each read, pairing Amount with CurrID, so changing
                // either property changes the next result.
                return new Money(this.Amount, this.CurrID);
            }
        }

        /// <summary>
        /// Cheque Date
        /// </summary>
        public Nullable<DateTime> Date
        {
            get { return MyTransientDHO.dtDate; }
            set { MyTransientDHO.dtDate = value; }
        }

        /// <summary>
        /// For Deposite (Cheque)
        /// </summary>
        public Boolean ForDposit
        {
            get { return MyTransientDHO.bForDposit; }
            set { MyTransientDHO.bForDposit = value; }
        }

        /// <summary>
        /// Deposited Date
        /// </summary>
        public Nullable<DateTime> Deposited
        {
            get { return MyTransientDHO.dtDposited; }
            set { MyTransientDHO.dtDposited = value; }
        }

        /// <summary>
        /// Cheque Source, Number
        /// </summary>
        public String Source
        {
            get { return MyTransientDHO.sSource; }
            set { MyTransientDHO.sSource = value; }
        }

        /// <summary>
        /// Source Comparable
        /// </summary>
        public IComparable SourceComparable
        {
            get
            {
                // Built fresh from Source on each read, so report sorting gets an IComparable over
                // the current cheque source.
                return new NumberStringComparable(this.Source);
            }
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
        /// No of times printed
        /// </summary>
        public Double TimesPrinted
        {
            get { return MyTransientDHO.nPrinted; }
            // The DHO keeps the count as a short, so the double is cast on the way in and its
            // fraction is dropped: setting 2.7 stores 2, and the getter then returns 2.0.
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
        /// Cheque is Reversed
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
        /// Journal Number String
        /// </summary>
        public String JournalNumString
        {
            get
            {
                // Only a positive journal entry id gets a label: 42 becomes "J42", while 0 or a
                // negative id gives an empty string.
                if (this.JournalNum > 0)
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
                // The cheque date doubles as the journal date only when a journal entry is linked
                // (JournalNum > 0); otherwise the result is null.
                if (this.JournalNum > 0)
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
        /// Entered String
        /// </summary>
        public String EnteredString
        {
            get
            {
                // Reversed takes precedence over Entered. When reversed is true the result is the
                // CHQREVERSED text whatever Entered holds; otherwise Entered picks the MISCYES or
                // MISCNO text.
                return ReportChqLogUtil.GetEnteredString(this.Reversed, this.Entered);
            }
        }

        /// <summary>
        /// Return the Transient DHO as a Direct Deposit Log transient DHO.
        /// </summary>
        public DirectDepositLogRptDataDHO MyTransientDHO
        {
            // Because of the as-cast, this returns null if TransientDHO holds another DHO type,
            // and every stored and derived property would then throw NullReferenceException.
            get { return TransientDHO as DirectDepositLogRptDataDHO; }
        }

        #endregion

        #region IPropValLookup Members
        
        /// <summary>
        /// Gets a property value from this object, typically by reflection.
        /// </summary>
        /// <param name="property">The name of the property</param>
        /// <returns>The property value if it exists, otherwise null</returns>
        public object GetPropertyValue(string property)
        {
            // Names are matched exactly and case-sensitively. "CurrID" is found here, but
            // "CurrId", the spelling ChequeLogRptData uses, is not. Value-type results come back
            // boxed.
            switch (property)
            {
                case "ChqId":
                    return ChqId;
                case "PmtType":
                    return this.PmtType;
                case "PmtTypeString":
                    return PmtTypeString;
                case "Name":
                    return Name;
                case "CurrID":
                    return CurrID;
                case "Amount":
                    return Amount;
                case "MoneyAmount":
                    return MoneyAmount;
                case "Date":
                    return Date;
                case "ForDposit":
                    return ForDposit;
                case "Deposited":
                    return Deposited;
                case "Source":
                    return this.Source;
                case "SourceComparable":
                    return SourceComparable;
                case "User":
                    return this.User;
                case "TimesPrinted":
                    return TimesPrinted;
                case "Entered":
                    return Entered;
                case "Reversed":
                    return Reversed;
                case "JournalNum":
                    return JournalNum;
                case "JournalNumString":
                    return JournalNumString;
                case "JournalDate":
                    return JournalDate;
                case "EnteredString":
                    return EnteredString;
                case "MyTransientDHO":
                    return MyTransientDHO;
            }
            // Any name not listed above, including a misspelled or differently cased one, reaches
            // this call instead of being answered directly.
            return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
        }
        #endregion       
    }
    #endregion

    #region DirectDepositLogRptDataList
    /// <summary>
    /// Direct Deposit Log Report Data List.
    /// </summary>
    public class DirectDepositLogRptDataList : TransientEntityList<DirectDepositLogRptData>
    {
        /// <summary>
        /// Load Direct Deposit Log report data.
        /// </summary>
        /// <param name="startDate">The smallest date to include</param>
        /// <param name="endDate">The largest date to include</param>
        /// <param name="sortCriteria">The sort criteria</param>
        /// <param name="filterCriteria">The filter criteria</param>
        public void Load(Nullable<DateTime> startDate, Nullable<DateTime> endDate, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Loads through the global connection operation. The DLO receives the nullable dates
            // and the sort and filter lists unchanged, and its result goes to TransformDHOList.
            TransformDHOList(
                new DirectDepositLogRptDataDLO().Load(
                    ConnectionManager.Instance.GlobalOperation,
                    startDate,
                    endDate,
                    sortCriteria,
                    filterCriteria
                ));
        }

        /// <summary></summary>
        public override object Clone()
        {
            DirectDepositLogRptDataList clone = new DirectDepositLogRptDataList();
            // CopyTo fills the new, empty list from this one, so the clone keeps the concrete list
            // type.
            this.CopyTo(clone);
            return clone;
        }

        /// <summary></summary>
        protected override DirectDepositLogRptData TransformDHO(TransientDHO dho)
        {
            // The hard cast throws InvalidCastException for any other DHO type, rather than
            // producing an entity whose MyTransientDHO would be null.
            DirectDepositLogRptDataDHO dhomatch = (DirectDepositLogRptDataDHO)dho;
            return new DirectDepositLogRptData(dhomatch);
        }
    }
    #endregion
}
