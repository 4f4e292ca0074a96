using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for CompYtsDataRptDataList.
	/// </summary>
	public class CompYtsDataRptDataList : TransientEntityList<CompYtsDataRptData>
	{
		/// <summary>
		/// Instantiates a new list for CompYtsDataRptDatas.
		/// </summary>
		public CompYtsDataRptDataList() : base()
		{}

		/// <summary>
		/// Loads the list
		/// </summary>
		/// <param name="acctIntrnalId">The internal account id</param>
		public void Load(int acctIntrnalId)
		{
			// This loads on the global operation from ConnectionManager, so it shares that
			// connection's state and any open transaction.
			TransformDHOList( new CompYtsDataRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, acctIntrnalId) );
		}
        
		/// <summary>
		/// Loads the list for last year
		/// </summary>
		/// <param name="acctIntrnalId">The internal account id</param>
		public void LoadLY(int acctIntrnalId)
		{
			// Same as Load, but calls the data layer object's LoadLY query for the same account.
			TransformDHOList( new CompYtsDataRptDataDLO().LoadLY(ConnectionManager.Instance.GlobalOperation, acctIntrnalId) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            CompYtsDataRptDataList newList = new CompYtsDataRptDataList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override CompYtsDataRptData TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.Reports.CompYtsDataRptDataDHO myDHO = (CompYtsDataRptDataDHO) dho;
			CompYtsDataRptData myObj = new CompYtsDataRptData(myDHO);
			return myObj;
		}

        #endregion
	}
}
