using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using MySql.Data.MySqlClient;
using MySql.Data.Types;

namespace Sage.Simply.DataAccess
{
	#region AcctListRecDHO 

	/// <summary>
	/// This is a plain value holder for one row of the account list. Fields start at zero, empty
	/// strings or false, so a column that is never read keeps that default.
	/// </summary>
	public class AcctListRecDHO : TransientDHO, IAccountListRecDHO
	{
        #region private data members

        private int m_lId = 0;
        private string m_sName = string.Empty;
        private int m_lIntrnalId = 0;
        private bool m_bInactive = false;
        private string m_cFunc = string.Empty;
        private double m_dYts=0;
        private double m_dYtc=0;
        private double m_dForYts=0;
        private double m_dForYtc=0;
        private bool m_bUsed = false;
        private bool m_bUsedLY = false;
        private bool m_bCredit = false;
        private bool m_bInvent = false;
        private bool m_bAllocate = false;
        private bool m_bDoBRec = false;
        private bool m_bReadyBR = false;
        private bool m_bUseOLB = false;
        private short m_nAcctClass=0;
        private int m_lCurrncyId=0;
        private bool m_bSuppress = false;
        private bool m_bInvBld = false;
        private string m_sNameAlt = string.Empty;
        private bool m_bBRSetOStd = false;
        private bool m_bDispNotes = false;
        private string m_sAcctNotes = string.Empty;

        /// <summary>
        /// FillDHOFromReader in AcctListRecDLO never sets this value. It stays 0 unless a caller
        /// assigns it.
        /// </summary>
        private double m_dYtcAsAt=0;
        
        #endregion

		#region public methods

		/// <summary>
		/// All defaults come from the field initializers.
		/// </summary>
		public AcctListRecDHO()
		{
        }

		#region TransientDHO 

		/// <summary>
		/// property lId of type int
		/// </summary>
		public int lId
		{
			get { return m_lId; }
			set { m_lId = value; }
		}
		///<summary>
        /// Name - Text field
		/// </summary>

		public string sName
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

        public int lIntrnalId
		{
            get
            {
                return m_lIntrnalId;
            }
            set
            {
                m_lIntrnalId = value;
            }
		}
		/// <summary>
		/// property bInactive of type bool
		/// </summary>
		public bool bInactive
		{
			get { return m_bInactive; }
			set { m_bInactive = value; }
		}
		///<summary>
        /// property cFunc of type string
		/// </summary>

		public string cFunc
		{
			get { return m_cFunc; }
			set { m_cFunc = value; }
		}
        
		/// <summary>
		/// property YTS of type double
		/// </summary>
		public double dYts
		{
			get { return m_dYts; }
			set { m_dYts = value; }
		}
		/// <summary>
		/// property dYtc of type double
		/// </summary>
		public double dYtc
		{
			get { return m_dYtc; }
			set { m_dYtc = value; }
		}
        
        public double dForYts
        {
            get
            {
                return m_dForYts;
            }
            set
            {
                m_dForYts = value;
            }
        }
        
        public double dForYtc
        {
            get
            {
                return m_dForYtc;
            }
            set
            {
                m_dForYtc = value;
            }
        }
		/// <summary>
		/// property bUsed of type bool
		/// </summary>
		public bool bUsed
		{
			get { return m_bUsed; }
			set { m_bUsed = value; }
		}
		/// <summary>
		/// property bUsedLY of type bool
		/// </summary>
		public bool bUsedLY
		{
			get { return m_bUsedLY; }
			set { m_bUsedLY = value; }
		}
		/// <summary>
		/// property bCredit of type bool
		/// </summary>
		public bool bCredit
		{
			get { return m_bCredit; }
			set { m_bCredit = value; }
		}
		/// <summary>
		/// property bInvent of type bool
		/// </summary>
		public bool bInvent
		{
			get { return m_bInvent; }
			set { m_bInvent = value; }
		}
		/// <summary>
		/// property bAllocate of type bool
		/// </summary>
		public bool bAllocate
		{
			get { return m_bAllocate; }
			set { m_bAllocate = value; }
		}
		/// <summary>
		/// property bDoBRec of type bool
		/// </summary>
		public bool bDoBRec
		{
			get { return m_bDoBRec; }
			set { m_bDoBRec = value; }
		}
        
		/// <summary>
		/// property bReadyBR of type bool
		/// </summary>
		public bool bReadyBR
		{
			get { return m_bReadyBR; }
			set { m_bReadyBR = value; }
		}
        
