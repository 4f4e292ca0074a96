/*
 * Holds one row of recurring transaction report data: a type string RCType, a journal number, an
 * id, the next-due date, the dtASDate and tmASTime values with sASUserId and sASOrgId, a name, the
 * last-posted date, an end-of-month flag and a frequency. String fields start as empty strings and
 * nullable dates as null, so two instances left unset compare equal. Equals compares all twelve
 * fields in a few grouped checks, and GetHashCode defers to TransientDHO.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class RecurrTransRptDataDHO : TransientDHO
    {
        #region MEMBER VARIABLES
        /// <summary>
        /// Strings start as string.Empty, but the setters accept null, and since Equals uses string
        /// ==, a null value and an empty one are unequal.
        /// </summary>
        private string      m_RCType = string.Empty;
        private int         m_JourNum;					                    			
        private int			m_lId;
        private DateTime?   m_dtNextDue;
        private DateTime?   m_dtASDate;
        /// <summary>
        /// The time is kept in a full nullable DateTime, so Equals compares its date part as well
        /// as its time.
        /// </summary>
        private DateTime?   m_tmASTime;
        private string		m_sASUserId = string.Empty;
        private string		m_sASOrgId = string.Empty;
        private string		m_sRCName = string.Empty;
        private DateTime?   m_dtLastPost;
        private bool		m_bEndMonth;
        private short		m_nFrequency;
        #endregion 

        #region PROPERTIES
        /// <summary>
        /// Properties expose the fields directly with no checks; most keep the field-style prefixes
        /// in their names.
        /// </summary>
        public string RCType
        {
            set { m_RCType = value; }
            get { return m_RCType; }
        }
        public Int32 JourNum
        {
            set { m_JourNum = value; }
            get { return m_JourNum; }
        }
        public Int32 lId
        {
            set { m_lId = value; }
            get { return m_lId; }
        }
        public DateTime? dtNextDue
        {
            set { m_dtNextDue = value; }
            get { return m_dtNextDue; }
        }
        public DateTime? dtASDate
        {
            set { m_dtASDate = value; }
            get { return m_dtASDate; }
        }
        public DateTime? tmASTime
        {
            set { m_tmASTime = value; }
            get { return m_tmASTime; }
        }
        public string sASUserId
        {
            set { m_sASUserId = value; }
            get { return m_sASUserId; }
        }
        public string sASOrgId
        {
            set { m_sASOrgId = value; }
            get { return m_sASOrgId; }
        }
        public string sRCName
        {
            set { m_sRCName = value; }
            get { return m_sRCName; }
        }
        public DateTime? dtLastPost
        {
            set { m_dtLastPost = value; }
            get { return m_dtLastPost; }
        }
        public bool bEndMonth
        {
            set { m_bEndMonth = value; }
            get { return m_bEndMonth; }
        }
        public short nFrequency
        {
            set { m_nFrequency = value; }
            get { return m_nFrequency; }
        }
        #endregion
		
        #region PUBLIC METHODS
        /// <summary>
        /// overriding standard Equals as a value based class.
        /// </summary>
        /// <param name="o">object</param>
        /// <returns>bool</returns>
        public override bool Equals(object o)
        {

            // Null case...
            if (o == null)
                return false;

            // Self equals case...
            if (Object.ReferenceEquals(this, o)) return true;

            //types must match
            if (o.GetType() != this.GetType())
                return false;

            // Cast to class instance...
            RecurrTransRptDataDHO temp = (RecurrTransRptDataDHO)o;

            //All of the following must be true...
            if (m_RCType != temp.m_RCType
                ||  m_JourNum != temp.m_JourNum
                ||  m_lId != temp.m_lId
                )
            {
                // A difference in the type, journal number or id rejects at once, before any date
                // is looked at.
                return false;
            }
            // Each nullable date check counts two nulls as equal and one null against a value as
            // unequal.
            if (m_dtNextDue != temp.m_dtNextDue)
            {
                return false;
            }
            if (m_dtASDate != temp.m_dtASDate)
            {
                return false;
            }
            if (m_tmASTime != temp.m_tmASTime)
            {
                return false;
            }
            // String == compares content ordinally and case-sensitively, so "abc" and "ABC"
            // differ.
            if (m_sASUserId != temp.m_sASUserId
                    ||  m_sASOrgId != temp.m_sASOrgId
                    ||  m_sRCName != temp.m_sRCName
               )
            {
                return false;
            }
            if (m_dtLastPost != temp.m_dtLastPost)
            {
                return false;
            }
            // The flag and the frequency are checked last, together.
            if (m_bEndMonth != temp.m_bEndMonth
                || m_nFrequency != temp.m_nFrequency)
            {
                return false;
            }

            // Reached only when all twelve fields match.
            return true;
        }


		// overriding standard GetHashCode for correct storage in a hash value container
		public override int GetHashCode()
		{
			// Returns TransientDHO's hash code; none of the fields compared in Equals feed into it
			// here.
			return base.GetHashCode();
        }
        #endregion // Public methods
    }
}
