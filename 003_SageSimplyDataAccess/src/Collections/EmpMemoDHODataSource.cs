/*
 * Ties the shared SimplyDHO data source to EmpMemoDHO items and the EmpMemoDLO singleton. The
 * parameterless constructor passes false for async to the base.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class EmpMemoDHODataSource : SimplyDHODataSource
	{

		public EmpMemoDHODataSource() : this(false) {}
		public EmpMemoDHODataSource(bool async) : base(async) {}
    
		protected override Type ItemType
		{ 
			get { return typeof(EmpMemoDHO); }
		}

		protected override EntityDLO DLO
		{ 
			get { return EmpMemoDLO.Instance; } 
		}
	}
}
