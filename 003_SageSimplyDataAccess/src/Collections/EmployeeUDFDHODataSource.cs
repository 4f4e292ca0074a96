/*
 * Ties the shared SimplyDHO data source to EmployeeUDFDHO items and the EmployeeUDFDLO singleton.
 * The parameterless constructor passes false for async to the base.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class EmployeeUDFDHODataSource : SimplyDHODataSource
	{

		public EmployeeUDFDHODataSource() : this(false) {}
		public EmployeeUDFDHODataSource(bool async) : base(async) {}
    
		protected override Type ItemType
		{ 
			get { return typeof(EmployeeUDFDHO); }
		}

		protected override EntityDLO DLO
		{ 
			get { return EmployeeUDFDLO.Instance; } 
		}
	}
}