		/// <summary>
		/// property bUseOLB of type bool
		/// </summary>
		public bool bUseOLB
		{
			get { return m_bUseOLB; }
			set { m_bUseOLB = value; }
		}
		/// <summary>
		/// property nAcctClass of type short
		/// </summary>
		public short nAcctClass
		{
			get { return m_nAcctClass; }
			set { m_nAcctClass = value; }
		}
		/// <summary>
		/// property lCurrncyId of type int
		/// </summary>
		public int lCurrncyId
		{
			get { return m_lCurrncyId; }
			set { m_lCurrncyId = value; }
		}
		/// <summary>
		/// property bSuppress of type bool
		/// </summary>
		public bool bSuppress
		{
			get { return m_bSuppress; }
			set { m_bSuppress = value; }
		}
        
		/// <summary>
		/// property bInvBld of type bool
		/// </summary>
		public bool bInvBld
		{
			get { return m_bInvBld; }
			set { m_bInvBld = value; }
		}
		///<summary>
        /// Alternate name - Text field
		/// </summary>
		public string sNameAlt
		{
			get { return m_sNameAlt; }
			set { m_sNameAlt = value; }
		}
        
		/// <summary>
		/// property bBRSetOStd of type bool
		/// </summary>
		public bool bBRSetOStd
		{
			get { return m_bBRSetOStd; }
			set { m_bBRSetOStd = value; }
		}

		/// <summary>
		/// property bDispNotes of type bool
		/// </summary>

		public bool bDispNotes
		{
			get { return m_bDispNotes; }
			set { m_bDispNotes = value; }
		}
		///<summary>
		/// Account notes - Text field
		/// </summary>

		public string sAcctNotes
		{
			get { return m_sAcctNotes; }
			set { m_sAcctNotes = value; }
		}


        #endregion 

        #region Added in Simply Line

        /// <summary>
		/// property dYtcAsAt of type double - As at that gl date.
		/// </summary>
        public double dYtcAsAt
        {
			get { return m_dYtcAsAt; }
			set { m_dYtcAsAt = value; }
        }
		#endregion

		#region Equals Override 

		public override bool Equals (Object o)
		{
			if (o == null) return false;
			if (Object.ReferenceEquals (this, o)) return true;
			// The exact runtime type is compared, so an instance of a derived class never equals a
			// plain AcctListRecDHO, even when every field matches.
			if (GetType() != o.GetType()) return false;

			//cast our object reference to this type 

			AcctListRecDHO oRef = (AcctListRecDHO)o;

			//compare each attribute using != as inlined below 

			if ( 
				m_lId != oRef.m_lId ||
				m_sName != oRef.m_sName ||
				m_lIntrnalId != oRef.m_lIntrnalId ||
				m_bInactive != oRef.m_bInactive ||
				m_cFunc != oRef.m_cFunc ||
				m_dYts != oRef.m_dYts ||
				m_dYtc != oRef.m_dYtc ||
				m_dForYts != oRef.m_dForYts ||
				m_dForYtc != oRef.m_dForYtc ||
				m_bUsed != oRef.m_bUsed ||
				m_bUsedLY != oRef.m_bUsedLY ||
				m_bCredit != oRef.m_bCredit ||
				m_bInvent != oRef.m_bInvent ||
				m_bAllocate != oRef.m_bAllocate ||
				m_bDoBRec != oRef.m_bDoBRec ||
				m_bReadyBR != oRef.m_bReadyBR ||
				m_bUseOLB != oRef.m_bUseOLB ||
				m_nAcctClass != oRef.m_nAcctClass ||
				m_lCurrncyId != oRef.m_lCurrncyId ||
				m_bSuppress != oRef.m_bSuppress ||
				m_bInvBld != oRef.m_bInvBld ||
				m_sNameAlt != oRef.m_sNameAlt ||
				m_bBRSetOStd != oRef.m_bBRSetOStd ||
				m_bDispNotes != oRef.m_bDispNotes ||
				m_sAcctNotes != oRef.m_sAcctNotes ||
				m_dYtcAsAt != oRef.m_dYtcAsAt ||
				false)
			{
				// Doubles are compared with exact equality, so two totals that differ only by
				// rounding make the records unequal.
				return false;
			}
			else
			{
				return true;
			}
		}

		#endregion 

		#region GetHashCode Override 

		/// <summary>
		/// Equals is overridden by value, but the hash still comes from the base implementation, so
		/// equal records may give different hash codes. Hash-based collections must not be relied
		/// on to treat two equal records as one.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#endregion 

		#endregion public methods
	}
	#endregion
}
