/*
 * Wraps one online banking transaction row for reporting, with every stored property reading and
 * writing a field of the OnlineBankingRptDataDHO held as TransientDHO. AmountCredit and
 * AmountDebit split the signed amount into two non-negative columns, using
 * ReportOnlineBankingUtil.IsDebit on the transaction type and amount. TrnTypeString turns the
 * stored short type into text through the same utility. GetPropertyValue lets report code fetch
 * each value by name.
 */
using System;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataAccess;
using System.Diagnostics.CodeAnalysis;

namespace Sage.Simply.Domain.Entities.Reports
{
    #region OnlineBankingRptData Entity

    /// <summary>
    /// Transient Domain Entity for Online Banking report data.
    /// </summary>
    public class OnlineBankingRptData :
        TransientEntity,
	    IPropValLookup
	{
		#region Construction
	    /// <summary>
		/// Default <see cref="OnlineBankingRptData"/> constructor.
		/// </summary>
		public OnlineBankingRptData()
		{
            // A new entity owns a fresh, empty DHO; the other constructor wraps an existing one
            // instead.
            TransientDHO = new OnlineBankingRptDataDHO();
        }

        /// <summary>
        /// <see cref="OnlineBankingRptData"/> constructor.
        /// </summary>
        public OnlineBankingRptData(OnlineBankingRptDataDHO dho)
            : base(dho)
		{
		}
        #endregion

        #region Properties
        /// <summary>
        /// Bank Statement Identifier
        /// </summary>
        public Int32 Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }
       
        /// <summary>
        /// SDHdr ID
        /// </summary>
        public Int32 SDHdrId
        {
            get { return MyTransientDHO.lSDHdrId; }
            set { MyTransientDHO.lSDHdrId = value; }
        }

        /// <summary>
        /// Posted
        /// </summary>
        public Nullable<DateTime> Posted
		{
			get { return MyTransientDHO.dtPosted; }
			set { MyTransientDHO.dtPosted = value; }
		}

        /// <summary>
        /// Time Posted
        /// </summary>
        public Nullable<DateTime> TimePosted
        {
            get { return MyTransientDHO.tmPosted; }
            set { MyTransientDHO.tmPosted = value; }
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
        /// Amount Credit
        /// </summary>
        public Double AmountCredit
        {
            get 
            {
                // When IsDebit returns false, the credit column gets the magnitude of the amount
                // and the debit column gets 0. For example, -25.00 that is not a debit gives
                // AmountCredit 25.00, and 40.00 stays 40.00. AmountDebit applies the same test
                // negated, so at most one of the two columns is non-zero for a row.
                if (!ReportOnlineBankingUtil.IsDebit((OFXTRNTYPE_CLASS)this.TrnType, MyTransientDHO.dAmount))
                {
                    if (MyTransientDHO.dAmount < 0)
                    {
                        return -MyTransientDHO.dAmount;
                    }
                    
                    return MyTransientDHO.dAmount;
                }
                else
                {
                    return 0;
                }            
            }
        }

        /// <summary>
        /// Amount Debit
        /// </summary>
        public Double AmountDebit
        {
            get
            {
                // Mirrors AmountCredit: a debit yields the absolute amount (-25.00 gives 25.00),
                // and everything else yields 0.
                if (ReportOnlineBankingUtil.IsDebit((OFXTRNTYPE_CLASS)this.TrnType, MyTransientDHO.dAmount))
                {
                    if (MyTransientDHO.dAmount < 0)
                    {
                        return -MyTransientDHO.dAmount;
                    }

                    return MyTransientDHO.dAmount;
                }
                else
                {
                    return 0;
                }
 
            }
        }
        
        /// <summary>
        /// FITD
        /// </summary>
        public String FITID
        {
			get { return MyTransientDHO.sFITID; }
			set { MyTransientDHO.sFITID = value; }
		}

        /// <summary>
        /// Trn Type
        /// </summary>
        public short TrnType
        {
            get { return MyTransientDHO.nTrnType; }
            set { MyTransientDHO.nTrnType = value; }
        }

        /// <summary>
        /// Trn Type String
        /// </summary>
        public String TrnTypeString
        {
            // The short is cast to OFXTRNTYPE_CLASS without checking that it is a defined member,
            // and the text is fetched again on each read.
            get { return ReportOnlineBankingUtil.GetTransTypeString((OFXTRNTYPE_CLASS)this.TrnType); }
        }

        /// <summary>
        /// Chq / Ref Num
        /// </summary>
        public String ChkRefNum
        {
            get { return MyTransientDHO.sChkRefNum; }
            set { MyTransientDHO.sChkRefNum = value; }
        }

        /// <summary>
        /// Desc
        /// </summary>
        public String Desc
        {
            get { return MyTransientDHO.sDesc; }
            set { MyTransientDHO.sDesc = value; }
        }

        /// <summary>
        ///  Return the Transient DHO as a Online Banking transient DHO.
        /// </summary>
        public OnlineBankingRptDataDHO MyTransientDHO
        {
            // Returns null if TransientDHO is some other type, in which case every property above
            // throws NullReferenceException.
            get { return TransientDHO as OnlineBankingRptDataDHO; }
        }
	
	    #endregion

        #region IPropValLookup Members

        ///<summary>
        /// Gets a property value from this object, typically by reflection.
        ///</summary>
        ///<param name="property">The name of the property</param>
        ///<returns>The property value if it exists, otherwise null</returns> 
        public virtual object GetPropertyValue(String property)
        {
            // Virtual, so a derived entity can answer names of its own. Names are matched exactly.
            // MyTransientDHO has no case here, unlike the other report entities, so a request for
            // it goes to the fallback call.
            switch (property)
            {
                case "Id":
                    return this.Id;
                case "SDHdrId":
                    return this.SDHdrId;
                case "Posted":
                    return this.Posted;
                case "TimePosted":
                    return this.TimePosted;
                case "Amount":
                    return this.Amount;
                case "AmountCredit":
                    return this.AmountCredit;
                case "AmountDebit":
                    return this.AmountDebit;
                case "FITID":
                    return this.FITID;
                case "TrnType":
                    return this.TrnType;
                case "TrnTypeString":
                    return this.TrnTypeString;
                case "ChkRefNum":
                    return this.ChkRefNum;
                case "Desc":
                    return this.Desc;
                // Any name not in the list above, including a case variant such as "amount", is
                // handed to PropertyValueExceptionHandler.
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
        #endregion       
    }
    #endregion
}
