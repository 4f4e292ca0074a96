using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for FiscYearDatesRptDataList.
	/// </summary>
	public class FiscYearDatesRptDataList : TransientEntityList<FiscYearDatesRptData>
	{
		/// <summary>
		/// Instantiates a new list for FiscYearDatesRptDatas.
		/// </summary>
		public FiscYearDatesRptDataList() : base()
		{}
        
		/// <summary>
		/// Loads the list
		/// </summary>
		/// <param name="histSet">The history set</param>
		public void Load(int histSet)
		{
			// This loads on the global operation from ConnectionManager, so it shares that
			// connection's state and any open transaction.
			TransformDHOList( new FiscYearDatesRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, histSet) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            FiscYearDatesRptDataList newList = new FiscYearDatesRptDataList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override FiscYearDatesRptData TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.FiscYearDatesRptDataDHO myDHO = (FiscYearDatesRptDataDHO) dho;
			FiscYearDatesRptData myObj = new FiscYearDatesRptData(myDHO);
			return myObj;
		}

        #endregion
	}
}
