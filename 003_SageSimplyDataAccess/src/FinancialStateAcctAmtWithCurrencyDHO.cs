using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data transfer class for FinancialStateAcctAmtWithCurrencyDHO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class FinancialStateAcctAmtWithCurrencyDHO : TransientDHO // NOPMD by User on 7/31/2008 12:07 PM
    {
        /// <summary>
        /// lIntrnalId is the account's internal id. lId and lCurrncyId come from the journal-entry
        /// row. dAmount is the home-currency amount and dAmountFor the foreign one.
        /// </summary>
        private int     m_lIntrnalId;
        private int     m_lId;
        private int     m_lCurrncyId;
        private double  m_dAmount;
        private double  m_dAmountFor;

        // ********************************************
        /// <summary>
        /// Gets or sets the IntrnalIdField.
        /// </summary>
        /// <value>The IntrnalIdField value.</value>
        // ********************************************
        public int lIntrnalId
        {
            get { return m_lIntrnalId; }
            set { m_lIntrnalId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the IDField.
        /// </summary>
        /// <value>The IDField value.</value>
        // ********************************************
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the CurrIdField.
        /// </summary>
        /// <value>The CurrIdField value.</value>
        // ********************************************
        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the AmountField.
        /// </summary>
        /// <value>The AmountField value.</value>
        // ********************************************
        public double dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the AmountForField.
        /// </summary>
        /// <value>The AmountForField value.</value>
        // ********************************************
        public double dAmountFor
        {
            get { return m_dAmountFor; }
            set { m_dAmountFor = value; }
        }

        // ********************************************
        /// <summary>
        /// This method is used to test for equality of fields of interest in the
        /// two objects, and return true if all of them are equal.
        /// </summary>
        /// <returns>Returns <c>true</c> if the two objects are equal; otherwise, <c>false</c>.</returns>
        // ********************************************
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            if (GetType() != o.GetType())
            {
                return false;
            }

            FinancialStateAcctAmtWithCurrencyDHO itemToCompare = (FinancialStateAcctAmtWithCurrencyDHO)o;

            // Comparing doubles exactly means two sums of the same entries added in a different
            // order can count as unequal.
            if (m_lIntrnalId != itemToCompare.m_lIntrnalId ||
                m_lId != itemToCompare.m_lId ||
                m_lCurrncyId != itemToCompare.m_lCurrncyId ||
                m_dAmount != itemToCompare.m_dAmount ||
                m_dAmountFor != itemToCompare.m_dAmountFor)
            {
                return false;
            }

            return true;
        }

        // ********************************************
        /// <summary>
        /// This is for Code compliance.
        /// </summary>
        /// <returns>Hashcode of the given values.</returns>
        // ********************************************
        public override int GetHashCode()
        {
            // The hash comes from the base class and not from the compared fields, so equal
            // objects may hash differently.
            return base.GetHashCode();
        }
    }//end of class
}//end of namespace
