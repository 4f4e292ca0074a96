/*
 * Works as a lazily created singleton holding the report access list being edited for one user or
 * user role. The instance is dropped when the data connection disconnects. Load methods rebuild
 * the list from stored rows, then let the access mapping complete it with unmanaged report
 * permissions. For ID 0, meaning a new user or role, only the mapping fills the list and
 * IsAddingNew is set. Save methods delete the stored rows and add each entry again, stopping at
 * the first failure. Unmanaged modules can be set as a whole or summed up as no, full or mixed
 * access.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Security {
	public class ReportSecurityInteropModel {
		private static ReportSecurityInteropModel m_instance = null;
		private bool m_isRptAccessListDirty;
		private List<RptAccess> m_rptAccessList;
		private bool m_isAddingNew;

		public static ReportSecurityInteropModel Instance {
			get {
				if (m_instance == null)
				{
					m_instance = new ReportSecurityInteropModel();
					// After a disconnect, PurgeInstance drops the instance, and the next access
					// creates a fresh one with no list loaded.
					Sage.Simply.DataAccess.ConnectionManager.Instance.Disconnected += new SimplyEventHandler(PurgeInstance);
				}

				return m_instance;
			}
		}

		public static void PurgeInstance() {
			m_instance = null;
		}

		public bool IsAddingNew
		{
			get { return m_isAddingNew; }
		}

		public bool IsRptAccessListDirty
		{
			get {
				return m_isRptAccessListDirty;
			}

			set {
				m_isRptAccessListDirty = value;
			}
		}

		public List<RptAccess> RptAccessList
		{
			get { return m_rptAccessList; }
		}

		public void LoadUserRptAccessList(int userId)
		{
			// Each load makes a new list, so panels built earlier keep referencing the previous
			// one.
			m_rptAccessList = new List<RptAccess>();
			User user = new User();

			// With ID 0, no stored rows are read, and the mapping fills the list from a blank
			// User.
			m_isAddingNew = (userId == 0);

			if (userId == 0)
			{
				UnmanagedRptAccess unmanagedRptAccess = new UnmanagedRptAccess(user);
				RptAccessMapping.Instance.CheckRptAccessList(m_rptAccessList, unmanagedRptAccess, new UserRptAccess());
				return;
			}

			UserRptAccessList list = new UserRptAccessList();
			list.Load(new Sage.Simply.DataAccess.EntityFilters.UserIDFilter(userId));
			foreach (RptAccess rptaccess in list)
			{
				m_rptAccessList.Add(rptaccess);
			}

			//try to find and add unmanaged report permissions
			if (user.Load(userId) == true)
			{
				UnmanagedRptAccess unmanagedRptAccess = new UnmanagedRptAccess(user);
				RptAccessMapping.Instance.CheckRptAccessList(m_rptAccessList, unmanagedRptAccess, new UserRptAccess());
			}
		}
		
		public void LoadUserRoleRptAccessList(int userRoleId)
		{
			m_rptAccessList = new List<RptAccess>();
			UserRole userRole = new UserRole();

			m_isAddingNew = (userRoleId == 0);

			if (userRoleId == 0)
			{
				UnmanagedRptAccess unmanagedRptAccess = new UnmanagedRptAccess(userRole);
				RptAccessMapping.Instance.CheckRptAccessList(m_rptAccessList, unmanagedRptAccess, new UserRoleRptAccess());
				return;
			}

			UserRoleRptAccessList list = new UserRoleRptAccessList();
			list.Load(new Sage.Simply.DataAccess.EntityFilters.UserRoleIDFilter(userRoleId));
			foreach (RptAccess rptaccess in list)
			{
				m_rptAccessList.Add(rptaccess);
			}

			//try to find and add unmanaged report permissions
			if (userRole.Load(userRoleId) == true)
			{
				UnmanagedRptAccess unmanagedRptAccess = new UnmanagedRptAccess(userRole);
				RptAccessMapping.Instance.CheckRptAccessList(m_rptAccessList, unmanagedRptAccess, new UserRoleRptAccess());
			}
		}

		public bool SaveUserRptAccessList(int userId)
		{
			// Deletes all stored rows first; if that fails, nothing is added. Each entry's ID is
			// set to the user ID before its row is added. The loop stops after the first failed
			// add and returns false.
			bool SaveOK = SADatabaseAccess.RemoveUserRptAccessTrans(userId);

			if (SaveOK == false)
			{
				return SaveOK;
			}

			foreach (RptAccess rptaccess in m_rptAccessList)
			{
				if (SaveOK == false)
				{
					break;
				}
				rptaccess.ID = userId;
				SaveOK = SADatabaseAccess.AddUserRptAccessTrans(userId, rptaccess.ReportId, rptaccess.Access);
			}

			return SaveOK;
		}

		public bool SaveUserRoleRptAccessList(int userRoleId)
		{
			// Follows the same delete-then-add sequence as SaveUserRptAccessList, for a role.
			bool SaveOK = SADatabaseAccess.RemoveUserRoleRptAccessTrans(userRoleId);

			if (SaveOK == false)
			{
				return SaveOK;
			}

			foreach (RptAccess rptaccess in m_rptAccessList)
			{
				if (SaveOK == false)
				{
					break;
				}
				rptaccess.ID = userRoleId;
				SaveOK = SADatabaseAccess.AddUserRoleRptAccessTrans(userRoleId, rptaccess.ReportId, rptaccess.Access);
			}

			return SaveOK;
		}

		public void SetRptAccessForUnamangedModule(int module, bool access)
		{
			// Entries whose report ID maps to this module get Access 1 when access is true, else
			// 0. Report IDs missing from the unmanaged map are left unchanged.
			UnmanagedRptAccessModule rptAccessModule = (UnmanagedRptAccessModule)module;

			Dictionary<int, UnmanagedRptAccessModule> mapRptId = RptAccessMapping.Instance.MapRptIdToUnmanagedModule;

			UnmanagedRptAccessModule currModule;

			foreach (RptAccess rptRightItem in RptAccessList)
			{
				if (mapRptId.ContainsKey(rptRightItem.ReportId))
				{
					currModule = mapRptId[rptRightItem.ReportId];
					if (currModule == rptAccessModule)
					{
						rptRightItem.Access = (short)(access ? 1 : 0);
					}
				}

			}
		}

		public Dictionary<UnmanagedRptAccessModule, int> CheckRptAcessModuleStatus()
		{
			// Gives one status per unmanaged module in the mapping: 0 no access, 1 full access, 2
			// a mix.
			Dictionary<UnmanagedRptAccessModule, int> map = new Dictionary<UnmanagedRptAccessModule, int>();

			Dictionary<UnmanagedRptAccessModule, List<int>> mapModuleToRptId = RptAccessMapping.Instance.MapUnmanagedModuleToRptId;

			int status = 0;
			foreach (KeyValuePair<UnmanagedRptAccessModule, List<int>> moduleAccPair in mapModuleToRptId)
			{
				status = GetStatusForOneModule(moduleAccPair.Value);
				map.Add(moduleAccPair.Key, status);
			}

			return map;
		}

		private int GetStatusForOneModule(List<int> reportIds)
		{
			bool gotFullAccess = false;
			bool gotNoAccess = false;

			// Only the first entry matching each report ID counts, and values other than NO and
			// FULL set neither flag. Example: one report FULL and one NO gives 2. A module with no
			// matching entries gives 1.
			foreach (int reportId in reportIds)
			{
				foreach (RptAccess rptAccess in RptAccessList)
				{
					if (rptAccess.ReportId == reportId)
					{
						if (rptAccess.Access == (int)Access.NO)
						{
							gotNoAccess = true;
							break;
						}
						else if (rptAccess.Access == (int)Access.FULL)
						{
							gotFullAccess = true;
							break;
						}
						break;
					}
				}
			}

			if (gotFullAccess && gotNoAccess)
			{
				return 2;
			}

			if ( gotFullAccess)
			{
				return 1;
			}

			if (gotNoAccess)
			{
				return 0;
			}

			return 1;
		}


		//Snippet for assign per userRole permissions to userId
		public void AssignRoleRptAccessToUser(int userRoleId) {
			// Replaces the current list with the role's rights; saving it for a user is a separate
			// call.
			LoadUserRoleRptAccessList(userRoleId);
		}

		public bool RemoveUserRptAccessList(int userRoleId) {
			// Deletes stored rows only; the list in memory is left as it is.
			bool SaveOK = SADatabaseAccess.RemoveUserRptAccessTrans(userRoleId);
			return SaveOK;
		}

		public bool RemoveUserRoleRptAccessList(int userRoleId) {
			bool SaveOK = SADatabaseAccess.RemoveUserRoleRptAccessTrans(userRoleId);
			return SaveOK;
		}
	}
}
