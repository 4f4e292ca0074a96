using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for AccountHistoryList.
	/// </summary>
	public class AccountHistoryList : TransientEntityList<AccountHistory>
	{
		/// <summary>
		/// Instantiates a new list for AccountHistorys.
		/// </summary>
		public AccountHistoryList() : base()
		{}

		/// <summary>
		/// Loads the list
		/// </summary>
        /// <param name="acctIntId">The internal account id</param>
		public void Load(int acctIntId)
		{
			// This loads on the global operation from ConnectionManager, so it shares that
			// connection's state and any open transaction.
			TransformDHOList( new AccountHistoryDLO().Load(ConnectionManager.Instance.GlobalOperation, acctIntId) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            AccountHistoryList newList = new AccountHistoryList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override AccountHistory TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.AccountHistoryDHO myDHO = (AccountHistoryDHO) dho;
			AccountHistory myObj = new AccountHistory(myDHO);
			return myObj;
		}

        #endregion
	}
}
