using System;
using System.ComponentModel.Design;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// EmpIncomeSumDHODataSource provides a DHO object holder.
	/// </summary>
	public class EmpIncomeSumDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EmpIncomeSumDHODataSource()
			: this(false)
		{
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="async">Whether or not the data source should use worker thread to populate.</param>
		public EmpIncomeSumDHODataSource(bool async)
			: base(async)
		{
		}


		/// <summary>
		/// Retrieves the type of item this collection holds
		/// </summary>
		protected override Type ItemType
		{
			// Items of this data source are EmpIncomeSumDHO records.
			get { return typeof(EmpIncomeSumDHO); }
		}


		/// <summary>
		/// Retrieves the DLO for this collection
		/// </summary>
		protected override EntityDLO DLO
		{
			// Loading goes through the shared EmpIncomeSumDLO instance, not a new data-access
			// object for each source.
			get { return EmpIncomeSumDLO.Instance; }
		}
	}
}
