using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public class EmployeeListRecFilter : ListRecFilter
    {
        /// <summary>
        /// -1 means no job category filter; any value of 0 or less lets every category pass.
        /// </summary>
        private int m_jobCategoryID = -1;
        private bool m_includeOnlyTSEmployees;
        private bool m_salesPersonOnly;

        public EmployeeListRecFilter(bool includeInactive)
            : base(includeInactive)
        {
        }

        /// <summary>
        /// EmployeeListRecFilter constructor that is used to filter Employees by Is Sales Person field.
        /// Only if this field is set to true, employee is shown.
        /// </summary>
        /// <param name="includeInactive">Include or exclude employee that is set to Inactive</param>
        /// <param name="salesPersonOnly">True if only employees can be sales person, otherwise false</param>
        public EmployeeListRecFilter(bool includeInactive, bool salesPersonOnly)
            : base(includeInactive)
        {
            m_salesPersonOnly = salesPersonOnly;
        }

        public EmployeeListRecFilter(bool includeInactive, int jobCategoryID)
            : base(includeInactive)
        {
            m_jobCategoryID = jobCategoryID;
        }

        /// <summary>
        /// Employee list filter constructor that sets the Employee job category id and the include Timeclip field.
        /// </summary>
        /// <param name="includeInactive">True if to include employees that are terminated.</param>
        /// <param name="jobCategoryID">Job Category Id</param>
        /// <param name="includeOnlyTSEmployees">Include or exclude employees that are not timeslip employees</param>
        public EmployeeListRecFilter(bool includeInactive, int jobCategoryID, bool includeOnlyTSEmployees)
            : base(includeInactive)
        {
            m_jobCategoryID = jobCategoryID;
            m_includeOnlyTSEmployees = includeOnlyTSEmployees;
        }
        
        /// <summary>
        /// The int id of the job category to filter by
        /// </summary>
        public int JobCategoryID
        {
            get { return m_jobCategoryID; }
            set { m_jobCategoryID = value; }
        }
        /// <summary>
        /// Filter out any listrecs that are not valid based on the filter.
        /// </summary>
        /// <param name="listRec"></param>
        /// <returns></returns>
        public override bool IsValidListRecToFill(ListRec listRec)
        {
            if (!base.IsValidListRecToFill(listRec))
            {
                return false;
            }

            // Assumes every list record passed to this filter is an EmployeeListRec.
            EmployeeListRec empListRec = listRec as EmployeeListRec;
            if (m_includeOnlyTSEmployees)
            {
                JobCategory cat = empListRec.GetJobCategory();
                // Employees with no job category pass the timeslip check; only a category that
                // excludes timeslips removes them.
                if ((cat != null) && (!cat.InTimeSlips))
                {
                    return false;
                }
            }

            if (m_salesPersonOnly)
            {
                JobCategory cat = empListRec.GetJobCategory();
                // Likewise, an employee with no job category passes the sales person check.
                if ((cat != null) && (!cat.IsSales))
                {
                    return false;
                }
            }

            if (m_jobCategoryID <= 0)
            {
                return true;
            }

            // All filters combine: an employee must pass the base, timeslip and sales checks, then
            // match the category.
            return (empListRec.JobCatId == m_jobCategoryID);
        }
    }
}
