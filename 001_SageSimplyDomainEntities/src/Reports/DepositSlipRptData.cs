using System;
using System.Collections.Generic;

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
    #region DepositSlipRptData Entity

    /// <summary>
    /// Transient Domain Entity for Deposit Slip report data.
    /// </summary>
    [Serializable]
    public class DepositSlipRptData : 
        TransientEntity,
        IPropValLookup
    {
		#region Construction
	    /// <summary>
		/// Default <see cref="DepositSlipRptData"/> constructor.
		/// </summary>
		public DepositSlipRptData()
		{
			// Default construction gives the entity its own empty DHO, so the accessors always
			// have a backing object.
			TransientDHO = new DepositSlipRptDataDHO();
		}
	
		/// <summary>
		/// <see cref="DepositSlipRptData"/> constructor.
		/// </summary>
		public DepositSlipRptData(DepositSlipRptDataDHO dho) : base(dho)
		{
		}
        #endregion

        #region Properties

        /// <summary>
        /// Deposit Id
        /// </summary>
        public Int32 Id
		{
			// All properties pass straight through to the DHO fields; nothing is cached on the
			// entity.
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

        /// <summary>
        /// DS Number
        /// </summary>
		public String Source
		{
			// Holds the deposit slip number.
			get { return MyTransientDHO.sSource; }
			set { MyTransientDHO.sSource = value; }
		}

        /// <summary>
        /// DS Date
        /// </summary>
        public Nullable<DateTime> Date
		{
			get { return MyTransientDHO.dtDate; }
			set { MyTransientDHO.dtDate = value; }
		}

        /// <summary>
        /// Id of currency
        /// </summary>
        public Int32 CurrId
		{
			get { return MyTransientDHO.lCurrId; }
			set { MyTransientDHO.lCurrId = value; }
		}

        /// <summary>
        /// Amount of cash moved during this transfer (in the currency specified)
        /// </summary>
        public Double CashAmt
        {
            get { return MyTransientDHO.dCashAmt; }
            set { MyTransientDHO.dCashAmt = value; }
        }

        /// <summary>
        /// Amount of cheques moved during this transfer (in the currency specified)
        /// </summary>
        public Double ChqAmt
        {
            get { return MyTransientDHO.dChqAmt; }
            set { MyTransientDHO.dChqAmt = value; }
        }

        /// <summary>
        /// Total amount of transfer (Cash + Cheque) in currency specified
        /// </summary>
        public Double Amount
		{
			// The total is stored as loaded, not computed from CashAmt plus ChqAmt here, so
			// setting either part does not change it.
			get { return MyTransientDHO.dAmount; }
			set { MyTransientDHO.dAmount = value; }
		}

        /// <summary>
        /// Name of the branch the funds are going to
        /// </summary>
		public String BrchName
		{
			get { return MyTransientDHO.sBrchName; }
			set { MyTransientDHO.sBrchName = value; }
		}

        /// <summary>
        /// Bank Acct Number
        /// </summary>
		public String TranNum
		{
			get { return MyTransientDHO.sTranNum; }
			set { MyTransientDHO.sTranNum = value; }
		}

        /// <summary>
        /// acct Abbreviation (Name of the Bank Account - Savings, Chequin etc
        /// </summary>
		public String AcctNum
		{
			get { return MyTransientDHO.sAcctNum; }
			set { MyTransientDHO.sAcctNum = value; }
		}

        /// <summary>
        /// DS Comment
        /// </summary>
		public string Comment
		{
			get { return MyTransientDHO.sComment; }
			set { MyTransientDHO.sComment = value; }
		}

        /// <summary>
        /// Return the Transient DHO as a Deposit Slip transient DHO.
        /// </summary>
		public DepositSlipRptDataDHO MyTransientDHO
		{
			// Uses "as", so a DHO of another type gives null and the accessors then throw
			// NullReferenceException.
			get { return TransientDHO as DepositSlipRptDataDHO; }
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
            // Names are matched case-sensitively. Unknown names fall through to the reflection
            // lookup, which asserts, so a new property needs a case here.
            switch (property)
            {
                case "Id":
                    return this.Id;
                case "Source":
                    return this.Source;
                case "Date":
                    return this.Date;
                case "CurrId":
                    return this.CurrId;
                case "CashAmt":
                    return this.CashAmt;
                case "ChqAmt":
                    return this.ChqAmt;
                case "Amount":
                    return this.Amount;
                case "BrchName":
					return this.BrchName;
				case "TranNum":
					return this.TranNum;
				case "AcctNum":
					return this.AcctNum;
				case "Comment":
					return this.Comment;
				case "MyTransientDHO":
					return this.MyTransientDHO;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion       
    }
    #endregion

    #region DepositSlipRptDataList
    /// <summary>
    /// Deposit Slip Report Data List.
    /// </summary>
    public class DepositSlipRptDataList : TransientEntityList<DepositSlipRptData>
    {
        /// <summary>
        /// Load Deposit Slip report data.
        /// </summary>
        public void Load(
                System.Int32 acctId,
                bool byDate,
                System.Nullable<System.DateTime> startDate,
                System.Nullable<System.DateTime> endDate,
                string minDSSource,
                string maxDSSource)
		{
			// The account, the date-or-source switch, both date bounds and both source bounds are
			// passed unchanged to the data layer on the global connection operation.
			TransformDHOList(
				new DepositSlipRptDataDLO().Load(
					ConnectionManager.Instance.GlobalOperation,
                    acctId,
                    byDate,
                    startDate,
                    endDate,
                    minDSSource,
                    maxDSSource                    
				));
		}

        /// <summary/>
		public override object Clone()
		{
			DepositSlipRptDataList clone = new DepositSlipRptDataList();
			this.CopyTo(clone);
			return clone;
		}

        /// <summary/>
		protected override DepositSlipRptData TransformDHO(TransientDHO dho)
		{
			// This is a direct cast, so a DHO of another type throws InvalidCastException here.
			DepositSlipRptDataDHO dhomatch = 
				(DepositSlipRptDataDHO)dho;
			return new DepositSlipRptData(dhomatch);
		}
    }
    #endregion
}
