/*
 * Configures a user preference data source by handing its base class the item type and data-layer
 * object to use.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections {
	public class UserPreferenceDHODataSource : SimplyDHODataSource {
		/// <summary>
		/// Passes false, so async defaults to off.
		/// </summary>
		public UserPreferenceDHODataSource ()
			: this (false) {}

		public UserPreferenceDHODataSource (bool async) : base (async) {}


		protected override Type ItemType => typeof (UserPreferenceDHO);

		protected override EntityDLO DLO => UserPreferenceDLO.Instance;
	}
}
