#region Using directives

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder object of OnlineBankingRptData.
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
    [Serializable]
    public class OnlineBankingRptDataDHO : TransientDHO
    {
            #region class properties

        ///	<summary>
        ///	Unique ID for this Bank Transaction 
        ///	</summary>
        ///	<value>int</value>
        public int lId
        { 
            // Id of the downloaded bank transaction; 0 until a row is loaded.
            get { return m_lId; }
            set { m_lId = value; }
        }

        ///	<summary>
        ///	Statement Download Header Id 
        ///	</summary>
        ///	<value>int</value>
        public int lSDHdrId
        { 
            // Links the transaction to the statement download it came from.
            get { return m_lSDHdrId; }
            set { m_lSDHdrId = value; }
        }

        ///	<summary>
        ///	Transaction Posted (dates). 
        ///	</summary>
        ///	<value>DateTime</value>
        public DateTime? dtPosted
        { 
            // Holds only the date part; the time is kept separately in tmPosted.
            get { return m_dtPosted; }
            set { m_dtPosted = value; }
        }


        ///	<summary>
        ///	Transaction Posted (times). 
        ///	</summary>
        ///	<value>DateTime</value>
        public DateTime? tmPosted
        { 
            // Both posted values come from separate datetime columns, and either one can be null
            // without affecting the other.
            get { return m_tmPosted; }
            set { m_tmPosted = value; }
        }

        ///	<summary>
        ///	Money amount of the transaction. 
        ///	</summary>
        ///	<value>double</value>
        public double dAmount
        { 
            // Signed amount as stored; this class does not normalise the sign.
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        ///	<summary>
        ///	FITId 
        ///	</summary>
        ///	<value>string</value>
        public string sFITID
        {
            // Defaults to an empty string rather than null, so comparisons never meet a null here
            // after construction.
            get { return m_sFITID; }
            set { m_sFITID = value; }
        }

        ///	<summary>
        ///	Transaction type. 
        ///	</summary>
        ///	<value>int</value>
        public short nTrnType
        { 
            // Stored as a smallint type code; its values are not interpreted in this class.
            get { return m_nTrnType; }
            set { m_nTrnType = value; }
        }

        ///	<summary>
        ///	Cheque number. 
        ///	</summary>
        ///	<value>string</value>
        public string sChkRefNum
        {
            get { return m_sChkRefNum; }
            set { m_sChkRefNum = value; }
        }

        ///	<summary>
        ///	Memo. 
        ///	</summary>
        ///	<value>string</value>
        public string sDesc
        {
            get { return m_sDesc; }
            set { m_sDesc = value; }
        }

        #endregion

        #region member variables

        ///	<summary>
        ///	Unique ID for this Bank Transaction  
        ///	</summary>
        private int m_lId = 0;

        ///	<summary>
        ///	Statement Download Header Id 
        ///	</summary>
        private int m_lSDHdrId = 0;

        ///	<summary>
        ///	Transaction Posted (dates). 
        ///	</summary>
        private DateTime? m_dtPosted = null;

        ///	<summary>
        ///	Transaction Posted (times). 
        ///	</summary>
        private DateTime? m_tmPosted = null;

        ///	<summary>
        ///	Money amount of the transaction. 
        ///	</summary>
        private double m_dAmount = 0;

        ///	<summary>
        ///	FITId 
        ///	</summary>
        private string m_sFITID = string.Empty;

        ///	<summary>
        ///	Transaction type. 
        ///	</summary>
        private short m_nTrnType = 0;

        ///	<summary>
        ///	Cheque number. 
        ///	</summary>
        private string m_sChkRefNum = string.Empty;

        ///	<summary>
        ///	Memo. 
        ///	</summary>
        private string m_sDesc = string.Empty;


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
            if (o == null)
                return false;

            // Skips the field checks when both references are the same instance.
            if (ReferenceEquals(this, o))
                return true;

            // Exact type match is required, so subclasses never compare equal to this type.
            if (GetType() != o.GetType())
                return false;

            OnlineBankingRptDataDHO castObj = (OnlineBankingRptDataDHO)o;
            // Each field must match. The amount uses exact double comparison, and null posted date
            // or time values are equal only to null.
            if (m_lId == castObj.m_lId &&
                m_lSDHdrId == castObj.m_lSDHdrId &&
                m_dtPosted == castObj.m_dtPosted &&
                m_tmPosted == castObj.m_tmPosted &&
                m_dAmount == castObj.m_dAmount &&
                m_sFITID == castObj.m_sFITID &&
                m_nTrnType == castObj.m_nTrnType &&
                m_sChkRefNum == castObj.m_sChkRefNum &&
                m_sDesc == castObj.m_sDesc)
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
