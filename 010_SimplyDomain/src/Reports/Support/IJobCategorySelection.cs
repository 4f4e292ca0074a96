/*
 * Holds the selected job category ID and supplies the list of categories to choose from.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.Support
{
    public interface IJobCategorySelection
    {
        int JobCategoryID { get; set; }

        ListItemCollection GetJobCategoryList();
    }
}
