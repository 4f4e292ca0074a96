/*
 * Report line for the project allocation summary. It adds an Amount value and answers a property
 * lookup for "Amount" by name, passing every other property name to the base line.
 */
using System;

using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    [Serializable]
    public class ProjectAllocationSumRptLine : ProjectIncomeRptLineBase
    {
        private double m_amount;
        public double Amount
        {
            get { return m_amount; }
            set { m_amount = value; }
        }

        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Amount":
                    return this.Amount;

                default:
                    return base.GetPropertyValue(property);
            }
        }
    }
}
