using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Simply.Domain.LedgersUtil;
using System.Data.SqlClient;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Base for payables and receivables ledger pickers that may have a leading one-time entry.
    /// </summary>
    public abstract class APARLedgerSelectCategory : LedgerSelectCategory
    {
        public abstract DrillDownToLedger CreateDrillDownInfo(int id);

        public APARLedgerSelectCategory(ReportOptionsModel opts): base(opts)
        {}
        public APARLedgerSelectCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        { }
        public APARLedgerSelectCategory(ReportOptionsModel opts, int includeInactiveChkID, bool hasOneTime)
            : base(opts, includeInactiveChkID)
        {
            m_hasOneTimeItem = hasOneTime;
        }
	    public bool HasOneTimeItem 
		{
			get
			{
				return m_hasOneTimeItem;
			}
			set
			{
				m_hasOneTimeItem = value; 
			}
		}

		#region Special Code for Time Billing

		/// <summary>
		/// Returns the record's default department, or 0 when the id has no payables or receivables
		/// record.
		/// </summary>
		public int FindDeptID(int VCID)
        {
           
            APARListRec m_APARLR2 = ListRecManager.GetRecById(VCID) as APARListRec;

            if (m_APARLR2 != null)
            {
                return m_APARLR2.DfltDptId;
            }
            else
            {
                return 0;   
            }
            
           
        }
		#endregion

		#region Helpers

		//For PayPeriod, -1 should always be for customizing.  This is to fix unit testing and to get the -1 out of the queries.
        protected void FixOneTimeItemID(ListItemCollection list)
        {
            // Assumes the one-time entry is the first item in the list and resets its id to 0, so
            // queries never see -1.
            if (HasOneTimeItem == true)
            {
                ListRec rec = list.ListCollection[0] as ListRec;
                rec.ID = 0;
            }
        }
		#endregion

        private bool m_hasOneTimeItem;
    }
    public class VendorCategory : APARLedgerSelectCategory
    {
        public VendorCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        { }
        public VendorCategory(ReportOptionsModel opts, int includeInactiveChkID, bool hasOneTime)
            : base(opts, includeInactiveChkID, hasOneTime)
        { }
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.AP; }
        }      
        public override ListRecMgr ListRecManager
        {
            get {  return VendorListRecMgr.Instance; }
        }
        public override string DisplayName
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "MISCVEND3"); ; }
        }
        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.VENDORID; }
        }

		//
		// Start: Derived methods.
		//
        public override ListItemCollection CreateList()
        {
            // The id fix must run after the list is built, because the list adds the one-time
            // entry itself.
            VendorListModel list = new VendorListModel(new Simply.Domain.LedgersUtil.VendorRecFilter(this.IncludeInactive), this.HasOneTimeItem);
            FixOneTimeItemID(list);
            return list;
        }

        public override DrillDownToLedger CreateDrillDownInfo(int id)
        {
            return new DrillDownToVendor(id);
        }

		//
		// End: Derived methods.
		//
	}

    
	/// <summary>
	/// This subclass is for setting the JobCategory that should be used as a filter for the list of employees
	/// </summary>
	public class EmployeeCategoryByJobCat : EmployeeCategory, IJobCategorySelection
	{
	    public EmployeeCategoryByJobCat(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
            // The select prompt is hidden for this picker.
            this.ShowSelectString = false;
        }
		#region Constant
		/// <summary>
		/// -1 means no job category filter, and it is the starting value.
		/// </summary>
		protected const int ALL_JOBS_ID = -1;   // All job categories
		/// <summary>Include-inactive check box of an employee selection made by employee (not by job category).</summary>
		public const int SELECT_EMPLOYEES = 1;
        #endregion

        
        #region Variables
        private int m_selectedJobCategory = ALL_JOBS_ID;
        #endregion

        #region Properties
        public virtual int JobCategoryID
        {
            get { return this.m_selectedJobCategory; }
            set { this.m_selectedJobCategory = value; }
        }
        #endregion

        #region IJobCategory Members

        public virtual ListItemCollection GetJobCategoryList()
        {
           // Only active job categories are offered.
           return JobCategories.Instance.GetActiveJobCategoryList();
        }
        #endregion

        #region Override Methods
        protected override EmployeeListRecFilter CreateEmployeeListRecFilter()
        {
            return new EmployeeListRecFilter(IncludeInactive, JobCategoryID);
        }
        #endregion


    }
	/// <summary>
	/// Employee picker for time billing; the job category list leaves out categories whose
	/// InTimeSlips is false.
	/// </summary>
	public class TimeBillingEmployeeCategory : EmployeeCategoryByJobCat
	{
        /// <summary>
        /// This class was created to remove the Job categories that appear on the Employee Tab on Time and Billing Report
        /// since on the Graph we display the Job Categories anyway. 
        /// 
        /// </summary>
        /// <param name="opts"></param>
        /// <param name="includeInactiveChkID"></param>
		public TimeBillingEmployeeCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
		{

		}

        #region Constants
        private const int ALLJOBCATEGORY = -1;
        #endregion

        public override ListItemCollection GetJobCategoryList()
        {
            ListItemCollection AllJobCategoryCol = base.GetJobCategoryList();
            ListItemCollection ModifiedJobCategories = new ListItemCollection();


            //Remove Job Categories that show Payroll in Time Slips as a source
            foreach (ListItemBase JobCategoryRecord in AllJobCategoryCol.ListCollection)
            {
                // A category with no matching settings entry is kept.
                bool JobCategoryChecker = true;
                //Go trough every job category record and compare if a match exists to PayRoll in TimeSlips
                foreach (JobCategory modJobCategory in JobCategories.Instance.Settings)
                {
                    if (modJobCategory.ID == JobCategoryRecord.ID)
                    {
                        // Matching ids are assumed unique, so the first match decides.
                        if (modJobCategory.InTimeSlips == true) break;
                        else if (modJobCategory.InTimeSlips == false)
                        {
                            JobCategoryChecker = false;
                            break;
                        }
                    }
                    
                }
                //add all modified Job Categories into the Collection,
                //this Collection will feed-in when it's time to build the category drop down box for this tab.
                if (JobCategoryChecker == true) ModifiedJobCategories.AddOneDataLine(JobCategoryRecord.DisplayString, JobCategoryRecord.ID); 

            }

            //Add now the All Job Category
            ModifiedJobCategories.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("TimeRep", "TBR_ALLJOBCATEGORY"), ALLJOBCATEGORY);    

            return ModifiedJobCategories;    
    
        }

       public override ListItemCollection CreateList()
		{
            // The third filter argument is true here, unlike CreateEmployeeListRecFilter in the
            // base class.
            EmployeeListModel list = new EmployeeListModel(new Simply.Domain.LedgersUtil.EmployeeListRecFilter(IncludeInactive, JobCategoryID, true));
            return list;
		}
													
	}//Time Billing Employee Category
}
