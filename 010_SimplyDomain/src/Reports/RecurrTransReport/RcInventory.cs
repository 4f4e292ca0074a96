/*
 * Grants inventory recurring-entry types only to users who may edit inventory journals while
 * inventory is not hidden. The to-do preference decides outside reports, and the inventory report
 * right decides inside them.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RcInventory.
	/// </summary>
	public abstract class RcInventory : RcJournal
	{
		public override bool PermissionToUse
		{
			get
			{
				if (User.Instance.CanEditInventoryJournals() &&
					!UserPreference.Instance.HideINV)
				{
					if (!this.bForReport)
					{
						return !UserPreference.Instance.TodoSJ;
					}
					else
					{
						return User.Instance.CanReportInventoryJournals();
					}
				}
				else
					return false;
			}
		}
	} // RcInventory
} // name space
