/*
 * Holds one detail row of the employee summary display and adds a label/data pair that the viewer
 * reads by name through GetPropertyValue. SetGeneralInfo fills both values at once. The setters
 * ignore null, so a row that never got a non-null label keeps InfoLabel null, and
 * EmployeeSummaryViewer then produces no Category or Column1 cells for it.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeSumDispDetail : EmployeeSumDispDetailBase
    {
        private string m_col1Label;
        private string m_col1Data;

        public EmployeeSumDispDetail(EmployeeSumDispHeaderBase header)
            : base(header)
        {
        }

        public string InfoLabel
        {
            get { return m_col1Label; }
            // A null value is dropped rather than stored, so once a label is set it cannot be
            // cleared back to null.
            set
            {
                if (value != null)
                {
                    m_col1Label = value;
                }
            }
        }

        public string InfoData
        {
            get { return m_col1Data; }
            // Null is ignored here the same way as for InfoLabel.
            set
            {
                if (value != null)
                {
                    m_col1Data = value;
                }
            }
        }

        /// <summary>
        /// Answers "InfoLabel" and "InfoData" itself and passes every other name to the base class.
        /// </summary>
        public override object  GetPropertyValue(string property)
        {
            switch (property)
            {
                case "InfoLabel":
                    {
                        return InfoLabel;
                    }
                case "InfoData":
                    {
                        return InfoData;
                    }

            }
 	        return base.GetPropertyValue(property);
        }

        public void SetGeneralInfo(string label, string data)
        {
            InfoLabel = label;
            InfoData = data;
        }
    }
}
