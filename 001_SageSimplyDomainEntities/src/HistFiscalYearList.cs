using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for HistFiscalYearList.
	/// </summary>
	public class HistFiscalYearList : TransientEntityList<HistFiscalYear>
	{
		/// <summary>
		/// Instantiates a new list for HistFiscalYears.
		/// </summary>
		public HistFiscalYearList() : base()
		{}


		/// <summary>
		/// Loads the list
		/// </summary>
		public void Load()
		{
			// This takes no filter, so it loads every row the data layer object returns, using the
			// global operation.
			TransformDHOList( new HistFiscalYearDLO().Load(ConnectionManager.Instance.GlobalOperation) );
		}

        /// <summary>
        /// Clones this list
        /// </summary>
        public override object Clone()
        {
            HistFiscalYearList newList = new HistFiscalYearList();
            // The new list is filled by CopyTo; whether the entries are copied or shared is
            // decided by the base class.
            this.CopyTo(newList);
            return newList;
        }

		#region Overridden Implementations
		
		/// <summary>
		/// Transforms a given dho into the designated object type.
		/// </summary>
		protected override HistFiscalYear TransformDHO(TransientDHO dho)
		{
			// A DHO of any other type throws InvalidCastException here.
			Sage.Simply.DataAccess.HistFiscalYearDHO myDHO = (HistFiscalYearDHO) dho;
			HistFiscalYear myObj = new HistFiscalYear(myDHO);
			return myObj;
		}

        #endregion
	}
}
