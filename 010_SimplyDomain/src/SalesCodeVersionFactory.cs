/*
 * Chooses, once per open company, a subclass whose properties say which Help and File menu items
 * to hide for the product version, and hands it out through Instance. The first read of Instance
 * builds it with CreateSalesCodeVersion. PurgeSingletonOnCompanyClosed clears the field, so the
 * next read after a company closes builds it again. The home window menu model reads these Hide
 * flags; for example, CheckUpdateMenuItemVisible is false whenever HideCheckUpdateMenu is true.
 */
namespace Simply.Domain
{
    public abstract class SalesCodeVersionFactory : Simply.Domain.Utility.VersionFactoryBase
    {
        private static SalesCodeVersionFactory m_instance;
        public static SalesCodeVersionFactory Instance
        {
            get
            {
                // The field is null before the first read and after a purge, so a fresh factory is
                // chosen from the version checks in effect at that moment.
                if (m_instance == null)
                {
                    m_instance = CreateSalesCodeVersion();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// destroy the singleton so it won't exist after closing company
        /// </summary>
        protected override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        #region virtual public Properties

        /// <summary>
        /// Get Hide Open Account Manual Menu for this version
        /// </summary>
        virtual public bool HideOpenAcctManualMenu
        {
            get { return true; }
        }
        /// <summary>
        /// Get Hide Open Workbook Menu for this version
        /// </summary>
        virtual public bool HideOpenWorkbookMenu
        {
            get { return true; }
        }

        /// <summary>
        /// The Hide properties from here on have empty setters, so assigning them never changes
        /// what a read returns; only an override in a subclass changes the value.
        /// </summary>
        virtual public bool HideEnterKeyCodeMenu
        {
            get { return false; }
            set { }
        }

        virtual public bool HideCheckUpdateMenu
        {
            get { return false; }
            set { }
        }

        virtual public bool HideUpSKUMenu
        {
            get { return false; }
            set { }
        }

        virtual public bool HideUnlockPayroll
        {
            get { return false; }
            set { }
        }
        virtual public bool HideBusService
        {
            get { return false; }
            set { }
        }

        virtual public bool HideContactSimplyMenu
        {
            get { return false; }
            set { }
        }
        #endregion

        /// <summary>
        /// Creates the factory that matches the current product version.
        /// </summary>
        static private SalesCodeVersionFactory CreateSalesCodeVersion()
        {
            // The checks run in this order and the first match wins, so a version that is both
            // student and trial gets StudentVersion. Anything matching none of them gets
            // NormalVersion, which keeps every default.
            if (IsStudentVersion)
            {
                return new StudentVersion();
            }
            else if (IsTrialVersion)
            {
                return new TrialVersion();
            }
            else if (IsOMEVersion)
            {
                return new OMEVersion();
            }
            else if (IsEducationVersion)
            {
                return new EducationVersion();
            }
            else if (IsPromoVersion)
            {
                return new PromoVersion();
            }
            else
            {
                return new NormalVersion();
            }
        }

        /// <summary>
        /// Constructor is protected since we do not want anyone to create and give access to its derived class.
        /// </summary>
        protected SalesCodeVersionFactory()
            : base()
        {
        }

        #region TrialVersion Class
        /// <summary>
        /// Hides Enter Key Code, Check Update and Unlock Payroll. Because UnlockPayrollVisible
        /// starts with the negated flag, the payroll unlock item never shows here.
        /// </summary>
        private class TrialVersion : SalesCodeVersionFactory
        {
            public override bool HideEnterKeyCodeMenu
            {
                get { return true; }
                set { }
            }

            public override bool HideCheckUpdateMenu
            {
                get { return true; }
                set { }
            }

            /// <summary>
            /// Restates the default false, so Upgrade SKU can still show once a key code is entered
            /// and the copy can be upgraded.
            /// </summary>
            public override bool HideUpSKUMenu
            {
                get { return false; }
                set { }
            }

            public override bool HideUnlockPayroll
            {
                get { return true; }
                set { }
            }

        }
        #endregion
        #region StudentVersion Class
        /// <summary>
        /// Inherits the trial overrides, so the key code and payroll unlock items stay hidden. It
        /// also hides Business Services and shows the Account Manual and Workbook items that the
        /// base hides.
        /// </summary>
        private class StudentVersion : TrialVersion
        {
            public override bool HideBusService
            {
                get { return true; }
                set { }
            }

            public override bool HideOpenAcctManualMenu
            {
                get { return false; }
            }

            public override bool HideOpenWorkbookMenu
            {
                get { return false; }
            }

            public override bool HideCheckUpdateMenu
            {
                get { return true; }
                set { }
            }

            public override bool HideContactSimplyMenu
            {
                get { return false; }
                set { }
            }

        }
        #endregion

        #region OMEVersion
        /// <summary>
        /// Hides Enter Key Code, Check Update and Upgrade SKU; Unlock Payroll and the other flags
        /// keep the base defaults.
        /// </summary>
        private class OMEVersion : SalesCodeVersionFactory
        {
            public override bool HideEnterKeyCodeMenu
            {
                get { return true; }
                set { }
            }

            public override bool HideCheckUpdateMenu
            {
                get { return true; }
                set { }
            }

            public override bool HideUpSKUMenu
            {
                get { return true; }
                set { }
            }
        }
        #endregion
        #region EducationVersion
        /// <summary>
        /// Shows the Account Manual and Workbook items and hides Check Update; every other flag
        /// keeps the base default.
        /// </summary>
        private class EducationVersion : SalesCodeVersionFactory
        {
            public override bool HideOpenAcctManualMenu
            {
                get { return false; }
            }

            public override bool HideOpenWorkbookMenu
            {
                get { return false; }
            }

            public override bool HideCheckUpdateMenu
            {
                get { return true; }
                set { }
            }

        }
        #endregion
        #region PromoVersion
        /// <summary>
        /// Has no overrides, so its flags match NormalVersion; only its selection branch differs.
        /// </summary>
        private class PromoVersion : SalesCodeVersionFactory
        {

        }
        #endregion
        #region NormalVersion
        private class NormalVersion : SalesCodeVersionFactory
        {
        }
        #endregion
    }
}
