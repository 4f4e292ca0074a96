using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Domain entity for payroll Depart settings
	/// </summary>
	public class Departments: CompanySettingCollection
	{
		#region Private Constructor

		/// <summary>
		/// Private constructor. preventing instantiation of this class
		/// </summary>
		private Departments()
		{
		}
		#endregion

		/// <summary>
		/// Static reference to the singleton instance.
		/// </summary>
		private static Departments m_instance;

		/// <summary>
		/// Provide singleton instance for this type 
		/// </summary>
		public static Departments Instance
		{
			get
			{
				// Same pattern as CompNames, but uses the private Load, which also fills each
				// department's node list.
				if (m_instance == null)
				{
					m_instance = new Departments();
					// A failed load clears the field before rethrowing so the next access retries
					// rather than returning a partial instance.
					try
					{
						// Load goes through Instance.Settings, but m_instance is already set
						// above, so this does not recurse.
						m_instance.Load();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}
		#region Overrided methods

		/// <summary>
		/// This collection need a list object
		/// </summary>
		/// <returns></returns>
		public override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.EntityList
			CreateEntityList()
		{
			return new AccountDeptList();
		}

		/// <summary>
		/// Set the singleton instance reference to null. Will be called on Company Closed Event
		/// </summary>
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}
		#endregion

		/// <summary>
		/// Property	: DeptCollection
		/// Description : Type unsafe method
		/// </summary>
		public AccountDeptList DeptCollection
		{
			get { return (AccountDeptList) Settings; }
		}

		/// <summary>
		/// Empty on purpose: loading happens in Load, so a framework call to LoadSetting does not
		/// reload departments or rebuild their nodes.
		/// </summary>
		public override void LoadSetting()
		{
		}

		/// <summary>
		/// Get account department information by the department Id
		/// </summary>
		/// <param name="deptID"></param>
		/// <returns></returns>
		public AccountDept GetDeptInfoByDeptId(int deptID)
		{
			// Linear scan; returns the first department with the matching ID, or null.
			foreach (AccountDept dept in Settings)
			{
				if (deptID == dept.ID)
					return dept;
			}
			return null;
		}

		/// <summary>
		/// Get account department Display string by department id
		/// </summary>
		/// <param name="deptID"></param>
		/// <returns></returns>
		public string GetDeptDispStrById(int deptID, bool showNum)
		{
			AccountDept deptInfo = GetDeptInfoByDeptId(deptID);
			if (deptInfo != null)
				return deptInfo.GetDisplayString(showNum);
			// An unknown ID gives an empty string rather than null.
			return "";
		}

		public static ListItemCollection GetDepartmentSelectionList()
		{
			ListItemCollection list = new ListItemCollection();
			// Going through Instance loads the departments on the first call, and exceptions from
			// that load propagate.
			foreach (AccountDept dept in Instance.Settings)
			{
				// Each line pairs the department's display string with its ID as the value.
				list.AddOneDataLine(dept.DisplayString, dept.ID);
			}
			return list;
		}
		public override object Clone()
		{
			// Copies are not registered and do not become the singleton.
			Departments newObj = new Departments();
			CopyTo(newObj);
			return newObj;
		}

		private bool Load()
		{
            // Calls the base loader directly because this class overrides LoadSetting to do
            // nothing.
            base.LoadSetting();

            // Each department then gets a new node list loaded for its ID, with one extra load per
            // department.
            foreach (AccountDept acctDept in Instance.Settings)
			{
				acctDept.AcctDeptNodes = new AcctDeptNodeList();
				((AcctDeptNodeList) acctDept.AcctDeptNodes).Load(acctDept.ID);
			}
			// Always returns true; failures surface only as exceptions.
			return true;
		}
	}
}
