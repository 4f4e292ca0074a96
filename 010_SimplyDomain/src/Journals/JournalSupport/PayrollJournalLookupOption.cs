using Sage.Simply.Domain.Entities;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>Base class to host shared functionalities for performing
    /// a lookup on a payroll Journal.
    /// </summary>
    public abstract class PayrollJournalLookupOption : JournalEntryLookupOption
    {
        /// <summary>Initializes an instance of the PayrollJournalLookupOption class.</summary>
        /// <param name="journal">Journal to perform the lookup on.</param>
        public PayrollJournalLookupOption(ILookUpJournal journal)
            : base(journal)
        {
        }

        /// <summary>Title of the "comment" column located on the left side
        /// of the Lookup Dialog.</summary>
        public override string CommentTitle
        {
            get
            {
                // The comment column shows the employee for payroll entries.
                return SimplyLanguage.Instance.GetString("Containr", "CNTEMPLOYEE");
            }
        }

        /// <summary>Provides the module so we know which filter to use
        /// when building the Account list in the dialog. (e.g., CUSTOMER_MODULE,
        /// VENDOR_MODULE, EMPLOYEE_MODULE)</summary>
        public override MODULES Module
        {
            get
            {
                // The account list is filtered to employees.
                return MODULES.MEN;
            }
        }

        /// <summary>Private variable holding the value for the default
        /// Descending Sort direction. We have to abstract in order to get
        /// a UserPreference setting that is different and unique for each subclass</summary>
        protected override bool DefaultSortDescending
        {
            get
            {
                // The payroll lookup sort direction is kept in its own user preference, so other
                // lookups are not affected.
                return UserPreference.Instance.PRLLUD;
            }
            set
            {
                UserPreference.Instance.PRLLUD = value;
            }
        }

        /// <summary>Value that holds the user's preferred Sort default.
        /// We have to abstract in order to get
        /// a UserPreference setting that is different and unique for each 
        /// subclass</summary>
        protected override int DefaultSortType
        {
            get
            {
                return UserPreference.Instance.PRLLUS;
            }
            set
            {
                // The preference is stored as a short, so a value outside the short range would be
                // truncated here.
                UserPreference.Instance.PRLLUS = (short)value;
            }
        }
    }
}
