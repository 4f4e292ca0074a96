/*
 * Serves as the base for report-window models. The constructor creates an empty report list and a
 * security helper, then calls the abstract UpdateAvailableReportList to fill the list and
 * preselects the first report's ID. The override runs from the base constructor before the
 * subclass constructor body, so it cannot rely on state that body sets.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.WebService;

using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain;

namespace Simply.Domain.HomeWindows.Reports
{
	public abstract class ReportDataModel : ValidatingComponentNonData
	{
		ListItemCollection		m_availableReports;
		ReportSecurityUtil		m_rptSecurityUtil;
		int						m_defAvailableRptValue;

		public ReportDataModel ()
		{
			m_availableReports = new ListItemCollection();
			m_rptSecurityUtil = new ReportSecurityUtil();

			m_availableReports.ListCollection.Clear();

			UpdateAvailableReportList();

			if (m_availableReports.ListCollection.Count > 0)
			{
				// The first entry must be a ReportItem or the cast throws. With an empty list the
				// selection stays 0.
				ReportItem reportItem = (ReportItem) m_availableReports.ListCollection[0];
				m_defAvailableRptValue = reportItem.ID;
			}
		}

		public ListItemCollection AvailableReports
		{
			get {return m_availableReports;}
			set {m_availableReports = value;}
		}

		public ReportSecurityUtil ReportSecurityUtil
		{
			get {return m_rptSecurityUtil;}
		}

		public int SelectedAvailableReport
		{
			get {return m_defAvailableRptValue;}
			set
			{
				if (m_defAvailableRptValue != value)
				{
					// PrePropertySet runs before the change, and PostPropertySet runs in finally
					// so it runs even if the assignment throws.
					PrePropertySet("SelectedAvailableReport", SelectedAvailableReport, value);
					try 
					{
						m_defAvailableRptValue = value;
					} 
					finally
					{
						PostPropertySet("SelectedAvailableReport", value);
					}
				}
			}
		}

		public abstract void UpdateAvailableReportList();
	}
}
