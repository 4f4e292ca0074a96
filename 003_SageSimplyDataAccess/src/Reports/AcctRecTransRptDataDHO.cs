/*
 * Holds one journal transaction row for a report as plain, serializable properties over private
 * fields. Equals compares ten of the twelve fields and leaves out m_nSessStat and m_lCurrId.
 * GetHashCode folds in the same ten in the same order, so rows that differ only in those two
 * fields are equal and hash alike.
 */
namespace Sage.Simply.DataAccess.Reports
{
	using System;
	using Sage.DALRONO.RALNONO.Framework;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;

	/// <summary>
	/// Represents a single Report Object in Simply.
	/// </summary>
	[Serializable]
    public class AcctRecTransRptDataDHO : TransientDHO
	{

        #region Ripple
        #endregion // Ripple

		#region DHO Implementation
		#region constants

		#endregion // constants

		#region Member varible
        
        /// <summary>
        /// Nullable, so a row may have no journal date; two null dates compare equal, and a null
        /// date contributes 0 to the hash.
        /// </summary>
        private DateTime? m_dtJourDate;
        private int m_lJourId;
        private string m_sSource = string.Empty;
        private string m_sComment = string.Empty;
        private double m_dDr;
        private double m_dCr;
        private short m_nStatus;
        /// <summary>
        /// Neither compared by Equals nor hashed.
        /// </summary>
        private short m_nSessStat;
        private short m_nByModule;
        private short m_nTranType;
        private string m_sAddSource = string.Empty;
        /// <summary>
        /// Left out of Equals and GetHashCode, so two rows with currency IDs 1 and 2 that are
        /// otherwise identical are equal.
        /// </summary>
        private int m_lCurrId;
        
		#endregion // Member varible

		#region Properties

		/// <summary>
		/// System.Nullable&lt;System.DateTime&gt; is the same type as the DateTime? used by the
		/// field.
		/// </summary>
		public System.Nullable <System.DateTime> dtJourDate
		{
			get {return m_dtJourDate;}
			set {m_dtJourDate = value;}
		}

		public int lJourId
		{
			get {return m_lJourId;}
			set {m_lJourId = value;}
		}

		public string sSource
		{
			get {return m_sSource;}
			set {m_sSource = value;}
		}

		public string sComment
		{
			get {return m_sComment;}
			set {m_sComment = value;}
		}

		public double dDr
		{
			get {return m_dDr;}
			set {m_dDr = value;}
		}

		public double dCr
		{
			get {return m_dCr;}
			set {m_dCr = value;}
		}

		public short nStatus
		{
			get {return m_nStatus;}
			set {m_nStatus = value;}
		}

		public short nSessStat
		{
			get {return m_nSessStat;}
			set {m_nSessStat = value;}
		}

		public short nByModule
		{
			get {return m_nByModule;}
			set {m_nByModule = value;}
		}

		public short nTranType
		{
			get {return m_nTranType;}
			set {m_nTranType = value;}
		}

		public string sAddSource
		{
			get {return m_sAddSource;}
			set {m_sAddSource = value;}
		}

		public int lCurrId
		{
			get {return m_lCurrId;}
			set {m_lCurrId = value;}
		}

		#endregion // Properties

		#region Validation
		#endregion // Validation

		#region FobtProcessing
		#endregion // FobtProcessing

		#region Business Methods
		#endregion // BusinessMethods

        #region ICloneable Implementation

        #endregion // ICloneable Implementation

        #region IComparable Impelementation	
        
        #endregion // IComparable Implementation


		#region Object Overrides 

        /// <summary>
        /// Determines whether the specified <see cref="object"/>
        /// is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="o">A hashable instance that may or may
        /// not equal the current instance.</param>
        /// <returns>True if this <see cref="object"/> matches the 
        /// supplied one.
        /// </returns>
		public override bool Equals(object o)
		{
			if (o == null) return false;
			
			if (object.ReferenceEquals(this, o)) return true;

			// An exact runtime type is required, so a derived instance never compares equal.
			if (this.GetType() != o.GetType())return false;

			AcctRecTransRptDataDHO acctRecTransRptDataDHO = (AcctRecTransRptDataDHO)o;

            // Returns false at the first differing field; doubles compare exactly and strings by
            // ordinal value.
            if (
				this.m_dtJourDate != acctRecTransRptDataDHO.m_dtJourDate
				||this.m_lJourId != acctRecTransRptDataDHO.m_lJourId
				||this.m_sSource != acctRecTransRptDataDHO.m_sSource
				||this.m_sComment != acctRecTransRptDataDHO.m_sComment
				||this.m_dDr != acctRecTransRptDataDHO.m_dDr
				||this.m_dCr != acctRecTransRptDataDHO.m_dCr
				||this.m_nStatus != acctRecTransRptDataDHO.m_nStatus
				
				||this.m_nByModule != acctRecTransRptDataDHO.m_nByModule
				||this.m_nTranType != acctRecTransRptDataDHO.m_nTranType
				||this.m_sAddSource != acctRecTransRptDataDHO.m_sAddSource

			)
			return false;
			
			// Reached only when all ten compared fields match.
			return true;
		}
        
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash code is built from the same fields that Equals compares.
            unchecked
            {
                // Worked start: 17, then a null date gives 17 * 31 + 0 = 527, then a journal ID of
                // 5 gives 527 * 31 + 5 = 16342. The unchecked block lets later multiplications
                // wrap instead of throwing.
                int hash = 17;
                hash = hash * 31 + m_dtJourDate.GetHashCode();
                hash = hash * 31 + m_lJourId.GetHashCode();
                // The string fields start empty but can be set to null through their properties; a
                // null then adds 0.
                hash = hash * 31 + (m_sSource == null ? 0 : m_sSource.GetHashCode());
                hash = hash * 31 + (m_sComment == null ? 0 : m_sComment.GetHashCode());
                hash = hash * 31 + m_dDr.GetHashCode();
                hash = hash * 31 + m_dCr.GetHashCode();
                hash = hash * 31 + m_nStatus.GetHashCode();
                hash = hash * 31 + m_nByModule.GetHashCode();
                hash = hash * 31 + m_nTranType.GetHashCode();
                hash = hash * 31 + (m_sAddSource == null ? 0 : m_sAddSource.GetHashCode());
                return hash;
            }
        }

        #endregion
        #endregion // DHO Implementation
    }
    #region AcctRecTransRptDataDHOKey
    #endregion AcctRecTransRptDataDHOKey
}
