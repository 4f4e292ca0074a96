/*
 * Manages which departments a report covers. Chosen department ids live in the inherited
 * SelectedItemIdList. The extra "no department" and "other departments" choices are stored as
 * check-box options 101 and 102 on the owning options model. CreateList supplies the choices,
 * OnSelectionChanged keeps the "other" option consistent with the selection, and
 * SetDefaultDeptOptions seeds a first selection.
 */
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// DepartmentsCategory.
    /// </summary>
    public class DepartmentsCategory : SelectCategory
    {
        #region public constant
        public const int INCLUDE_NO_DEPT = 0;
        public const int INCLUDE_OTHER_DEPT = -1;

        #endregion
        #region private
        /// <summary>
        /// Backing field for DispLabelString. It starts empty and changes only through that setter.
        /// </summary>
        private string m_displayLable = "";
        #endregion

        /// <summary>
        /// Create a new DepartmentsCategory.
        /// </summary>
        /// <param name="option">The option model that owns us.</param>
        #region constructor
        public DepartmentsCategory(ReportOptionsModel option) : base(option)
        {
            // Check-box id for the inherited include-inactive option; 101 and 102 below hold the
            // other two department flags.
            IncludeInactiveChkID = 100;        
        }
        #endregion

        #region public methods
        public virtual string ReportOptionsTitle
        {
            get
            {
                // Appends the localized options suffix to the owning report's title.
                return this.OptionsModel.ReportOptionsTitle + " " + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_OPTIONS");                
            }
         }

         /// <summary>
         /// Gets and Sets the text that we should display for the selected label.
         /// This label is displayed at the top, such as "Departments," if it is a listview group such as
         /// departments or accounts.
         /// </summary>
         public virtual string DispLabelString
         { 
            get 
            { 
                return m_displayLable;
            }
            
            set
            {
                m_displayLable = value;
            }
         }
         
         public override string SelectString
         {
            get 
            { 
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "SELECT_DEPT");
            }  
         }

         public override string InactiveString
         {
            get 
            { 
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "INCLUDEINACTIVE_DEPT");
            }
         }


         public override ReportOptionsIDType ReportOptionsIDType
         {
            get 
            {
                return ReportOptionsIDType.Department;
            }
         }

         public virtual bool IncludeNoDepts
         {
            get { return OptionsModel.ReportOptions.GetCheckBoxOption(101); }
            set
            {
                // Setting an equal value returns early, so no Pre/Post notifications are raised.
                if (IncludeNoDepts != value)
                {
                    try
                    {
                        // The finally block makes PostPropertySet run even if storing the option
                        // throws, so Pre and Post calls stay paired.
                        this.PrePropertySet("IncludeNoDepts", IncludeNoDepts, value);
                        OptionsModel.ReportOptions.SetCheckBoxOption(101, value);                        
                    }
                    finally
                    {
                        this.PostPropertySet("IncludeNoDepts", value);
                    }
                }
            }
        }

        public virtual bool IncludeOtherDepts
        {
            get { return OptionsModel.ReportOptions.GetCheckBoxOption(102); }
            set
            {
                // Uses the same change check and paired Pre/Post notifications as IncludeNoDepts,
                // but on check-box option 102.
                if (IncludeOtherDepts != value)
                {
                    try
                    {
                        this.PrePropertySet("IncludeOtherDepts", IncludeOtherDepts, value);
                        OptionsModel.ReportOptions.SetCheckBoxOption(102, value);
                    }
                    finally
                    {
                        this.PostPropertySet("IncludeOtherDepts", value);
                    }
                }
            }
        }

        //only when selected items count is less than the total items count,
        //we can include other departments
        public virtual bool CanIncludeOtherDepts
        {
            get
            {
                // CreateList rebuilds the department list on every read and honours
                // IncludeInactive. For example, 3 of 3 listed departments selected gives false,
                // and 2 of 3 gives true.
                if (SelectedItemIdList.Count == CreateList().Count)
                    return false;
                return true;
            }
        }

        public virtual void OnSelectionChanged(object sender, System.EventArgs e)
        {
            // Clears IncludeOtherDepts once every listed department is selected. It then posts a
            // change with no property name and no value, even when nothing was cleared.
            if (CanIncludeOtherDepts == false)
                IncludeOtherDepts = false;
            this.PostPropertySet(null, null);
        }

        public override void Initialize()
        {
            base.Initialize();

            // Both flags are reset after base initialization. Each set raises Pre/Post
            // notifications only if the stored value differs.
            IncludeNoDepts = false;
            IncludeOtherDepts = false;
        }

        public override ListItemCollection CreateList()
        {
            ListItemCollection model = new ListItemCollection();

            IBasicList deptList = Departments.Instance.DeptCollection;
            foreach (AccountDept dept in deptList)
            {
                // Inactive departments are listed only when IncludeInactive is set.
                if (dept.Active == true || this.IncludeInactive == true)
                {
                    model.AddOneDataLine(dept.DisplayString, dept.ID);
                }
            }

            // we want to sort the displayString
            model.SortByDisplayString();

			return model;
        }

        public void SetDefaultDeptOptions()
        {
            // Runs only when nothing is selected, so an existing selection and its flags are left
            // untouched.
            if (SelectedItemIdList.Count == 0)
            {
                IBasicList deptList = Departments.Instance.DeptCollection;
                foreach (AccountDept dept in deptList)
                {
                    // Selects only active departments, which matches IncludeInactive being cleared
                    // below.
                    if (dept.Active == true )
                    {
                        SelectedItemIdList.Add(dept.ID);
                    }
                }
                IncludeInactive = false;
                IncludeNoDepts = true;
                IncludeOtherDepts = false;
            }
        }

        public int GetDeptsCount()
        {
            // Each enabled flag adds one slot. For example, 4 selected with IncludeNoDepts on and
            // IncludeOtherDepts off gives 5.
            int count = SelectedItemIdList.Count;
            if ( IncludeNoDepts == true)
                count ++;
            if(IncludeOtherDepts == true)
                count++;
            return count;
        }
        #endregion
    }
}
