/*
 * Holds one saved report filter: four numbered slots, each made of a field number, matching
 * criteria, text value and field type, plus three boolean options and a user-defined flag. The
 * record is identified by user id, report id and report options id, which Key wraps in a
 * RptFltrKey; the three-argument constructor sets exactly these. Equals first defers to the base
 * comparison and then checks every field declared here, while hashing and cloning are left to the
 * base class.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	///  Data Holding Object: report filter
	/// </summary>
	[Serializable]
	public class ReportFilterDHO : SimplyDHO
	{
    	#region Member Variables
		/// <summary>
		/// m_userId, m_reportId and m_rptOptId together make up the key returned by Key; changing
		/// any of them changes the key this object reports.
		/// </summary>
		private int m_userId;
		private int m_reportId;
		/// <summary>
		/// Exposed as UserDefined; it takes part in Equals but not in Key.
		/// </summary>
		private bool m_useDfind;
		/// <summary>
		/// Slot fields are grouped by number: slot n uses m_fieldN, m_criteriaN, m_valueN and
		/// m_fldTypeN, while the option flags have only three members.
		/// </summary>
		private short m_field1;
		private short m_field2;
		private short m_field3;
		private short m_field4;
        /// <summary>
        /// Values start as empty strings, so a freshly built filter returns "" rather than null
        /// from Value1 to Value4 until a value is assigned.
        /// </summary>
        private string m_value1 = string.Empty;
        private string m_value2 = string.Empty;
        private string m_value3 = string.Empty;
        private string m_value4 = string.Empty;
		private FilterMatchingCriteria m_criteria1;
		private FilterMatchingCriteria m_criteria2;
		private FilterMatchingCriteria m_criteria3;
		private FilterMatchingCriteria m_criteria4;
		private bool m_option1;
		private bool m_option2;
		private bool m_option3;
		private short m_fldType1;
		private short m_fldType2;
		private short m_fldType3;
		private short m_fldType4;
		/// <summary>
		/// Zero unless given through the three-argument constructor or ReportOptionsID; it is the
		/// third part of the key.
		/// </summary>
		private int m_rptOptId = 0;
		#endregion


        /// <summary>
        /// Leaves every id at zero, every short and flag at its default and every value at "", so
        /// until the ids are set Key is built from (0, 0, 0).
        /// </summary>
        public ReportFilterDHO() { }

        /// <summary>
        /// Sets only the three key parts and leaves every filter slot at its default; for example,
        /// new ReportFilterDHO(5, 12, 3) yields a Key wrapping RptFltrKey(5, 12, 3) while Value1
        /// stays "".
        /// </summary>
        public ReportFilterDHO(int userId, int reportId, int rptOptId)
        {
            m_userId = userId;
            m_reportId = reportId;
            m_rptOptId = rptOptId;
        }
    
		public int UserId
		{
			[DebuggerStepThrough]
            get { return m_userId; }
			[DebuggerStepThrough]
			set { m_userId = value; }
			
		}

		public int ReportId
		{
			[DebuggerStepThrough]
            get { return m_reportId; }
			[DebuggerStepThrough]
			set { m_reportId = value; }
			
		}

		public bool UserDefined
		{
			[DebuggerStepThrough]
            get { return m_useDfind; }
			[DebuggerStepThrough]
			set { m_useDfind = value; }
			
		}

        /// <summary>
        /// Field1 to Field4 pair with the Criteria, Value and FldType properties of the same
        /// number; the setters store what they are given with no range check.
        /// </summary>
        public short Field1
        {
            [DebuggerStepThrough]
            get { return m_field1; }
            [DebuggerStepThrough]
            set { m_field1 = value; }
        }

        public short Field2
        {
            [DebuggerStepThrough]
            get { return m_field2; }
            [DebuggerStepThrough]
            set { m_field2 = value; }
        }

        public short Field3
        {
            [DebuggerStepThrough]
            get { return m_field3; }
            [DebuggerStepThrough]
            set { m_field3 = value; }
        }
        
        public short Field4
		{
			[DebuggerStepThrough]
            get { return m_field4; }
			[DebuggerStepThrough]
			set { m_field4 = value; }
			
		}
        
        /// <summary>
        /// FilterMatchingCriteria1
        /// </summary>
		public FilterMatchingCriteria Criteria1
		{
			[DebuggerStepThrough]
            get { return m_criteria1; }
			[DebuggerStepThrough]
			set { m_criteria1 = value; }
			
		}

        /// <summary>
        /// FilterMatchingCriteria2
        /// </summary>
        public FilterMatchingCriteria Criteria2
		{
			[DebuggerStepThrough]
            get { return m_criteria2; }
			[DebuggerStepThrough]
			set { m_criteria2 = value; }
			
		}

        /// <summary>
        /// FilterMatchingCriteria3
        /// </summary>
        public FilterMatchingCriteria Criteria3
		{
			[DebuggerStepThrough]
            get { return m_criteria3; }
			[DebuggerStepThrough]
			set { m_criteria3 = value; }			
		}

        /// <summary>
        /// FilterMatchingCriteria4
        /// </summary>
        public FilterMatchingCriteria Criteria4
		{
			[DebuggerStepThrough]
            get { return m_criteria4; }
			[DebuggerStepThrough]
			set { m_criteria4 = value; }
		}

		/// <summary>
		/// The Value setters also accept null, which overwrites the "" default.
		/// </summary>
		public string Value1
		{
			[DebuggerStepThrough]
            get { return m_value1; }
			[DebuggerStepThrough]
			set { m_value1 = value; }
			
		}

		public string Value2
		{
			[DebuggerStepThrough]
            get { return m_value2; }
			[DebuggerStepThrough]
			set { m_value2 = value; }
			
		}

		public string Value3
		{
			[DebuggerStepThrough]
            get { return m_value3; }
			[DebuggerStepThrough]
			set { m_value3 = value; }
			
		}

		public string Value4
		{
			[DebuggerStepThrough]
            get { return m_value4; }
			[DebuggerStepThrough]
			set { m_value4 = value; }
			
		}

		/// <summary>
		/// Option1 to Option3 are independent flags and, unlike the slots, have no fourth member.
		/// </summary>
		public bool Option1
		{
			[DebuggerStepThrough]
            get { return m_option1; }
			[DebuggerStepThrough]
			set { m_option1 = value; }
			
		}

		public bool Option2
		{
			[DebuggerStepThrough]
            get { return m_option2; }
			[DebuggerStepThrough]
			set { m_option2 = value; }
			
		}

        public bool Option3
		{
			[DebuggerStepThrough]
            get { return m_option3; }
			[DebuggerStepThrough]
			set { m_option3 = value; }
			
		}

        public short FldType1
        {
            [DebuggerStepThrough]
            get { return m_fldType1; }
            [DebuggerStepThrough]
            set { m_fldType1 = value; }
        }

        public short FldType2
        {
            [DebuggerStepThrough]
            get { return m_fldType2; }
            [DebuggerStepThrough]
            set { m_fldType2 = value; }
        }

        public short FldType3
        {
            [DebuggerStepThrough]
            get { return m_fldType3; }
            [DebuggerStepThrough]
            set { m_fldType3 = value; }
        }

        public short FldType4
		{
			[DebuggerStepThrough]
            get { return m_fldType4; }
			[DebuggerStepThrough]
			set { m_fldType4 = value; }
			
		}

        /// <summary>
        /// ReportOptions ID
        /// </summary>
		public int ReportOptionsID
		{
			[DebuggerStepThrough]
            get { return m_rptOptId; }
			[DebuggerStepThrough]
			set { m_rptOptId = value; }
		}


        /// <summary>
        /// Returns a key
        /// </summary>
        /// <returns>rptfltr key</returns>
        public override KeyInfoBase Key
        {
            // Builds a new key object on every read from the current UserId, ReportId and
            // ReportOptionsID, so a key read earlier does not follow later changes; for UserId 5,
            // ReportId 12 and ReportOptionsID 3 it wraps RptFltrKey(5, 12, 3).
            get { return new KeyInfo<RptFltrKey>(new RptFltrKey(this.UserId, this.ReportId, this.ReportOptionsID)); }
        }

		#region Clone, GetHashCode, Equals
		/// <summary>
		/// Once the base comparison succeeds, all twenty-three fields declared here must match; a
		/// single difference, such as Value2 "A" against "a", makes the result false, because the
		/// string comparison is ordinal and case-sensitive.
		/// </summary>
		public override bool Equals(object o)
		{
			if(!base.Equals(o))
				return false;
			// The cast has no type check of its own here; it runs only after base.Equals has
			// returned true.
			ReportFilterDHO f = (ReportFilterDHO) o;
            // object.Equals compares each field by value; for the string fields it compares
            // contents, so two separate strings with the same characters count as equal.
            if (!(object.Equals(m_userId, f.m_userId) &&
				object.Equals(m_reportId, f.m_reportId) &&
				object.Equals(m_useDfind, f.m_useDfind) &&
				object.Equals(m_field1, f.m_field1) &&
				object.Equals(m_field2, f.m_field2) &&
				object.Equals(m_field3, f.m_field3) &&
				object.Equals(m_field4, f.m_field4) &&
				object.Equals(m_criteria1, f.m_criteria1) &&
				object.Equals(m_criteria2, f.m_criteria2) &&
				object.Equals(m_criteria3, f.m_criteria3) &&
				object.Equals(m_criteria4, f.m_criteria4) &&
				object.Equals(m_value1, f.m_value1) &&
				object.Equals(m_value2, f.m_value2) &&
				object.Equals(m_value3, f.m_value3) &&
				object.Equals(m_value4, f.m_value4) &&
				object.Equals(m_option1, f.m_option1) &&
				object.Equals(m_option2, f.m_option2) &&
				object.Equals(m_option3, f.m_option3) &&
				object.Equals(m_fldType1, f.m_fldType1) &&
				object.Equals(m_fldType2, f.m_fldType2) &&
				object.Equals(m_fldType3, f.m_fldType3) &&
				object.Equals(m_fldType4, f.m_fldType4) &&
				object.Equals(m_rptOptId, f.m_rptOptId)) )
				return false;
			return true;
		}

		/// <summary>
		/// Returns the base class hash unchanged, with none of this class's own fields mixed in.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Relies on base.Clone to create the copy and only casts it to ReportFilterDHO; no field
		/// is copied or reset in this method, so what the clone holds depends on the base
		/// implementation.
		/// </summary>
		public override object Clone()
		{
			ReportFilterDHO o = (ReportFilterDHO) base.Clone();
			return o;
		}
		#endregion





	}
}
