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
    #region DSCashChqRptData Entity

    /// <summary>
    /// Transient Domain Entity for Deposit Slip report data.
    /// </summary>
    [Serializable]
    public class DSCashChqRptData : 
        TransientEntity,
        IPropValLookup
    {
		#region Construction
	    /// <summary>
		/// Default <see cref="DSCashChqRptData"/> constructor.
		/// </summary>
		public DSCashChqRptData()
		{
			// Default construction gives the entity its own empty DHO, so the accessors always
			// have a backing object.
			TransientDHO = new DSCashChqRptDataDHO();
		}
	
		/// <summary>
		/// <see cref="DSCashChqRptData"/> constructor.
		/// </summary>
        public DSCashChqRptData(DSCashChqRptDataDHO dho) : base(dho)
		{
		}
        #endregion

        #region Properties

        /// <summary>
        /// Transaction (DS) Id 
        /// </summary>
        public Int32 Id
		{
			// All properties pass straight through to the DHO fields.
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

        /// <summary>
        /// Count
        /// </summary>
        public Int32 Count
        {
            get { return MyTransientDHO.nCount; }
            set { MyTransientDHO.nCount = value; }
        }

        /// <summary>
        /// Transaction Date
        /// </summary>
        public Nullable<DateTime> Date
        {
            get { return MyTransientDHO.dtDate; }
            set { MyTransientDHO.dtDate = value; }
        }

        /// <summary>
        /// Chq Number
        /// </summary>
        public String ChqNum
        {
            get { return MyTransientDHO.sChqNum; }
            set { MyTransientDHO.sChqNum = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public String Desc
        {
            get { return MyTransientDHO.sDesc; }
            set { MyTransientDHO.sDesc = value; }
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
        /// Home Amount
        /// </summary>
        public Double AmtHome
        {
            // The home, foreign and exchange amounts are stored as loaded; none is derived from
            // the others here.
            get { return MyTransientDHO.dAmtHome; }
            set { MyTransientDHO.dAmtHome = value; }
        }

        /// <summary>
        /// Foreign Amount
        /// </summary>
        public Double AmtForgn
        {
            get { return MyTransientDHO.dAmtForgn; }
            set { MyTransientDHO.dAmtForgn = value; }
        }

        /// <summary>
        /// Exchange Amount
        /// </summary>
        public Double AmtExch
        {
            get { return MyTransientDHO.dAmtExch; }
            set { MyTransientDHO.dAmtExch = value; }
        }

        /// <summary>
        /// Return the Transient DHO as a Deposit Slip transient DHO.
        /// </summary>
        public DSCashChqRptDataDHO MyTransientDHO
        {
            // Uses "as", so a DHO of another type gives null and the accessors then throw
            // NullReferenceException.
            get { return TransientDHO as DSCashChqRptDataDHO; }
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
            // Names are matched case-sensitively. Unknown names go to the reflection lookup, which
            // asserts.
            switch (property)
            {
                case "Id":
					return this.Id;
				case "Count":
					return this.Count;
				case "Date":
					return this.Date;
                case "ChqNum":
                    return this.ChqNum;
                case "Desc":
					return this.Desc;
                case "CurrId":
                    return this.CurrId;
                case "AmtHome":
                    return this.AmtHome;
                case "AmtForgn":
                    return this.AmtForgn;
                case "AmtExch":
                    return this.AmtExch;
                case "MyTransientDHO":
					return this.MyTransientDHO;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
        #endregion

    }

    #endregion

    #region DSCashChqRptDataList
    /// <summary>
    /// Deposit Slip Report Data List.
    /// </summary>
    public class DSCashChqRptDataList : TransientEntityList<DSCashChqRptData>
    {
        /// <summary>
        /// Load Deposit Slip report data.
        /// </summary>
        public void Load(
                bool loadCash,
                System.Int32 depositId)
		{
			// Rows for one deposit id are loaded; the cash flag is passed through to the data
			// layer unchanged.
			TransformDHOList(
				new DSCashChqRptDataDLO().Load(
					ConnectionManager.Instance.GlobalOperation,
					loadCash,
					depositId
				));
		}

        /// <summary/>
		public override object Clone()
		{
			DSCashChqRptDataList clone = new DSCashChqRptDataList();
			this.CopyTo(clone);
			return clone;
		}

        /// <summary/>
		protected override DSCashChqRptData TransformDHO(TransientDHO dho)
		{
			// This is a direct cast, so a DHO of another type throws InvalidCastException here.
			DSCashChqRptDataDHO dhomatch = 
                (DSCashChqRptDataDHO)dho;
            return new DSCashChqRptData(dhomatch);
		}
    }
    #endregion
}
