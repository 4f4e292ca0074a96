using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The main DHO for GroupExpenseTaxAccts table.
	/// Generated code; Do NOT modify.
	/// </summary>
	[Serializable]
	public class GroupExpenseTaxAcctsDHO : SimplyDHO
	{
		/// <summary>
		/// The value for the GrpExpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_grpExpId;

		/// <summary>
		/// The value for the UicEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_uicEAcId;

		/// <summary>
		/// The value for the UicEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_uicEDpId;

		/// <summary>
		/// The value for the CppEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_cppEAcId;

		/// <summary>
		/// The value for the CppEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_cppEDpId;

		/// <summary>
		/// The value for the WcbEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_wcbEAcId;

		/// <summary>
		/// The value for the WcbEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_wcbEDpId;

		/// <summary>
		/// The value for the EhtEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_ehtEAcId;

		/// <summary>
		/// The value for the EhtEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_ehtEDpId;

		/// <summary>
		/// The value for the QppEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qppEAcId;

		/// <summary>
		/// The value for the QppEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qppEDpId;

		/// <summary>
		/// The value for the QhipEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qhipEAcId;

		/// <summary>
		/// The value for the QhipEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qhipEDpId;

		/// <summary>
		/// The value for the QpipEAcId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qpipEAcId;

		/// <summary>
		/// The value for the QpipEDpId property in this GroupExpenseTaxAccts group.
		/// </summary>
		private int m_qpipEDpId;

		/// <summary>
		/// Default ctor
		/// </summary>
		public GroupExpenseTaxAcctsDHO()
		{
		}

		/// <summary>
		/// Convenience ctor to set key of DHO.  
		/// </summary>
		public GroupExpenseTaxAcctsDHO(int grpExpId)
		{
			// Only the key is set here; every account and department id stays 0 until filled from
			// a reader or assigned.
			m_grpExpId = grpExpId;
		}

		#region Properties

		/// <summary>
		/// The GrpExpId property that corresponds to GrpExpId in the database.
		/// </summary>
		public int GrpExpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_grpExpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_grpExpId = value; }
		}

		/// <summary>
		/// The UicEAcId property that corresponds to UicEAcId in the database.
		/// </summary>
		public int UicEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_uicEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_uicEAcId = value; }
		}

		/// <summary>
		/// The UicEDpId property that corresponds to UicEDpId in the database.
		/// </summary>
		public int UicEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_uicEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_uicEDpId = value; }
		}

		/// <summary>
		/// The CppEAcId property that corresponds to CppEAcId in the database.
		/// </summary>
		public int CppEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_cppEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_cppEAcId = value; }
		}

		/// <summary>
		/// The CppEDpId property that corresponds to CppEDpId in the database.
		/// </summary>
		public int CppEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_cppEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_cppEDpId = value; }
		}

		/// <summary>
		/// The WcbEAcId property that corresponds to WcbEAcId in the database.
		/// </summary>
		public int WcbEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_wcbEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_wcbEAcId = value; }
		}

		/// <summary>
		/// The WcbEDpId property that corresponds to WcbEDpId in the database.
		/// </summary>
		public int WcbEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_wcbEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_wcbEDpId = value; }
		}

		/// <summary>
		/// The EhtEAcId property that corresponds to EhtEAcId in the database.
		/// </summary>
		public int EhtEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_ehtEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_ehtEAcId = value; }
		}

		/// <summary>
		/// The EhtEDpId property that corresponds to EhtEDpId in the database.
		/// </summary>
		public int EhtEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_ehtEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_ehtEDpId = value; }
		}

		/// <summary>
		/// The QppEAcId property that corresponds to QppEAcId in the database.
		/// </summary>
		public int QppEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qppEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qppEAcId = value; }
		}

		/// <summary>
		/// The QppEDpId property that corresponds to QppEDpId in the database.
		/// </summary>
		public int QppEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qppEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qppEDpId = value; }
		}

		/// <summary>
		/// The QhipEAcId property that corresponds to QhipEAcId in the database.
		/// </summary>
		public int QhipEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qhipEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qhipEAcId = value; }
		}

		/// <summary>
		/// The QhipEDpId property that corresponds to QhipEDpId in the database.
		/// </summary>
		public int QhipEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qhipEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qhipEDpId = value; }
		}

		/// <summary>
		/// The QpipEAcId property that corresponds to QpipEAcId in the database.
		/// </summary>
		public int QpipEAcId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qpipEAcId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qpipEAcId = value; }
		}

		/// <summary>
		/// The QpipEDpId property that corresponds to QpipEDpId in the database.
		/// </summary>
		public int QpipEDpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_qpipEDpId; } 
			[System.Diagnostics.DebuggerStepThrough]
			set { m_qpipEDpId = value; }
		}

		/// <summary>
		/// Returns an IComparable object that identifies this GroupExpenseTaxAcctsDHO.
		/// Used on saving to determine if the record is new or needs to be updated.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				// A new KeyInfo is built on each read, so the key always reflects the current
				// GrpExpId; changing GrpExpId after loading makes the saver treat the record as a
				// different row.
				return new KeyInfo<int>(this.GrpExpId);
			}
		}
		#endregion

        #region Equals/GetHashCode
        /// <summary>Compares two DHO objects by their column values.</summary>
        /// <param name="o">The DHO to compare to.</param>
        /// <returns>Whether the DHOs are the same.</returns>
        public override bool Equals(object o)
        {
		    // The base comparison runs first and must reject other types and null, because the
		    // cast below throws InvalidCastException for a non-matching object.
		    if (!base.Equals(o))
		    {
			    return false;
		    }
		    // Every column, including the key, is compared below; two DHOs with the same GrpExpId
		    // but one differing department id are not equal.
		    GroupExpenseTaxAcctsDHO obj = (GroupExpenseTaxAcctsDHO)o;
            // Object.Equals boxes both ints, which gives the same result as == for these int
            // fields.
            if (!Object.Equals(m_grpExpId, obj.m_grpExpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_uicEAcId, obj.m_uicEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_uicEDpId, obj.m_uicEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_cppEAcId, obj.m_cppEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_cppEDpId, obj.m_cppEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_wcbEAcId, obj.m_wcbEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_wcbEDpId, obj.m_wcbEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_ehtEAcId, obj.m_ehtEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_ehtEDpId, obj.m_ehtEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qppEAcId, obj.m_qppEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qppEDpId, obj.m_qppEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qhipEAcId, obj.m_qhipEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qhipEDpId, obj.m_qhipEDpId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qpipEAcId, obj.m_qpipEAcId)) 
		    {
			    return false;
		    }
            if (!Object.Equals(m_qpipEDpId, obj.m_qpipEDpId)) 
		    {
			    return false;
		    }
			// Adding a column to the table needs a matching check here, or DHOs differing only in
			// that column would compare equal.
			return true;
        }

        /// <summary>Compute hash</summary>
        /// <returns>base class result</returns>
        public override int GetHashCode()
        {
            // The hash comes only from the base class and ignores these fields, so equal DHOs
            // still hash alike as long as the base keeps its Equals and GetHashCode consistent.
            return base.GetHashCode();
        }
        #endregion

        /// <summary>Clone</summary>
        /// <returns>the base class clone</returns>
        public override object Clone()
        {
            // No field is copied here; the clone relies on the base Clone to carry over the int
            // fields.
            GroupExpenseTaxAcctsDHO theClone = (GroupExpenseTaxAcctsDHO)base.Clone();
				
            return theClone;
        }

	}
}
