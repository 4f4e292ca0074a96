using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	#region CustomerListRecDHO 

	/// <summary>
	/// Holds one customer row. Amounts ending in "Hm" are a separate set of columns, next to the
	/// plain amounts.
	/// </summary>
	public class CustomerListRecDHO : TransientDHO
	{
		#region public methods

		#region TransientDHO 

		/// <summary>
		/// property lId of type int
		/// </summary>
		public int lId
		{
			// Every accessor simply stores its value. Fields begin at 0, false or an empty string
			// until a load sets them.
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
		///<summary>
		/// Phone - Text field
		/// </summary>

		public string Phone
		{
			get { return m_phone; }
			set { m_phone = value; }
		}
		/// <summary>
		/// property bInactive of type bool
		/// </summary>
		public bool bInactive
		{
			get { return m_bInactive; }
			set { m_bInactive = value; }
		}
		/// <summary>
		/// property dAmtYtd of type double
		/// </summary>
		public double dAmtYtd
		{
			get { return m_dAmtYtd; }
			set { m_dAmtYtd = value; }
		}
		/// <summary>
		/// property dAmtYtdHm of type double
		/// </summary>
		public double dAmtYtdHm
		{
			get { return m_dAmtYtdHm; }
			set { m_dAmtYtdHm = value; }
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
		/// property bStatement of type bool
		/// </summary>
		public bool bStatement
		{
			get { return m_bStatement; }
			set { m_bStatement = value; }
		}
		/// <summary>
		/// property bIntCust of type bool
		/// </summary>
		public bool bIntCust
		{
			get { return m_bIntCust; }
			set { m_bIntCust = value; }
		}
		/// <summary>
		/// property dCrLimit of type double
		/// </summary>
		public double dCrLimit
		{
			get { return m_dCrLimit; }
			set { m_dCrLimit = value; }
		}
		/// <summary>
		/// property dCrLimitHm of type double
		/// </summary>
		public double dCrLimitHm
		{
			get { return m_dCrLimitHm; }
			set { m_dCrLimitHm = value; }
		}
		/// <summary>
		/// property balanceOwing of type double
		/// </summary>
		public double BalanceOwing
		{
			get { return m_balanceOwing; }
			set { m_balanceOwing = value; }
		}
		/// <summary>
		/// property lDfltDptId of type int
		/// </summary>
		public int lDfltDptId {
			get { return m_lDfltDptId; }
			set { m_lDfltDptId = value; }
		}
        /// <summary>
        /// The calculated balance owing amount of this customer as at the 
        /// latest transaction date of any journal. 
        /// </summary>
        public double BalanceOwingAsAt
        {
            // FillDHOFromReader fills this value from column 13.
            get { return m_balanceOwingAsAt; }
            set { m_balanceOwingAsAt = value; }
        }
        /// <summary>
		/// property dAmtAsAt of type double
		/// </summary>
		public double AmtAsAt
		{
			get { return m_dAmtAsAt; }
			set { m_dAmtAsAt = value; }
		}
		/// <summary>
		/// property dAmtAsAtHm of type double
		/// </summary>
		public double AmtAsAtHm
		{
			get { return m_dAmtAsAtHm; }
			set { m_dAmtAsAtHm = value; }
        }
        #endregion 

		#region Equals Override 

		public override bool Equals (Object o)
		{
			if (o == null) return false;
			if (Object.ReferenceEquals (this, o)) return true;
			// The exact runtime type must match, so a subclass instance is never equal to this
			// class.
			if (GetType() != o.GetType()) return false;

			//cast our object reference to this type 

			CustomerListRecDHO oRef = (CustomerListRecDHO)o;

			//compare each attribute using != as inlined below 

			if ( 
				m_lId != oRef.m_lId ||
				m_sName != oRef.m_sName ||
                m_phone != oRef.m_phone ||
                m_bInactive != oRef.m_bInactive ||
				m_dAmtYtd != oRef.m_dAmtYtd ||
				m_dAmtYtdHm != oRef.m_dAmtYtdHm ||
				m_lCurrncyId != oRef.m_lCurrncyId ||
				m_bStatement != oRef.m_bStatement ||
				m_bIntCust != oRef.m_bIntCust ||
				m_dCrLimit != oRef.m_dCrLimit ||
				m_dCrLimitHm != oRef.m_dCrLimitHm ||
				m_balanceOwing != oRef.m_balanceOwing ||
				m_lDfltDptId != oRef.m_lDfltDptId ||
                m_balanceOwingAsAt != oRef.m_balanceOwingAsAt ||
                m_dAmtAsAt != oRef.m_dAmtAsAt ||
				m_dAmtAsAtHm != oRef.m_dAmtAsAtHm ||
				false)
			{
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
		/// The hash comes from the base class, even though Equals compares values. Equal records
		/// are not guaranteed to share a hash, so they should not be used as keys that rely on
		/// value equality.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#endregion 

		#endregion public methods

		/// <summary>
		/// Field defaults are set where the fields are declared.
		/// </summary>
		public CustomerListRecDHO()
		{
        }
        #region private data members

        private int m_lId = 0;
        private string m_sName = string.Empty;
        private string m_phone = string.Empty;
        private bool m_bInactive = false;
        private double m_dAmtYtd = 0;
        private double m_dAmtYtdHm = 0;
        private int m_lCurrncyId = 0;
        private bool m_bStatement = false;
        private bool m_bIntCust = false;
        private double m_dCrLimit = 0;
        private double m_dCrLimitHm = 0;
        private double m_balanceOwing = 0;
        private int m_lDfltDptId = 0;
        private double m_balanceOwingAsAt = 0;
		private double m_dAmtAsAt = 0;
		private double m_dAmtAsAtHm = 0;
        #endregion
    }
	#endregion
}
