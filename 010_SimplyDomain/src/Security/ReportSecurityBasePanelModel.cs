/*
 * Serves as the base view model for a security panel that edits report access rights for one
 * module. On construction it takes the report access list held by ReportSecurityInteropModel and
 * clears that model's dirty flag. It then builds one grid line for each report that the mapping
 * assigns to the subclass's Module and that has an entry in the list. UpdateReportAccessGridLines
 * pushes the panel-wide access value onto every line. SaveGridLinesForModule writes line values
 * back into the shared entries and raises the dirty flag when any value changes.
 * ReportAccessGridLine holds one report's ID, name and access right for the grid.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using System.Text;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Security
{
	public abstract class ReportSecurityBasePanelModel : GenericModel
	{
		private List<RptAccess> m_reportAccessRightsList;
		private List<ReportAccessGridLine> m_reportAccessGridLines;

		public ReportSecurityBasePanelModel()
		{
			// This is the same list object the interop singleton holds, so edits to its entries
			// are seen there. CreateGridLinesForModule iterates it, so a list must have been
			// loaded first.
			m_reportAccessRightsList = ReportSecurityInteropModel.Instance.RptAccessList;
			ReportSecurityInteropModel.Instance.IsRptAccessListDirty = false;

			m_reportAccessGridLines = new List<ReportAccessGridLine>() ;
			// This virtual call runs before any subclass constructor body, so Module and any
			// override must not rely on state that body sets.
			CreateGridLinesForModule();
		}

		public List<RptAccess> ReportAccessRightsList
		{
			get{
				return m_reportAccessRightsList;
			}
		}

        protected abstract ManagedRptAccessModule Module{
            get;
        }

		public List<ReportAccessGridLine> ReportAccessGridLines
		{ 
			get
			{
				return m_reportAccessGridLines;
			}
		}



		private string m_moduleName = string.Empty;
		public string ModuleName
		{
			get
			{
				return m_moduleName;
			}
			set
			{
				if (m_moduleName != value)
				{
					this.PrePropertySet("ModuleName", this.ModuleName, value);

					try
					{
						// The value is stored trimmed, and Trim is called on it, so null cannot be
						// stored. Setting the same untrimmed text again still differs from the
						// stored value and raises notifications again.
						m_moduleName = value.Trim();
					}
					finally
					{
						this.PostPropertySet("ModuleName", this.ModuleName);
					}
				}
			}
		}

		private string m_panelDesc = string.Empty;
		public string PanelDesc
		{
			get
			{
				return m_panelDesc;
			}
			set
			{
				if (m_panelDesc != value)
				{
					this.PrePropertySet("PanelDesc", this.PanelDesc, value);

					try
					{
						m_panelDesc = value.Trim();
					}
					finally
					{
						this.PostPropertySet("PanelDesc", this.PanelDesc);
					}
				}
			}
		}

		private string m_accessTxt = string.Empty;
		public string AccessTxt
		{
			get
			{
				return m_accessTxt;
			}
			set
			{
				if (m_accessTxt != value)
				{
					this.PrePropertySet("AccessTxt", this.AccessTxt, value);

					try
					{
						m_accessTxt = value.Trim();
					}
					finally
					{
						this.PostPropertySet("AccessTxt", this.AccessTxt);
					}
				}
			}
		}

		private string m_reportDescription = string.Empty;

		public string ReportDescription
		{
			get
			{
				return m_reportDescription;
			}
			set
			{
				if (m_reportDescription != value)
				{
					this.PrePropertySet("ReportDescription", this.ReportDescription, value);

					try
					{
						m_reportDescription = value.Trim();
					}
					finally
					{
						this.PostPropertySet("ReportDescription", this.ReportDescription);
					}
				}
			}
		}

		private int m_panelAccessRight;
		public int PanelAccessRights
		{
			get
			{
				return m_panelAccessRight;
			}
			set
			{
				if (this.m_panelAccessRight != value)
				{
					this.PrePropertySet("PanelAccessRights", this.PanelAccessRights, value);

					try
					{
						this.m_panelAccessRight = value;
					}
					finally
					{
						this.PostPropertySet("PanelAccessRights", this.PanelAccessRights);
					}
				}
			}
		}

		public bool IsReadOnly
		{
			get
			{
				// Accountant copy files are read-only. In shared mode the controls are enabled
				// only while adding a new user or role. Otherwise only an admin user editing a
				// role that is not the admin role can edit.
				if (FileVer.Instance.IsAccountantCopyDB)
				{
					return true;
				}
				bool shareMode = Simply.Domain.Utility.SimplySystem.Instance.SharedMode;
				bool isCurrentUserAdmin = User.Instance.IsAdmin;
				// The role counts as admin when the first entry's ID equals the admin view value;
				// a null or empty list counts as not admin.
				bool isCurrentRoleAdmin = m_reportAccessRightsList != null && m_reportAccessRightsList.Count > 0 ? m_reportAccessRightsList[0].ID == (int)View.ADMN : false;
				bool isAddingNew = ReportSecurityInteropModel.Instance.IsAddingNew;

				bool controlsEnabled = true;
				if (shareMode)
				{
					controlsEnabled = isAddingNew;
				}
				else
				{
					controlsEnabled = (isCurrentUserAdmin && !isCurrentRoleAdmin) ? true : false;
				}

				return !controlsEnabled;
			}
		}
		public virtual void UpdatePanelText()
		{
			// Both texts put ModuleName into localized templates, so set ModuleName first.
			PanelDesc = string.Format(SimplyLanguage.Instance.GetString("NET_Security", "SECURITY_PANELDESC"), ModuleName);
			AccessTxt = string.Format(SimplyLanguage.Instance.GetString("NET_Security", "SECURITY_ACCESS"), ModuleName);
		}

		public virtual void UpdateReportDescription()
		{
		}

		#region Data for the report access grid

		public virtual void CreateGridLinesForModule()
		{
			Dictionary<ManagedRptAccessModule, List<int>> mapModuleToRpt = RptAccessMapping.Instance.MapManagedModuleToRptId;
			// The indexer throws if the mapping has no entry for this module. Reports without an
			// entry in the access list get no line, and the lines keep the mapping's report order.
			List<int> reportCollection = mapModuleToRpt[this.Module];

			RptAccess rptAccess = null;
			foreach (int reportId in reportCollection)
			{
				rptAccess = FindReportAccess(ReportAccessRightsList, reportId);
				if (rptAccess != null)
				{
					ReportAccessGridLines.Add(new ReportAccessGridLine(new SecurityReportItem(rptAccess.ReportId), rptAccess.Access));
				}
			}
		}

		public virtual void SaveGridLinesForModule()
		{
			Dictionary<ManagedRptAccessModule, List<int>> mapModuleToRpt = RptAccessMapping.Instance.MapManagedModuleToRptId;
			List<int> reportCollection = mapModuleToRpt[this.Module];

			RptAccess rptAccess = null;
			foreach (ReportAccessGridLine gridLine in ReportAccessGridLines)
			{
				rptAccess = FindReportAccess(ReportAccessRightsList, gridLine.ReportId);
				if (rptAccess != null)
				{
					// Lines are matched back to entries by report ID. The dirty flag is only ever
					// raised here, so one change anywhere marks the list for saving.
					if (rptAccess.Access != (short)gridLine.AccessRight)
					{
						ReportSecurityInteropModel.Instance.IsRptAccessListDirty = true;
					}
					rptAccess.Access = (short)gridLine.AccessRight;
				}
			}
		}

		public virtual void UpdateReportAccessGridLines()
		{
			foreach (ReportAccessGridLine accessLine in ReportAccessGridLines)
			{
				// Overwrites every line and discards choices made for single reports.
				accessLine.AccessRight = this.PanelAccessRights;
			}
		}

		private RptAccess FindReportAccess(List<RptAccess> accessList, int reportId)
		{
			// Linear search that returns the first entry with the report ID, or null when none
			// matches.
			foreach (RptAccess access in accessList)
			{
				if (access.ReportId == reportId)
				{
					return access;
				}
			}
			return null;
		}
		#endregion
	}

	[System.Diagnostics.DebuggerDisplay("{DisplayString}")]
	public class ReportAccessGridLine
	{
		/// <summary>
		/// These are the same numbers CheckRptAcessModuleStatus returns: 0 none, 1 full, 2 mixed.
		/// </summary>
		public const int NOACCESS = 0;
		public const int FULLACCESS = 1;
		public const int CUSTOMACCESS = 2;

		public ReportAccessGridLine()
		{
		}

		public ReportAccessGridLine(int reportId, string reportName, int accessRight)
		{
			m_reportId = reportId;
			m_reportName = reportName;
			m_accessRight = accessRight;
		}

		public ReportAccessGridLine(SecurityReportItem reportItem, int accessRight)
		{
			m_reportId = reportItem.ID;
			m_reportName = reportItem.DisplayString;
			m_accessRight = accessRight;
		}


		private int m_reportId;
		public int ReportId
		{
			get
			{
				return m_reportId;
			}
			set
			{
				m_reportId = value;
			}
		}

		private string m_reportName;
		public string ReportName
		{
			get
			{
				return m_reportName;
			}
			set
			{
				m_reportName = value;
			}
		}

		private int m_accessRight;
		public int AccessRight
		{
			get
			{
				return m_accessRight;
			}
			set
			{
				m_accessRight = value;
			}
		}

		private string DisplayString
		{
			get
			{
				// Text shown by the DebuggerDisplay attribute; nothing else reads it.
				return "Name: " + ReportName +
					"  RptId: " + ReportId + "  Access: " + AccessRight;
			}
		}
	}
}
