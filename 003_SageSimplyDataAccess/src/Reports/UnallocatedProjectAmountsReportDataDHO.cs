/*
 * Holds one row of the unallocated project amounts report: project and account ids, module and
 * type codes, the journal date, source and comment text, a record number, a class code, the
 * account name and its alternate name, the account amount and the unallocated amount.
 * UnallocatedProjectAmountsReportDataDLO creates each instance in CreateDHO and fills it in
 * FillDHOFromReader in the same order as the fields are declared. Equals requires all thirteen
 * values to match, and GetHashCode defers to TransientDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// UnallocatedProjectAmountsReportDataDHO
	/// </summary>
	public class UnallocatedProjectAmountsReportDataDHO: TransientDHO 
    {
		#region MEMBER VARIABLES

        private int           	m_nProjId;                   
        private int             m_nAcctId;
        /// <summary>
        /// Module and Type are 16-bit values, read with GetInt16 in the DLO.
        /// </summary>
        private short           m_nModule;
        private short           m_nType;
        private DateTime?     	m_dtDate;                   
        /// <summary>
        /// String fields start as null here; the DLO passes string.Empty as the extra argument when
        /// reading them.
        /// </summary>
        private string        	m_source;                   
        private string        	m_comment;                   
        private int           	m_nRecNum;                   
        /// <summary>
        /// Unsigned 16-bit class code, read with GetUInt16.
        /// </summary>
        private ushort        	m_uClass;                   
        private string        	m_name;                   
        private string        	m_nameAlt;                   
        /// <summary>
        /// The account amount and the unallocated amount are doubles, compared exactly in Equals.
        /// </summary>
        private double         	m_dAmount;                   
        private double         	m_dUnalloc;   
		#endregion 
				
        #region PROPERTIES

        public int ProjId
        {
            set { m_nProjId = value; }
            get { return m_nProjId; }
        }

        public int AcctId
        {
            set { m_nAcctId = value; }
            get { return m_nAcctId; }
        }

        public short Module
        {
            set { m_nModule = value; }
            get { return m_nModule; }
        }

        public short Type
        {
            set { m_nType = value; }
            get { return m_nType; }
        }

        public DateTime? JourDate
        {
            set { m_dtDate = value; }
            get { return m_dtDate; }
        }

        public string Source
        {
            set { m_source = value; }
            get { return m_source; }
        }

        public string Comment
        {
            set { m_comment = value; }
            get { return m_comment; }
        }

        public int RecNum
        {
            set { m_nRecNum = value; }
            get { return m_nRecNum; }
        }

        public ushort Class
        {
            set { m_uClass = value; }
            get { return m_uClass; }
        }

        /// <summary>
        /// AcctName and AcctNameAlt are backed by m_name and m_nameAlt.
        /// </summary>
        public string AcctName
        {
            set { m_name = value; }
            get { return m_name; }
        }

        public string AcctNameAlt
        {
            set { m_nameAlt = value; }
            get { return m_nameAlt; }
        }

        public double AcctAmount
        {
            set { m_dAmount = value; }
            get { return m_dAmount; }
        }

        public double UnallocAmount
        {
            set { m_dUnalloc = value; }
            get { return m_dUnalloc; }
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
            if (Object.ReferenceEquals(this, o))
                return true;

            //types must match
            if (o.GetType() != this.GetType())
                return false;
            
            // Cast to class instance...
            UnallocatedProjectAmountsReportDataDHO temp = (UnallocatedProjectAmountsReportDataDHO)o;

            //All of the following must be true...
            if (ProjId != temp.ProjId)
                return false;

            // From here on the private fields are compared directly instead of through the
            // properties, which return the same values.
            if (m_nAcctId != temp.m_nAcctId)
                return false;

            if (m_nModule != temp.m_nModule)
                return false;

            if (m_nType != temp.m_nType)
                return false;

            // Two null dates are equal; null against a date is unequal.
            if (m_dtDate != temp.m_dtDate)
                return false;

            // String == is ordinal and case-sensitive; two nulls are equal, but null against an
            // empty string is not.
            if (m_source != temp.m_source)
                return false;

            if (m_comment != temp.m_comment)
                return false;

            if (m_nRecNum != temp.m_nRecNum)
                return false;

            if (m_uClass != temp.m_uClass)
                return false;

            if (m_name != temp.m_name)
                return false;

            if (m_nameAlt != temp.m_nameAlt)
                return false;

            // Exact double comparison, so amounts that differ only by rounding make the rows
            // unequal.
            if (m_dAmount != temp.m_dAmount)
                return false;

            if (m_dUnalloc != temp.m_dUnalloc)
                return false;

            // Reached only when all thirteen values match.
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
