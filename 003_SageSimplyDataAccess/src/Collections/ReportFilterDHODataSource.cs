/*
 * Tells the shared data-source base that its items are ReportFilterDHO objects, and that they are
 * loaded and saved through the single ReportFilterDLO instance.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class ReportFilterDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes false for async, so the synchronous mode is the default.
		/// </summary>
		public ReportFilterDHODataSource() : this(false) { }

        public ReportFilterDHODataSource(bool async)
            : base(async) { }

		protected override Type ItemType
		{
			get { return typeof(ReportFilterDHO); }
		}

		protected override EntityDLO DLO
		{
			get{ return ReportFilterDLO.Instance; }
		}
	}
}
