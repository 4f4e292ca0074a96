namespace Sage.Simply.Domain.Entities
{
    #region Using Declarations

    using System;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

    using Sage.Simply.Domain.Entities.Collections;

    using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    #endregion /* Using Directives */

    /// <summary>
    /// Code for entity class <see cref="CreditCards"/>.
    /// </summary>
    /// <date>12/26/2006 2:55:41 PM</date>
    public partial class CreditCards : CompanySettingCollection
    {
        /// <summary>
        /// Creates a new CreditCards setting.
        /// </summary>
        public CreditCards()
            : base()
        {
        }

        #region Singleton methods
        /// <summary>
        /// Singleton instance.
        /// </summary>
        private static CreditCards m_instance = null;

        /// <summary>
        /// Get the singleton instance.
        /// </summary>
        public static CreditCards Instance
        {
            get
            {
                // The instance is created lazily without any locking, so only single-threaded
                // access avoids building it twice.
                if (m_instance == null)
                {
                    m_instance = new CreditCards();
                    try
                    {
                        m_instance.LoadSetting();
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        // On a load or registration failure the field is cleared, so the next
                        // access retries rather than returning a half-loaded setting.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }
        #endregion Singleton methods

        #region CompanySettingCollection implementation

        /// <summary>
        /// Creates a new <see cref="CreditCardList"/>.
        /// </summary>
        /// <returns>The new list.</returns>
        public override EntityList CreateEntityList()
        {
            return new CreditCardList();
        }

        /// <summary>
        /// Frees references so that a new instance will be loaded the next this instances is requested.
        /// </summary>
        public override void PurgeSetting()
        {            
            // Unregistering before clearing the field lets the manager drop this instance; the
            // next Instance call then reloads it.
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }

        /// <summary>
        /// Returns whether the account is used in any credit cards.
        /// </summary>
        /// <param name="acctNum">The account number.</param>
        /// <returns><c>true</c> if used, <c>false</c> otherwise.</returns>
        public bool UsedInCreditCardsAsAsset(AcctNum acctNum)
        {
            foreach (CreditCard card in Settings)
            {
                // Only the asset account is checked here; payable and expense are ignored.
                if (card.AcctNumAsset.Equals(acctNum))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whether the account is used in any credit cards.
        /// </summary>
        /// <param name="acctNum">The account number.</param>
        /// <returns><c>true</c> if used, <c>false</c> otherwise.</returns>
        public bool UsedInCreditCards(AcctNum acctNum)
        {
            foreach (CreditCard card in Settings)
            {
                // Any of the three accounts counts; the first match ends the scan.
                if (card.AcctNumAsset.Equals(acctNum) ||
                    card.AcctNumExpense.Equals(acctNum) ||
                    card.AcctNumPayable.Equals(acctNum))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Is the department ID assigned to a Credit Card account.
        /// </summary>
        /// <param name="deptId">The department ID.</param>
        /// <returns><c>true</c> if it is, <c>false</c> otherwise.</returns>
        public bool CreditCardExistsForDept(int deptId)
        {
            foreach (CreditCard card in Settings)
            {
                // Compares only the department part, so one card may match on any of its three
                // accounts.
                if (AcctNum.GetDepartmentID(card.AcctNumAsset) == deptId ||
                    AcctNum.GetDepartmentID(card.AcctNumExpense) == deptId ||
                    AcctNum.GetDepartmentID(card.AcctNumPayable) == deptId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds a specific credit card.
        /// </summary>
        /// <param name="creditCardName">The credit card name.</param>
        /// <param name="creditCardToUse">Use or not use cr; 
        /// <see cref="CreditCard.Used"/>.</param>
        /// <returns><c>true</c> if we found this credit card,
        /// <c>false</c> otherwise.</returns>
        public bool FindCreditCard(String creditCardName, bool creditCardToUse)
        {
            foreach (CreditCard card in Settings)
            {
                // The name is compared without regard to case, and it only matches when the used
                // flag equals the one requested.
                if (String.Compare(card.Name, creditCardName, true) == 0
                    && card.Used == creditCardToUse)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// <see cref="System.ICloneable.Clone">
        /// System.ICloneable.Clone</see>.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            CreditCards newSetting = new CreditCards();
            // The copy is built with the public constructor, so it is never registered as the
            // singleton.
            this.CopyTo(newSetting);
            return newSetting;
        }
        #endregion CompanySettingCollection implementation
    }
}
