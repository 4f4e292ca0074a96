/*
 * Dialog models for choosing several items from a SelectCategory that is edited in place.
 * MultiSelectModel takes a snapshot of the selected IDs and the include-inactive flag when it is
 * constructed, enables OK only while at least one item is selected, and writes the snapshot back
 * into the category on cancel. SelectCompaniesModel does the same for a company selection and also
 * restores its three include flags.
 */
using System;
using System.ComponentModel;

namespace Simply.Framework.Domain.Reports
{
    public abstract class MultiSelectModel : Simply.Domain.General.GenericDialogModel
    {
        private Simply.Domain.Reports.Support.SelectCategory m_currentSelect;
        private Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<int> m_originalList;
        private bool m_includeInactive;

        public MultiSelectModel(Simply.Domain.Reports.Support.SelectCategory select)
        {
            this.m_currentSelect = select;
            // Clones the selected ID list so that later edits to the live list leave the snapshot
            // unchanged. The as cast yields null if the clone is not a BasicList<int>.
            this.m_originalList = ((ICloneable)select.SelectedItemIdList).Clone() as Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<int>; ;
            this.m_includeInactive = select.IncludeInactive;
        }        

        /// <summary>
        /// Reads the live selection, so the result changes as the user selects or clears items.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                if (m_currentSelect.SelectedItemIdList.Count > 0)
                    return true;

                return false;
            }
        }

        public Simply.Domain.Reports.Support.SelectCategory CurrentSelect
        {
            get { return m_currentSelect; }
        }
        public override void OnOKClicked(object sender, CancelEventArgs e)
        {
            base.OnOKClicked(sender, e);
        }
        /// <summary>
        /// This override does not call the base cancel handler; it only restores the snapshot.
        /// </summary>
        public override void OnCancelClicked()
        {
            this.RecoverOriginalDataWhenCancel();
        }
        protected virtual void RecoverOriginalDataWhenCancel()
        {
            this.m_currentSelect.IncludeInactive = m_includeInactive;
            // Copies the snapshot IDs back into the existing category rather than replacing its
            // list object.
            m_currentSelect.CopyOverSelectedIDs(m_originalList);
        }
    }
    public class SelectCompaniesModel : MultiSelectModel
    {
        private bool m_originalIncludeConsolidatedParent;
        private bool m_originalIncludeParent;
        private bool m_originalIncludeOtherCompanies;

        /// <summary>
        /// Runs after the base constructor, so CompaniesOptions already points at the category. It
        /// assumes selectCompanies is a CompaniesCategory; otherwise the as cast gives null and
        /// these reads throw NullReferenceException.
        /// </summary>
        public SelectCompaniesModel(Simply.Domain.Reports.Support.SelectCategory selectCompanies)
            : base(selectCompanies)
        {
            m_originalIncludeConsolidatedParent = CompaniesOptions.IncludeConsolidatedParent;
            m_originalIncludeParent = CompaniesOptions.IncludeParent;
            m_originalIncludeOtherCompanies = CompaniesOptions.IncludeOtherCompanies;
        }

        public Simply.Domain.Reports.Support.CompaniesCategory CompaniesOptions
        {
            get { return this.CurrentSelect as Simply.Domain.Reports.Support.CompaniesCategory; }
        }

        public bool EnableIncludeOther
        {
            get
            {
                // Offers the include-other option only while some companies are unselected,
                // comparing the selected count with a freshly created full list. For example, 3 of
                // 5 selected enables it and 5 of 5 disables it.
                if (CurrentSelect.SelectedItemIdList.Count == CurrentSelect.CreateList().Count)
                    return false;
                return true;
            }
        }

        protected override void RecoverOriginalDataWhenCancel()
        {
            base.RecoverOriginalDataWhenCancel();
            CompaniesOptions.IncludeConsolidatedParent = m_originalIncludeConsolidatedParent;
            CompaniesOptions.IncludeParent = m_originalIncludeParent;
            // Runs after the base has restored the selection. IncludeOtherCompanies is forced to
            // false when every company is selected, matching EnableIncludeOther; otherwise the
            // snapshot value is restored.
            if (CompaniesOptions.CreateList().Count == CompaniesOptions.SelectedItemIdList.Count)
                CompaniesOptions.IncludeOtherCompanies = false;
            else
                CompaniesOptions.IncludeOtherCompanies = m_originalIncludeOtherCompanies;
        }
    }
}
