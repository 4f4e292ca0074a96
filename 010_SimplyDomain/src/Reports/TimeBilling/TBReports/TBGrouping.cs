using System;
using System.Text;
using Simply.Domain.General;
using Simply.Domain.Utility; // SimplyLanguage
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    /// <summary>
    /// Provides common functions that are used by TBGroupingWithCategory and DateTBGrouping
    /// </summary>
    public abstract class TBGrouping
    {
        #region Constructor
        protected TBGrouping()
        {
        }
        #endregion

        #region Public abstract properties/methods

        /// <summary>
        /// Gets the display name of this option.
        /// </summary>
        public abstract String DisplayName
        {
            get;
        }

        /// <summary>
        /// Gets the singular name of this option. Used in "Selected {0} Exchange Rates" dialog.
        /// </summary>
        public abstract String SingularName
        {
            get;
        }

        /// <summary>
        /// Returns the data member in the TimeBillingRpt result spec
        /// that should be used to the following options.
        ///     1. Sorting data rows
        ///     2. Checking whether the data record should be included in the report.
        ///     3. Summing customer level currency.
        /// </summary>
        /// <returns>A run-time property name of TimBillingRptData, such as CustName, Date, etc.</returns>
        /// <remarks>
        /// <para>This value does not need to be unique (e.g. DSTBRpt has 2 DateTBGroupings).
        /// In such cases - DateFilteredMaxTrimmer's ModifyExchRateColumn called in TBRTemplateBase
        /// is the one who looks at the DateRange)</para>
        /// </remarks>
        public abstract String GroupingProperty
        {
            get;
        }
        #endregion

        #region Public virtual methods

        /// <summary>
        /// Gets groupingID as a distinguishable integer key.
        /// </summary>
        /// <returns>An integer value</returns>
        public abstract int GroupingID();

        /// <summary>
        /// Used only for debugging because this list should be an unique
        /// (except for Cost and Bill rate for which "CostAndBill" should be returned for both.
        /// </summary>
        public virtual String GroupingSortProperty
        {
            get
            {
                return GroupingProperty;
            }
        }
        #endregion
    }

    /// <summary>
    /// DateTBGrouping.
    /// </summary>
    public class DateTBGrouping : TBGrouping
    {
        #region TBGrouping methods

        public override String DisplayName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_DATE");
            }
        }

        public override String SingularName
        {
            get
            {
                return this.DisplayName;
            }
        }

        /// <summary>
        /// Gets the data member in the TimeBillingRpt result spec corresponding to this grouping option.
        /// </summary>
        public override String GroupingProperty
        {
            get
            {
                return "Date";
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns the grouping id - one of 1, 2, 3 ... as each one represents
        /// DateTBGrouping, ActTBGrouping, EmpTBGrouping, CustTBGrouping.
        /// </summary>
        /// <returns></returns>
        public override int GroupingID()
        {
            return 1;
        }
        #endregion
    }

    /// <summary>
    /// Denotes a blank grouping (normal vs summary)
    /// </summary>
    public class BlankTBGrouping : TBGrouping
    {
        #region TBGrouping methods

        public override String DisplayName
        {
            get
            {
                return "";
            }
        }

        public override String SingularName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// -1 marks padding and never matches a real grouping or a stored radio button value.
        /// </summary>
        public override int GroupingID()
        {
            return -1;
        }

        public override String GroupingProperty
        {
            get
            {
                // A placeholder property name for the padding level added to detail ordering
                // arrays.
                return "Blank";
            }
        }
        #endregion
    }

    /// <summary>
    /// CustomerGrouping for Drop-down list
    /// </summary>
    public class CustTBGrouping : TBGroupingWithCategory
    {
        #region Constructor
        public CustTBGrouping(short includeInactiveChkID)
            : base(includeInactiveChkID)
        {
        }
        #endregion

        #region TBGrouping methods
        public override String DisplayName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_CUSTOMERS");
            }
        }

        public override String SingularName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_CUSTOMER");
            }
        }

        public override String GroupingProperty
        {
            get
            {
                return "CustName";
            }
        }
        #endregion

        #region TBGroupingWithCategory methods

        public override int Flag
        {
            get
            {
                return TBGroupingWithCategory.TBRCUST;
            }
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return SIMPLY_BOOK_ID.AR;
            }
        }

        public override bool ShowIncludeForeign
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Public methods
        public override int GroupingID()
        {
            return 4;
        }

        public override int GetCategoryDBID(TimeBillingRptData data)
        {
            return data.CustId;
        }

        public override SelectCategory GetSelectCategory(ReportOptionsModel opts)
        {
            // A new category object is made on every call. Any state kept in it lasts only as long
            // as the caller holds it.
            SelectCategory obj = new CustomerCategory(opts, this.m_includeInactiveChkID);
            return obj;
        }

        public override DrillDownInfo CreateDrillDownInfo(int ledgerID)
        {
            return new DrillDownToCustomer(ledgerID);
        }
        #endregion
    }

    /// <summary>
    /// ActTbGrouping for drop-down list. 
    /// Activity in T/B/Slip version
    /// Split from EmployeeInfo in T/B/E version. So EmployeeInfo is mutually exclusive with ActTBGrouping. But both are needed for TB4000 reports.
    /// </summary>
    public class ActTBGrouping : TBGroupingWithCategory
    {
        #region Constructor
        public ActTBGrouping(short includeInactiveChkID)
            : base(includeInactiveChkID)
        {
        }
        #endregion

        #region TBGroupingWithCategory methods

        public override String DisplayName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_ACTIVITIES");
            }
        }
        public override String SingularName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_ACTIVITY");
            }
        }
        public override String GroupingProperty
        {
            get
            {
                return "ActivityGrouping";
            }
        }
        public override int Flag
        {
            get
            {
                return TBGroupingWithCategory.TBRACT;
            }
        }
        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return SIMPLY_BOOK_ID.SLIPS;
            }
        }

        public override int GroupingID()
        {
            return 2;
        }

        public override int GetCategoryDBID(TimeBillingRptData data)
        {
            return data.InventId;
        }

        public override SelectCategory GetSelectCategory(ReportOptionsModel opts)
        {
            SelectCategory obj = new ActivityCategory(opts, this.m_includeInactiveChkID);
            return obj;
        }
        public override DrillDownInfo CreateDrillDownInfo(int ledgerID)
        {
            return new DrillDownToInventory(ledgerID);
        }
        #endregion
    }

    /// <summary>
    /// EmpTbGrouping for drop-down list
    /// </summary>
    public class EmpTBGrouping : TBGroupingWithCategory
    {
        #region Data fields
        private TimeBillingEmployeeCategory m_empCategory;
        #endregion

        #region Constructor
        public EmpTBGrouping(short includeInactiveChkID)
            : base(includeInactiveChkID)
        {
        }

        #endregion

        #region TBGroupingWithCategory methods

        public override String DisplayName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_EMPLOYEES");
            }
        }
        public override String SingularName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("TimeRep",
                                                         "TBR_EMPLOYEE");
            }
        }
        public override String GroupingProperty
        {
            get
            {
                return "EmpName";
            }
        }
        public override int Flag
        {
            get
            {
                return TBGroupingWithCategory.TBREMP;
            }
        }
        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return SIMPLY_BOOK_ID.PAYROLL;
            }
        }

        public override int GroupingID()
        {
            return 3;
        }

        public override int GetCategoryDBID(TimeBillingRptData data)
        {
            return data.EmpId;
        }

        public override SelectCategory GetSelectCategory(ReportOptionsModel opts)
        {
            // Unlike customers and activities, the employee category is created once per instance
            // and reused. That means the options passed on the first call stay bound to it.
            if (m_empCategory == null)
                m_empCategory = new TimeBillingEmployeeCategory(opts, this.m_includeInactiveChkID);
            return m_empCategory;
        }

        public override DrillDownInfo CreateDrillDownInfo(int ledgerID)
        {
            return new DrillDownToEmployee(ledgerID);
        }
        #endregion
    }
}
