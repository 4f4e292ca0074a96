using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/**
	 * EmpDeductSumDHODataSource is a SimplyDHO data source class that requests the template DLO Singleton
	 */
	public class EmpDeductSumDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// GeneratedDHODataSource constructor
		/// </summary>
		public EmpDeductSumDHODataSource() : this(false)
		{
		}

		public EmpDeductSumDHODataSource(bool async) : base(async)
		{
		}

		/// <summary>
		/// ItemType abstract property returns the item type for this data source.
		/// </summary>
		protected override System.Type ItemType 
		{
			// Records loaded through this source are created as EmpDeductSumDHO objects.
			get { return typeof(EmpDeductSumDHO); }
		}

		/// <summary>
		/// DLO abstract property returns the DLO for this data source.
		/// </summary>
		protected override EntityDLO DLO 
		{
			// Every instance of this source shares the one EmpDeductSumDLO, which supplies the SQL
			// for table tEmpPy2.
			get { return EmpDeductSumDLO.Instance; }
		}
	}
}
