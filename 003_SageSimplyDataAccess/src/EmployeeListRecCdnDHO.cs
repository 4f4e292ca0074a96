using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
	#region EmployeeListRecCdnDHO 

	/// <summary>
	/// Holds one payroll employee row. Year-to-date amounts sit next to the same amounts as at a
	/// date, with names ending in "AsAt".
	/// </summary>
	public class EmployeeListRecCdnDHO : TransientDHO
	{
		#region public methods

		#region TransientDHO 

		/// <summary>
		/// property lId of type int
		/// </summary>
		public int lId
		{
			// Accessors only store values. Every field begins at 0, false or an empty string.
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

		/// <summary>
		/// property bInactive of type bool
		/// </summary>

		public bool bInactive
		{
			get { return m_bInactive; }
			set { m_bInactive = value; }
		}
		/// <summary>
		/// property dGross of type double
		/// </summary>
		public double dGross
		{
			get { return m_dGross; }
			set { m_dGross = value; }
		}
		/// <summary>
		/// property dHeld of type double
		/// </summary>
		public double dHeld
		{
			get { return m_dHeld; }
			set { m_dHeld = value; }
		}
		/// <summary>
		/// property nProvNum of type short
		/// </summary>
		public short nProvNum
		{
			get { return m_nProvNum; }
			set { m_nProvNum = value; }
		}
		/// <summary>
		/// property dBenefits of type double
		/// </summary>
		public double dBenefits
		{
			get { return m_dBenefits; }
			set { m_dBenefits = value; }
		}
		/// <summary>
		/// property dQTOther of type double
		/// </summary>
		public double dQTOther
		{
			get { return m_dQTOther; }
			set { m_dQTOther = value; }
		}
		/// <summary>
		/// property dQTFrSales of type double
		/// </summary>
		public double dQTFrSales
		{
			get { return m_dQTFrSales; }
			set { m_dQTFrSales = value; }
		}
		/// <summary>
		/// property dQTFTaxTip of type double
		/// </summary>
		public double dQTFTaxTip
		{
			get { return m_dQTFTaxTip; }
			set { m_dQTFTaxTip = value; }
		}
		/// <summary>
		/// property lJobCatId of type int
		/// </summary>
		public int lJobCatId
		{
			get { return m_lJobCatId; }
			set { m_lJobCatId = value; }
		}
		/// <summary>
		/// property dReimburseYtd of type double
		/// </summary>
		public double dReimburseYtd
		{
			get { return m_dReimburseYtd; }
			set { m_dReimburseYtd = value; }
		}
		/// <summary>
		/// property dBeneIncYtd of type double
		/// </summary>
		public double dBeneIncYtd
		{
			get { return m_dBeneIncYtd; }
			set { m_dBeneIncYtd = value; }
		}
		/// <summary>
		/// property dAdvYtd of type double
		/// </summary>
		public double dAdvYtd
		{
			get { return m_dAdvYtd; }
			set { m_dAdvYtd = value; }
		}

		/// <summary>
		/// property dGrossAsAt of type double
		/// </summary>
		public double dGrossAsAt
		{
			get { return m_dGrossAsAt; }
			set { m_dGrossAsAt = value; }
		}
		/// <summary>
		/// property dHeldAsAt of type double
		/// </summary>
		public double dHeldAsAt
		{
			get { return m_dHeldAsAt; }
			set { m_dHeldAsAt = value; }
		}
		/// <summary>
		/// property dAdvAsAt of type double
		/// </summary>
		public double dAdvAsAt
		{
			get { return m_dAdvAsAt; }
			set { m_dAdvAsAt = value; }
		}
		/// <summary>
		/// property dBenefitsAsAt of type double
		/// </summary>
		public double dBenefitsAsAt
		{
			get { return m_dBenefitsAsAt; }
			set { m_dBenefitsAsAt = value; }
		}
		/// <summary>
		/// property dBeneIncAsAt of type double
		/// </summary>
		public double dBeneIncAsAt
		{
			get { return m_dBeneIncAsAt; }
			set { m_dBeneIncAsAt = value; }
		}
		/// <summary>
		/// property dReimburseAsAt of type double
		/// </summary>
		public double dReimburseAsAt
		{
			get { return m_dReimburseAsAt; }
			set { m_dReimburseAsAt = value; }
		}
		/// <summary>
		/// property dQTFrSalesAsAt of type double
		/// </summary>
		public double dQTFrSalesAsAt
		{
			get { return m_dQTFrSalesAsAt; }
			set { m_dQTFrSalesAsAt = value; }
		}
		/// <summary>
		/// property dQTOtherAsAt of type double
		/// </summary>
		public double dQTOtherAsAt
		{
			get { return m_dQTOtherAsAt; }
			set { m_dQTOtherAsAt = value; }
		}
		/// <summary>
		/// property dQTFTaxTipAsAt of type double
		/// </summary>
		public double dQTFTaxTipAsAt
		{
			get { return m_dQTFTaxTipAsAt; }
			set { m_dQTFTaxTipAsAt = value; }
		}
		#endregion 

		/// <summary>
		/// property dNetYtd of type double
		/// </summary>
		public double dNetYtd
		{
			// dNetYtd is a stored field, not a value derived from the other amounts. It holds
			// whatever a caller assigns.
			get { return m_dNetYtd; }
			set { m_dNetYtd = value; }
		}

		/// <summary>
		/// property dNetAsAt of type double
		/// </summary>
		public double dNetAsAt
		{
			// Like dNetYtd, this is stored and not worked out from the other as-at amounts.
			get { return m_dNetAsAt; }
			set { m_dNetAsAt = value; }
		}

		#region Equals Override 

		public override bool Equals (Object o)
		{
			if (o == null) return false;
			if (Object.ReferenceEquals (this, o)) return true;
			// The exact runtime type must match, so a derived instance is never equal to this
			// class.
			if (GetType() != o.GetType()) return false;

			//cast our object reference to this type 

			EmployeeListRecCdnDHO oRef = (EmployeeListRecCdnDHO)o;

			//compare each attribute using != as inlined below 

			if ( 
				m_lId != oRef.m_lId ||
				m_sName != oRef.m_sName ||
				m_bInactive != oRef.m_bInactive ||
				m_dGross != oRef.m_dGross ||
				m_dHeld != oRef.m_dHeld ||
				m_nProvNum != oRef.m_nProvNum ||
				m_dBenefits != oRef.m_dBenefits ||
				m_dQTOther != oRef.m_dQTOther ||
				m_dQTFrSales != oRef.m_dQTFrSales ||
				m_dQTFTaxTip != oRef.m_dQTFTaxTip ||
				m_lJobCatId != oRef.m_lJobCatId ||
				m_dReimburseYtd != oRef.m_dReimburseYtd ||
				m_dBeneIncYtd != oRef.m_dBeneIncYtd ||
				m_dAdvYtd != oRef.m_dAdvYtd ||
				
				m_dGrossAsAt != oRef.m_dGrossAsAt ||
				m_dHeldAsAt != oRef.m_dHeldAsAt ||
				m_dAdvAsAt != oRef.m_dAdvAsAt ||
				m_dBenefitsAsAt != oRef.m_dBenefitsAsAt ||
				m_dBeneIncAsAt != oRef.m_dBeneIncAsAt ||
				m_dReimburseAsAt != oRef.m_dReimburseAsAt ||
				m_dQTFrSalesAsAt != oRef.m_dQTFrSalesAsAt ||
				m_dQTOtherAsAt != oRef.m_dQTOtherAsAt ||
				m_dQTFTaxTipAsAt != oRef.m_dQTFTaxTipAsAt ||
				m_dNetYtd != oRef.m_dNetYtd ||
				m_dNetAsAt != oRef.m_dNetAsAt ||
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

		public override int GetHashCode()
		{
			// The hash comes from the base class, so it does not follow the value-based Equals.
			// Equal records can hash differently.
			return base.GetHashCode ();
		}

		#endregion 

		#endregion public methods

		/// <summary>
		/// Field initializers supply all defaults.
		/// </summary>
		public EmployeeListRecCdnDHO()
		{
        }
        #region private data members

        /// <summary>
        /// The amounts without a suffix and those ending in "Ytd" are the year-to-date values.
        /// Their as-at counterparts follow from m_dGrossAsAt onward.
        /// </summary>
        private int m_lId = 0;
        private string m_sName = string.Empty;
        private bool m_bInactive = false;
        private double m_dGross = 0;
        private double m_dHeld = 0;
        private short m_nProvNum = 0;
        private double m_dBenefits = 0;
        private double m_dQTOther = 0;
        private double m_dQTFrSales = 0;
        private double m_dQTFTaxTip = 0;
        private int m_lJobCatId = 0;
        private double m_dReimburseYtd = 0;
        private double m_dBeneIncYtd = 0;
        private double m_dAdvYtd = 0;

        private double m_dGrossAsAt = 0;
        private double m_dHeldAsAt = 0;
        private double m_dAdvAsAt = 0;
        private double m_dBenefitsAsAt = 0;
        private double m_dBeneIncAsAt = 0;
        private double m_dReimburseAsAt = 0;
        private double m_dQTFrSalesAsAt = 0;
        private double m_dQTOtherAsAt = 0;
        private double m_dQTFTaxTipAsAt = 0;
        private double m_dNetYtd = 0;
        private double m_dNetAsAt = 0;

		#endregion
	}
	#endregion
}
