using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Adds additional functionality to the base generated class
	/// </summary>
	public class RcEntryPayrollDHODataSource : SimplyDHODataSource
	{
		//
		// constructors
		//

		public RcEntryPayrollDHODataSource()
			:this(false)
		{
		}

		public RcEntryPayrollDHODataSource(bool async)
			:base(async)
		{
		}

		//
		// properties
		//

		protected override System.Type ItemType 
		{ 
			get { return typeof(RcEntryPayrollDHO); } 
		}

		protected override EntityDLO DLO
		{
			get { return RcEntryPayrollDLO.Instance; }
		}

	} // RcEntryPayrollDHODataSource class
} // Sage.Simply.DataAccess.Collections namespace
