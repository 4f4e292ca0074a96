/*
 * Ties a data source to InvLocationDHO items and the DLO from InvLocationDLO.Instance, passing the
 * async flag straight to the base class.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
namespace Sage.Simply.DataAccess.Collections {
    public class InvLocationDHODataSource : SimplyDHODataSource {
		/// <summary>
		/// Defaults to synchronous by chaining with false.
		/// </summary>
		public InvLocationDHODataSource() : this(false) 
		{}

		public InvLocationDHODataSource(bool async) : base(async) 
		{}

		protected override Type ItemType {
			get {
				return typeof(InvLocationDHO);
			}
		}
		protected override EntityDLO DLO {
			get {
				return InvLocationDLO.Instance;
			}
		}
		
    }
}
