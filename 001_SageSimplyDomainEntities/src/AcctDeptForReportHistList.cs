using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for AcctDeptForReportHistList.
	/// </summary>
	public class AcctDeptForReportHistList : TransientEntityList<AcctDeptForReportHist>
	{
		/// <summary>
		/// Instantiates a new list for AcctDeptForReportHists.
		/// </summary>
		public AcctDeptForReportHistList() : base()
		{}
        
		/// <summary>
		/// Loads the list
		/// </summary>
		/// <param name="acctId">The internal account id</param>
		/// <param name="histSet">The history set</param>
		public void Load(int acctId, int histSet)
		{
			// This loads on the global operation from ConnectionManager, so it shares that
			// connection's state and any open transaction.
			TransformDHOList( new AcctDeptForReportHistDLO().Load(ConnectionManager.Instance.GlobalOperation, acctId, histSet) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            AcctDeptForReportHistList newList = new AcctDeptForReportHistList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override AcctDeptForReportHist TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.AcctDeptForReportHistDHO myDHO = (AcctDeptForReportHistDHO) dho;
			AcctDeptForReportHist myObj = new AcctDeptForReportHist(myDHO);
			return myObj;
		}

        #endregion
	}
}
