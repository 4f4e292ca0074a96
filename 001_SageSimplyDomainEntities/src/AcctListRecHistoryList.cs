using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for AcctListRecHistoryList.
	/// </summary>
	public class AcctListRecHistoryList : TransientEntityList<AcctListRecHistory>
	{
		/// <summary>
		/// Instantiates a new list for AcctListRecHistorys.
		/// </summary>
		public AcctListRecHistoryList() : base()
		{}
        
		/// <summary>
		/// Loads the list
		/// </summary>
		/// <param name="histDateID">The history date id</param>
		public void Load(int histDateID)
		{
			// This loads on the global operation from ConnectionManager, so it shares that
			// connection's state and any open transaction.
			TransformDHOList( new AcctListRecHistoryDLO().Load(ConnectionManager.Instance.GlobalOperation, histDateID) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            AcctListRecHistoryList newList = new AcctListRecHistoryList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override AcctListRecHistory TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.AcctListRecHistoryDHO myDHO = (AcctListRecHistoryDHO) dho;
			AcctListRecHistory myObj = new AcctListRecHistory(myDHO);
			return myObj;
		}

        #endregion
	}
}
