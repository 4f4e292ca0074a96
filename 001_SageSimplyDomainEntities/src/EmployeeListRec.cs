using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// List row for an employee. Subclasses decide where JobCatId is stored.
    /// </summary>
    public abstract class EmployeeListRec : ListRec
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeListRec"/> class.
        /// </summary>
        public EmployeeListRec()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeListRec"/> class.
        /// </summary>
        /// <param name="dho">The dho.</param>
        public EmployeeListRec(TransientDHO dho):base(dho)
        {
        }


        /// <summary>
        /// Gets or sets the job cat id.
        /// </summary>
        /// <value>The job cat id.</value>
        public abstract int JobCatId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the job category.
        /// </summary>
        public JobCategory GetJobCategory()
        {
            // Looked up through the shared JobCategories instance on every call, so the result
            // always follows the current JobCatId.
            return JobCategories.Instance.GetJobCategoryByID(JobCatId);
        }
    }

}
