/*
 * Ties a data source of TimeSlipLineDHO items to the shared TimeSlipLineDLO instance, giving the
 * SimplyDHODataSource base its item type and data-access object; the parameterless constructor
 * passes false for async.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess.Collections {
	public class TimeSlipLineDHODataSource : SimplyDHODataSource {
		public TimeSlipLineDHODataSource() : this(false) {
		}
		public TimeSlipLineDHODataSource(bool async) : base(async) {
		}
		protected override Type ItemType {
			get { return typeof(TimeSlipLineDHO); }
		}
		protected override EntityDLO DLO {
			get { return TimeSlipLineDLO.Instance; }
		}
	}
}
