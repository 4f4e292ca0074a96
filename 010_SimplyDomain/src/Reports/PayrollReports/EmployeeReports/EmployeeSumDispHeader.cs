/*
 * Header row for one employee in the summary display. It copies the SIN and birth date out of the
 * EmployeeSumRptData it is built from, so the viewer can fetch them by property name. Names it
 * does not handle fall through to the base GetPropertyValue.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeSumDispHeader : EmployeeSumDispHeaderBase
    {
        String m_sinNumber;
        DateTime? m_birth;

        public EmployeeSumDispHeader(EmployeeSumRptData data)
            : base(data)
        {
            // The values are copied once at construction, so later changes to the data object do
            // not reach this header.
            this.SINNumber = data.SinNumber;
            Birth = data.BirthDate;
        }

        public String SINNumber
        {
            get { return m_sinNumber; }
            set { m_sinNumber = value; }
        }

        public DateTime? Birth
        {
            get { return m_birth; }
            set { m_birth = value; }
        }

        public override object  GetPropertyValue(string property)
        {
            switch (property)
            {
                case "SINNumber":
                    {
                        return this.SINNumber;
                    }
                case "Birth":
                    {
                        return Birth;
                    }
            }
            return base.GetPropertyValue(property);
        }
    }
}
