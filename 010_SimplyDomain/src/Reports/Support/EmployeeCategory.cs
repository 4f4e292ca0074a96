using System.Text;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Employee Category.
	/// </summary>
    public class EmployeeCategory  : LedgerSelectCategory
    {
        /// <summary>
        /// Constructor for employee select category
        /// </summary>
        public EmployeeCategory(ReportOptionsModel opts, int includeInactiveChkID) : base(opts, includeInactiveChkID) { }

        /// <summary>
        /// returns SIMPLY_BOOK_ID.Employee.
        /// </summary>
        public override SIMPLY_BOOK_ID BookID
		{
			get { return SIMPLY_BOOK_ID.Employee; }
		}

        /// <summary>
        /// Returns the EmployeeListRecMgr.
        /// </summary>
        public override ListRecMgr ListRecManager
        {
            get { return EmployeeListRecMgr.Instance; }
        }

        /// <see cref="SelectCategory.DisplayName"/>
        public override string DisplayName
		{
			get {return SimplyLanguage.Instance.GetString("TimeRep", "TBR_EMPLOYEES"); }
		}

        /// <summary>
        /// Returns ReportOptionsIDType.Employee.
        /// </summary>
        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.Employee; }
        }

        #region Public Methods
        /// <summary>
        /// Load the EmployeeSummaryList in the order of SelectedItemIdList
        /// </summary>
        public void LoadEmployeeSumList(SimplyEntityList list)
        {
            // The filter keeps the order of SelectedItemIdList, so the report rows follow the
            // selection order.
            list.SortAndFilter(new EmployeeDataByEmpListFilter(SelectedItemIdList));
        }
        #endregion Public Methods

        #region Protected Methods
        /// <summary>
        /// Get the employee list base on selection
        /// </summary>
        public override ListItemCollection CreateList()
        {
            // The list follows IncludeInactive, so toggling that flag changes which employees
            // SelectAll picks.
            EmployeeListModel retHolder = new EmployeeListModel(CreateEmployeeListRecFilter());
            return retHolder;
        }

        /// <summary>
        /// Create the IListRecFilter for employee.
        /// </summary>
        protected virtual EmployeeListRecFilter CreateEmployeeListRecFilter()
        {
            // Derived classes override this to narrow which employees can be chosen.
            return new EmployeeListRecFilter(IncludeInactive);
        }
        #endregion Protected Methods
        
    }
}
