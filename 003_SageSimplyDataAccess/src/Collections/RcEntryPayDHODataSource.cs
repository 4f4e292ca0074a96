/*
 * Specialises SimplyDHODataSource for RcEntryPayDHO items by supplying the two things its
 * subclasses override: the item type and the DLO to work through. Both constructors only pass the
 * async flag to the base, and the parameterless one passes false.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections {
	/// <summary>
	/// This is a DataSource for RcEntryPayDHO objects.  The passed in DLO should return
	/// an instance of RcEntryPayDHO.
	/// </summary>
	/// <remarks>
	/// Supports data-binding of generated RcEntryPayDHO collections and sorting of said
	/// collections.
	/// </remarks>
	public class RcEntryPayDHODataSource : SimplyDHODataSource {

		/// <summary>
		/// Constructor for non-server side only collections.  Trying to run any server side
		/// methods on this collection will throw a NotSupportedException.
		/// </summary>
		public RcEntryPayDHODataSource() : this(false) {
		}

		/// <summary>
		/// Constructor allows toggling of server side support.  If you pass true in async,
		/// and try to call non-async versions of FillFromServer, FindInServer, etc., a
		/// NotSuportedException will be thrown!
		/// </summary>
		public RcEntryPayDHODataSource(bool async) : base(async) {
		}

		/// <summary>
		/// The type of the items this datasource holds.
		/// </summary>
		protected override System.Type ItemType {
			get {
				// Kept in step with the DLO property below, whose items are expected to be
				// RcEntryPayDHO instances.
				return typeof (RcEntryPayDHO);
			}
		}

		/// <summary>
		/// Returns the RcEntryPayDLO singleton instance.
		/// </summary>
		protected override EntityDLO DLO {
			get {
				// Returns the shared singleton rather than a new object, so every data source of
				// this kind works through one DLO instance.
				return RcEntryPayDLO.Instance;
			}
		}
	}
}
