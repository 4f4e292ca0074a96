using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/**
	 * EmpDeductSumLYDHODataSource is a SimplyDHO data source class that requests the template DLO Singleton
	 */
	public class EmpDeductSumLYDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// GeneratedDHODataSource constructor
		/// </summary>
		public EmpDeductSumLYDHODataSource() : this(false)
		{
		}

		public EmpDeductSumLYDHODataSource(bool async) : base(async)
		{
		}

		/// <summary>
		/// ItemType abstract property returns the item type for this data source.
		/// </summary>
		protected override System.Type ItemType 
		{
			// Records loaded through this source are created as EmpDeductSumLYDHO objects.
			get { return typeof(EmpDeductSumLYDHO); }
		}

		/// <summary>
		/// DLO abstract property returns the DLO for this data source.
		/// </summary>
		protected override EntityDLO DLO 
		{
			// Every instance of this source shares the one EmpDeductSumLYDLO.
			get { return EmpDeductSumLYDLO.Instance; }
		}
	}
}
