/*
 * Adds nothing to UserLogOn and serves as the base for PreUserLogOn.
 */
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Start
{
	public class BasicUserLogOn : UserLogOn
	{
	}
}
