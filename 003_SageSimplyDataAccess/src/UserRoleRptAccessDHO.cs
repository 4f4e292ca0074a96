/*
 * Represents one user role's access to one report and identifies it by a composite key of the role
 * ID and the report ID.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using PE = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class UserRoleRptAccessDHO : RptAccessDHO
	{
		public UserRoleRptAccessDHO()
			: base() { }

		public UserRoleRptAccessDHO(int id, int reportId)
		{
		}

		public override KeyInfoBase Key
		{
			get
			{
				// The key is rebuilt from ID and ReportId on every read, so changing either
				// property changes the key returned afterwards.
				KeyInfoWrapper.UserRoleRptAccessKey key = new Sage.Simply.DataAccess.KeyInfoWrapper.UserRoleRptAccessKey(this.ID, this.ReportId);
				return new KeyInfo<KeyInfoWrapper.UserRoleRptAccessKey>(key);
			}
		}

		public override object Clone()
		{
			UserRoleRptAccessDHO dho = (UserRoleRptAccessDHO)base.Clone();
			return dho;
		}
	}
}
