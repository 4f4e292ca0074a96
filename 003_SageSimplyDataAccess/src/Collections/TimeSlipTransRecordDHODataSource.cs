using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Represents a collection of TimeSlipTransRecord data objects.
	/// </summary>
	public class TimeSlipTransRecordDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form always builds a synchronous data source by passing false to the
		/// other constructor.
		/// </summary>
		public TimeSlipTransRecordDHODataSource()
			:this(false)
		{
		}

		public TimeSlipTransRecordDHODataSource(bool async)
			:base(async)
		{
		}

		/// <summary>
		/// Gets the type of item (TimeSlipTransRecord).
		/// </summary>
		protected override Type ItemType
		{
			get
			{
				// Rows produced by this source are typed as TimeSlipTransRecordDHO; this must
				// match the objects the DLO below creates.
				return typeof(TimeSlipTransRecordDHO);
			}
		}


		/// <summary>
		/// Gets the data layer object for TimeSlipTransRecord.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return TimeSlipTransRecordDLO.Instance;
			}
		}

	}
}
