/*
 * Tabular viewer for the REGL report. Before the department group header of the first line with a
 * nonzero department ID in the customer group, and again in the vendor group, it inserts a label
 * row and a blank row. Two flags record, per viewer, whether each label has already been written.
 */
using System;

namespace Simply.Domain.Reports.FinancialReports.REGL
{
	using Sage.Simply.DataTypes;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Sage.Simply.DataViewerFramework.Data;

	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports.DataViewers;
	
	public class REGLReportViewer : SimplyTabularReportViewer
	{
		#region Fields
		REGLReportOptionsModel m_options;
		bool m_labelAddedForCustomer;
		bool m_labelAddedForVendor;
		#endregion //Fields

		#region constructor

		public REGLReportViewer(RawData rawData, DataViewerDescriptor descriptor, REGLReportOptionsModel options)
			: base(rawData, descriptor)
		{
			m_options = options;
			m_labelAddedForCustomer = false;
			m_labelAddedForCustomer = false;
		}

		#endregion //constructor

		#region methods

		protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
		{
			// Group index 1 is the department level; other levels go straight to the base header.
			if (groupIdx == 1)		// Department Group
			{
				REGLRptLine line = RawData.GetData(rawDataIdx) as REGLRptLine;
				
				if (line.DeptID != 0)	// Only the Department with valid ID does show Header Text.
				{
					// GroupID 0 is customer and 1 is vendor; any other value gets no label, and
					// each label is added at most once per viewer instance.
					if ((line.GroupID == 0 && m_labelAddedForCustomer == false) 
						|| (line.GroupID == 1 && m_labelAddedForVendor == false))
					{
						bool isCustomer = (line.GroupID == 0);
						String msg = SimplyLanguage.Instance.GetString(
							"regl", isCustomer ? "REGLDEPTLABLECEN" : "REGLDEPTLABLEVEN");
							
						AdditionalRowInfo customerDepartmentLabelRow = new AdditionalRowInfo(
							msg, m_options.CreateTextualStyle((RowType)5), 5);
						AddGeneratedRowInfo(customerDepartmentLabelRow);
						this.AddGeneratedRowInfo(new BlankRowInfo(this.DefaultStyle));

						if (line.GroupID == 0)
						{
							m_labelAddedForCustomer = true;
						}
						else
						{
							m_labelAddedForVendor = true;
						}
					}

					
				}
			}

			// Runs for every group after any label, so the label rows come before the normal
			// header row.
			base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
		}

		#endregion
	}
}
