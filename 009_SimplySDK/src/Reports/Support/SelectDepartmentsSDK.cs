/*
 * Drives department selection for a report the way the select-departments dialog would. The
 * constructor wraps the given category in a new selection model. Every selection query or change
 * passes that model's DepartmentOptions to a SelectCategorySDK helper, while the include flags are
 * read and toggled on the same DepartmentOptions directly.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using System.Collections;

namespace SimplySDK.Reports.Support
{
    public class SelectDepartmentsSDK
    {
        private SelectDepartmentsModel m_model;
        ICategorySDK m_category;

        public SelectDepartmentsSDK(DepartmentsCategory selectDepts)
        {
            m_model = new SelectDepartmentsModel(selectDepts);
            m_category = new SelectCategorySDK();
        }
        private ICategorySDK Category
        {
            get
            {
                return m_category;
            }
        }
        private DepartmentsCategory DepartmentOptions
        {
            get
            {
                return m_model.DepartmentOptions;
            }
        }
        public bool AreAllDepartmentsSelected()
        {
            return Category.AreAllSelected(DepartmentOptions);
        }
        public bool AnyDepartmentsAreSelected()
        {
            return !Category.AreNoneSelected(DepartmentOptions);
        }

        public void ClickSelectAllDepartments()
        {
            Category.ClickSelectAll(DepartmentOptions);
        }
        public IBasicList SelectedDepartments()
        {
            return Category.Selected(DepartmentOptions);
        }
        public void SelectDepartments(ArrayList list)
        {

            Category.Select(DepartmentOptions, list);
        }

        public string DepartmentInactiveString
        {
            get
            {
                return Category.ItemInactive(DepartmentOptions);
            }
        }

        public bool IsDepartmentSelected(int index)
        {
            return Category.IsSelected(DepartmentOptions, index);
        }

        public bool SelectDepartmentByNdx(int index)
        {
            Category.SelectByNdx(DepartmentOptions, index);

            // index is handed unchanged to both the selection and the check, so it must follow
            // whatever base the category helper uses.
            return this.IsDepartmentSelected(index);
        }

        public bool SelectDepartmentByName(string departmentName)
        {

            int index = 0;
            index = Category.SelectByName(DepartmentOptions, departmentName);

            // SelectByName returns a 0-based result, which is shifted by one for
            // IsDepartmentSelected, so a match at position 0 is checked as index 1.
            return this.IsDepartmentSelected(index + 1); //index is zero based so need to convert
        }



        public bool IncludeInactiveDepartments
        {
            get
            {
                return m_model.DepartmentOptions.IncludeInactive;
            }

            set
            {
                m_model.DepartmentOptions.IncludeInactive = value;
            }
        }


        public bool IsIncludeNoDeptsChecked()
        {
            return m_model.DepartmentOptions.IncludeNoDepts;
        }

        public bool IsIncludeOtherDeptsChecked()
        {
            return m_model.DepartmentOptions.IncludeOtherDepts;
        }

        public bool CheckIncludeNoDepts()
        {
  
                // Toggles rather than sets, with no enabled check, so two calls restore the
                // original value. The return value is the state afterwards.
                m_model.DepartmentOptions.IncludeNoDepts = !m_model.DepartmentOptions.IncludeNoDepts;

            return this.IsIncludeNoDeptsChecked();
        }
        public bool CheckIncludeOtherDepts()
        {
            // Toggles only while not every department is selected; otherwise the flag stays as it
            // is and its current value is returned.
            if (this.IsIncludeOtherDeptsEnabled())
            {
                m_model.DepartmentOptions.IncludeOtherDepts = !m_model.DepartmentOptions.IncludeOtherDepts;
            }

            return this.IsIncludeOtherDeptsChecked();
        }

        

        public bool IsIncludeOtherDeptsEnabled()
        {
            return !this.AreAllDepartmentsSelected();
        }

        public bool IsOKEnabled()
        {
            // Reflects the selection model's own OK state, which is separate from the report
            // options' OK button.
            return this.m_model.EnableOKButton;
        }
    }
}
