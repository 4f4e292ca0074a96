/*
 * Exposes user-role report-access rows as a data source collection whose items are
 * UserRoleRptAccessDHO objects, served through the shared UserRoleRptAccessDLO instance.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using PE = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections 
{
	public class UserRoleRptAccessDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes false for async.
		/// </summary>
		public UserRoleRptAccessDHODataSource() : this(false)
		{
		}
		
		public UserRoleRptAccessDHODataSource(bool async) : base(async)
		{
		}

		protected override Type ItemType
		{
			get { return typeof(UserRoleRptAccessDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return UserRoleRptAccessDLO.Instance; }
		}
	}
}
