/*
 * Department and location selection dialog models built on MultiSelectModel. The department model
 * records the "no departments" and "other departments" flags on construction and restores them on
 * cancel, after the base class restores the selected IDs. The "other" option is offered only while
 * some listed departments remain unselected.
 */
using System;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Framework.Domain.Reports
{
    public class SelectDepartmentsModel : MultiSelectModel
    {
        private bool m_originalNoDepts;
        private bool m_originalIncludeOthers;

        public DepartmentsCategory DepartmentOptions
        {
            get { return CurrentSelect as DepartmentsCategory; }
        }

        /// <summary>
        /// False when the selection covers every listed department, because no department is left
        /// over for an "other" group.
        /// </summary>
        public bool EnableIncludeOther
        {
            get
            {
                return !(CurrentSelect.SelectedItemIdList.Count == CurrentSelect.CreateList().Count);
            }
        }

        /// <summary>
        /// The flags are recorded here, before any edits, so that cancel can restore them.
        /// </summary>
        public SelectDepartmentsModel(SelectCategory selectDepts)
            : base(selectDepts)
        {
            m_originalNoDepts = DepartmentOptions.IncludeNoDepts;
            m_originalIncludeOthers = DepartmentOptions.IncludeOtherDepts;
        }

        protected override void RecoverOriginalDataWhenCancel()
        {
            base.RecoverOriginalDataWhenCancel();

            DepartmentOptions.IncludeNoDepts = m_originalNoDepts;
            // This check runs after the base class restores the selection; if that selection now
            // covers the whole list, "other" is forced off rather than restored.
            if (DepartmentOptions.CreateList().Count == DepartmentOptions.SelectedItemIdList.Count)
                //this means departments settings must be changed when user is selecting dept
                DepartmentOptions.IncludeOtherDepts = false;
            else
                DepartmentOptions.IncludeOtherDepts = m_originalIncludeOthers;
        }
    }

    public class SelectLocationsModel : MultiSelectModel
    {
        public LocationCategory LocationCategory
        {
            get { return CurrentSelect as LocationCategory; }
        }

        public SelectLocationsModel(SelectCategory select) : base(select)
        {

        }
    }
}
