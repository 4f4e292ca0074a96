/*
 * Backs a dialog that edits the category selections of the report's selected drop-down groupings.
 * The constructor builds one SelectCategory per grouping and snapshots each selection in the same
 * order. Cancel restores the snapshots by index, so categories and backups must stay aligned.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling
{
    public class SelectCategoriesModel : Simply.Domain.General.GenericDialogModel
    {

        /// <summary>
        /// Snapshot of one category's selected IDs and, where shown, its include-inactive flag.
        /// </summary>
        class SelectDataBackup
        {
            private BasicList<int> m_selected;
            private bool m_includeInactive;

            public SelectDataBackup(SelectCategory category)
            {
                m_selected = new BasicList<int>();
                // IDs are copied into a new list, so edits made in the dialog do not change the
                // snapshot.
                m_selected.AddRange(category.SelectedItemIdList);

                // The flag is recorded only when the category shows it, and it is restored under
                // the same condition.
                if (category.ShowIncludeInactive)
                    m_includeInactive = category.IncludeInactive;
            }

            public void RecoverBackupData(SelectCategory category)
            {
                if (category.ShowIncludeInactive)
                    category.IncludeInactive = m_includeInactive;

                category.CopyOverSelectedIDs(m_selected);
            }
        }

        private TBOptions m_origRptOpts;
        private IBasicList m_copyCategories;
        private BasicList<SelectDataBackup> m_backupData;

        public string FormTitle
        {
            get { return m_origRptOpts.ReportOptionsTitle ; }
        }

        public IBasicList Categories
        {
            get { return m_copyCategories; }
        }

        /// <summary>
        /// FirstCategory and SecondCategory assume at least one and two categories respectively.
        /// </summary>
        public SelectCategory FirstCategory
        {
            get { return m_copyCategories[0] as SelectCategory; }
        }

        public SelectCategory SecondCategory
        {
            get { return m_copyCategories[1] as SelectCategory; }
        }

        /// <summary>
        /// True only when every category has at least one selected item; any empty selection gives
        /// false.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                foreach (SelectCategory category in m_copyCategories)
                {
                    if (category.SelectedItemIdList.Count == 0)
                        return false;
                }
                return true;
            }
        }

        public SelectCategoriesModel(TBOptions opts)
        {
            m_origRptOpts = opts;
            m_copyCategories = CreateCategoriesToDisplayInDialog(opts);

            m_backupData = new BasicList<SelectDataBackup>();
            foreach (SelectCategory category in m_copyCategories)
            {
                m_backupData.Add(new SelectDataBackup(category));
            }
        }

        public override void OnCancelClicked()
        {
            // Index i pairs each category with the backup taken from it, since both lists were
            // filled in one pass.
            for (int i = 0; i < m_copyCategories.Count; i++)
            {
                SelectCategory category = m_copyCategories[i] as SelectCategory;
                SelectDataBackup backup = m_backupData[i];

                backup.RecoverBackupData(category);
            }
        }

        private IBasicList CreateCategoriesToDisplayInDialog(TBOptions opts)
        {
            IBasicList copyCategories = new BasicList<SelectCategory>();
            IBasicList selectedDropDownGroupings = opts.SelectedDropDownGroupings();
            foreach (TBGroupingWithCategory grouping in selectedDropDownGroupings)
            {
                SelectCategory copyCategory = grouping.GetSelectCategory(opts);
                // The select string stays enabled only when a single grouping is shown; with two
                // or more it is turned off.
                copyCategory.ShowSelectString = (selectedDropDownGroupings.Count == 1) && copyCategory.ShowSelectString;
                copyCategories.Add(copyCategory);
            }
            return copyCategories;
        }
    }
}
