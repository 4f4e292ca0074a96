using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Collections;


namespace Sage.Simply.DataAccess.Collections {
   /// <summary>
   /// Binding data source over CompVCDHO rows. All loading is delegated to the base class through
   /// ItemType and DLO.
   /// </summary>
   public class CompVCDHODataSource : SimplyDHODataSource {

		/// <summary>
		/// The parameterless constructor defaults to synchronous loading.
		/// </summary>
		public CompVCDHODataSource() : this(false) {
		}
		public CompVCDHODataSource(bool async) : base(async) {
		}
	    /*******************************
	     * Virtual Functions
	     *******************************/
	    /// <summary>
	    /// Override this to provide the actual EntityDHO type that this
	    /// collection is handling.
	    /// </summary>
		protected override Type ItemType {
			get {return typeof(CompVCDHO);}
		}
	    /// <summary>
	    /// Override this to provide the DataLayerObject that is being
	    /// used to access the business object's tables.
	    /// </summary>
		protected override EntityDLO DLO {
			// The shared CompVCDLO instance is returned rather than a new one.
			get { return CompVCDLO.Instance; }
		}
	}
}
