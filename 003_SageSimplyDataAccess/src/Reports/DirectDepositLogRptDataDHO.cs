#region Using directives

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data holder object of DirectDepositLogRptData.
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
    [Serializable]
    public class DirectDepositLogRptDataDHO : TransientDHO
    {
        #region class properties

        ///	<summary>
        ///	Cheque ID.  PK 
        ///	</summary>
        ///	<value>int</value>
        public int lChqID
        { 
            // Primary key of the cheque row; 0 until a row has been loaded.
            get { return m_lChqID; }
            set { m_lChqID = value; }
        }

        ///	<summary>
        ///	Payment type.  1 cheque, 2 Electonic 
        ///	</summary>
        ///	<value>int</value>
        public int lPmtType
        { 
            // Holds 1 for a cheque or 2 for an electronic payment; other values are not checked
            // here.
            get { return m_lPmtType; }
            set { m_lPmtType = value; }
        }

        ///	<summary>
        ///	Name 
        ///	</summary>
        ///	<value>string</value>
        public string sName
        {
            get { return m_sName;  }
            set { m_sName = value; }
        }

        ///	<summary>
        ///	Currency for this cheque 
        ///	</summary>
        ///	<value>int</value>
        public int lCurrID
        { 
            get { return m_lCurrID; }
            set { m_lCurrID = value; }
        }

        ///	<summary>
        ///	Cheque amount 
        ///	</summary>
        ///	<value>double</value>
        public double dAmount
        { 
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        ///	<summary>
        ///	Date of the cheque 
        ///	</summary>
        ///	<value>DateTime</value>
        public DateTime? dtDate
        { 
            // Null when the date column is null in the row; there is no default date.
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }

        ///	<summary>
        ///	Indicates if this cheque is for deposit 
        ///	</summary>
        ///	<value>bool</value>
        public bool bForDposit
        { 
            // Read from a smallint column, so any nonzero stored value is turned into a bool by
            // the loader.
            get { return m_bForDposit; }
            set { m_bForDposit = value; }
        }

        ///	<summary>
        ///	Date cheque was deposited 
        ///	</summary>
        ///	<value>DateTime</value>
        public DateTime? dtDposited
        { 
            // Stays null for rows that have no deposit date.
            get { return m_dtDposited; }
            set { m_dtDposited = value; }
        }

        ///	<summary>
        ///	Module cheque was printed in 
        ///	</summary>
        ///	<value>string</value>
        public string sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }

        ///	<summary>
        ///	User ID who issued this cheque 
        ///	</summary>
        ///	<value>string</value>
        public string sUser
        {
            get { return m_sUser; }
            set { m_sUser = value; }
        }

        ///	<summary>
        ///	Was this cheque printed? 
        ///	</summary>
        ///	<value>int</value>
        public short nPrinted
        { 
            // Kept as a short rather than a bool, so values other than 0 and 1 are preserved.
            get { return m_nPrinted; }
            set { m_nPrinted = value; }
        }

        ///	<summary>
        ///	Was cheque entered into a journal? 
        ///	</summary>
        ///	<value>bool</value>
        public bool bEntered
        { 
            get { return m_bEntered; }
            set { m_bEntered = value; }
        }

        ///	<summary>
        ///	Was this the reversal of a cheque? 
        ///	</summary>
        ///	<value>bool</value>
        public bool bReversed
        { 
            get { return m_bReversed; }
            set { m_bReversed = value; }
        }

        ///	<summary>
        ///	Journal entry id 
        ///	</summary>
        ///	<value>int</value>
        public int lJEntId
        { 
            // Defaults to 0 when the row has no journal entry id.
            get { return m_lJEntId; }
            set { m_lJEntId = value; }
        }

        #endregion

        #region member variables

        ///	<summary>
        ///	Cheque ID.  PK  
        ///	</summary>
        private int m_lChqID = 0;

        ///	<summary>
        ///	Payment type.  1 cheque, 2 Electonic 
        ///	</summary>
        private int m_lPmtType = 0;

        ///	<summary>
        ///	Name 
        ///	</summary>
        private string m_sName = string.Empty;

        ///	<summary>
        ///	Currency for this cheque 
        ///	</summary>
        private int m_lCurrID = 0;

        ///	<summary>
        ///	Cheque amount 
        ///	</summary>
        private double m_dAmount = 0;

        ///	<summary>
        ///	Date of the cheque 
        ///	</summary>
        private DateTime? m_dtDate = null;

        ///	<summary>
        ///	Indicates if this cheque is for deposit 
        ///	</summary>
        private bool m_bForDposit = false;

        ///	<summary>
        ///	Date cheque was deposited 
        ///	</summary>
        private DateTime? m_dtDposited = null;

        ///	<summary>
        ///	Module cheque was printed in 
        ///	</summary>
        private string m_sSource = string.Empty;

        ///	<summary>
        ///	User ID who issued this cheque 
        ///	</summary>
        private string m_sUser = string.Empty;

        ///	<summary>
        ///	Was this cheque printed? 
        ///	</summary>
        private short m_nPrinted = 0;

        ///	<summary>
        ///	Was cheque entered into a journal? 
        ///	</summary>
        private bool m_bEntered = false;

        ///	<summary>
        ///	Was this the reversal of a cheque? 
        ///	</summary>
        private bool m_bReversed = false;

        ///	<summary>
        ///	Journal entry id 
        ///	</summary>
        private int m_lJEntId = 0;


        #endregion

        #region Class property helpers

        /// <summary>
        /// ObjectEquals is used to determine whether or not 2 objects are
        /// equal through their properties.
        /// </summary>
        /// <param name="o">
        /// <see cref="Object">Object</see> representing the instance of the object we're
        /// checking to see if it's equal to this instance</param>
        /// <returns>
        /// True if properties are equal. Otherwise, false.
        /// </returns>
        public override bool Equals(Object o)
        {
            // Equality is by value: two separately loaded rows with the same column values compare
            // equal.
            if (o == null)
                return false;

            if (ReferenceEquals(this, o))
                return true;

            // Exact type match is required, so a subclass instance never equals a base instance
            // even if every field matches.
            if (GetType() != o.GetType())
                return false;

            DirectDepositLogRptDataDHO castObj = (DirectDepositLogRptDataDHO)o;
            // Every field takes part. The amount uses exact double comparison, so 10.1 and
            // 10.100000000000001 differ. Two null dates compare equal, and a null date never
            // equals a set one.
            if (m_lChqID == castObj.m_lChqID &&
                m_lPmtType == castObj.m_lPmtType &&
                m_sName == castObj.m_sName &&
                m_lCurrID == castObj.m_lCurrID &&
                m_dAmount == castObj.m_dAmount &&
                m_dtDate == castObj.m_dtDate &&
                m_bForDposit == castObj.m_bForDposit &&
                m_dtDposited == castObj.m_dtDposited &&
                m_sSource == castObj.m_sSource &&
                m_sUser == castObj.m_sUser &&
                m_nPrinted == castObj.m_nPrinted &&
                m_bEntered == castObj.m_bEntered &&
                m_bReversed == castObj.m_bReversed &&
                m_lJEntId == castObj.m_lJEntId)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Hash function
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

    }
}
