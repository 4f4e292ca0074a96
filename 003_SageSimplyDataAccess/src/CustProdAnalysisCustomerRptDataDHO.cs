using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// One customer row for the customer and product analysis reports: contact, address, terms,
	/// user-defined fields and balances.
	/// </summary>
	public class CustProdAnalysisCustomerRptDataDHO : TransientDHO
	{
		#region Fields
		private int m_lId;
		/// <summary>
		/// Text fields start empty instead of null, so values that were never set still compare
		/// equal.
		/// </summary>
		private string m_sName = "";
		private string m_sCntcName = string.Empty;
		private string m_sStreet1 = string.Empty;
		private string m_sStreet2 = string.Empty;
		private string m_sCity = string.Empty;
		private string m_sProvState = string.Empty;
		private string m_sCountry = string.Empty;
		private string m_sPostalZip = string.Empty;
		private string m_sPhone1 = string.Empty;
		private string m_sPhone2 = string.Empty;
		private string m_sFax = string.Empty;
		private string m_sEmail = string.Empty;
		private string m_sWebSite = string.Empty;

		/// <summary>
		/// The discount and net day counts are short, so a reader filling them must supply Int16
		/// values.
		/// </summary>
		private double m_fDiscPay;
		private short m_nDiscDay;
		private short m_nNetDay;
		/// <summary>
		/// Both dates are nullable; null means no value, and two nulls compare equal.
		/// </summary>
		private DateTime? m_dtSince;
		private DateTime? m_dtLastSal;
		private bool m_bInactive;
		private bool m_bIntCust;

		private string m_sUsrDfnd1 = string.Empty;
		private string m_sUsrDfnd2 = string.Empty;
		private string m_sUsrDfnd3 = string.Empty;
		private string m_sUsrDfnd4 = string.Empty;
		private string m_sUsrDfnd5 = string.Empty;

		private string m_sDesc = string.Empty;
		private string m_sDescF = string.Empty;
		private string m_sName1 = string.Empty;

		private int m_lCurrncyId;
		private double m_dAmtYtd;
		private double m_dCrLimit;
		private int m_lTaxCode;
		private int m_lDfltDptId;
		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the acct id.
		/// </summary>
		/// <value>The acct id.</value>
		public int lId
		{
			// Every field below takes part in Equals, so a new field needs a matching check there.
			get { return m_lId; }
			set { m_lId = value; }
		}

		public string sName
		{
		    get { return m_sName; }
		    set { m_sName = value; }
		}

		public string sCntcName
		{
		    get { return m_sCntcName; }
		    set { m_sCntcName = value; }
		}

		public string sStreet1
		{
		    get { return m_sStreet1; }
		    set { m_sStreet1 = value; }
		}
		public string sStreet2
		{
		    get { return m_sStreet2; }
		    set { m_sStreet2 = value; }
		}

		public string sCity
		{
		    get { return m_sCity; }
		    set { m_sCity = value; }
		}
		public string sProvState
		{
		    get { return m_sProvState; }
		    set { m_sProvState = value; }
		}
		public string sCountry
		{
		    get { return m_sCountry; }
		    set { m_sCountry = value; }
		}
		public string sPostalZip
		{
		    get { return m_sPostalZip; }
		    set { m_sPostalZip = value; }
		}
		public string sPhone1
		{
		    get { return m_sPhone1; }
		    set { m_sPhone1 = value; }
		}
		public string sPhone2
		{
		    get { return m_sPhone2; }
		    set { m_sPhone2 = value; }
		}
		public string sFax
		{
		    get { return m_sFax; }
		    set { m_sFax = value; }
		}
		public string sEmail
		{
		    get { return m_sEmail; }
		    set { m_sEmail = value; }
		}
		public string sWebSite
		{
		    get { return m_sWebSite; }
		    set { m_sWebSite = value; }
		}

		/// <summary>
		/// Gets or sets the day for the discount.
		/// </summary>
		/// <value>The day for the discount.</value>
		public double fDiscPay
		{
			get { return m_fDiscPay; }
			set { m_fDiscPay = value; }
		}

		/// <summary>
		/// Gets or sets the day for the discount.
		/// </summary>
		/// <value>The day for the discount.</value>
		public short nDiscDay
		{
			get { return m_nDiscDay; }
			set { m_nDiscDay = value; }
		}

		/// <summary>
		/// Gets or sets the day in which the payment is expected.
		/// </summary>
		/// <value>The day in which the payment is expected.</value>
		public short nNetDay
		{
			get { return m_nNetDay; }
			set { m_nNetDay = value; }
		}

		/// <summary>
		/// Gets or sets since which time.
		/// </summary>
		/// <value>Since which time.</value>
		public DateTime? dtSince
		{
			get { return m_dtSince; }
			set { m_dtSince = value; }
		}

		/// <summary>
		/// Gets or sets the last sale time.
		/// </summary>
		/// <value>The last sale time.</value>
		public DateTime? dtLastSal
		{
			get { return m_dtLastSal; }
			set { m_dtLastSal = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is inactive.
		/// </summary>
		/// <value><c>true</c> if this instance is inactive; otherwise, <c>false</c>.</value>
		public bool bInactive
		{
			get { return m_bInactive; }
			set { m_bInactive = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is a intercompany customer.
		/// </summary>
		/// <value><c>true</c> if this instance is an intercompany customer; otherwise, <c>false</c>.</value>
		public bool bIntCust
		{
			get { return m_bIntCust; }
			set { m_bIntCust = value; }
		}


		public string sUsrDfnd1
		{
		    get { return m_sUsrDfnd1; }
		    set { m_sUsrDfnd1 = value; }
		}
		public string sUsrDfnd2
		{
		    get { return m_sUsrDfnd2; }
		    set { m_sUsrDfnd2 = value; }
		}
		public string sUsrDfnd3
		{
		    get { return m_sUsrDfnd3; }
		    set { m_sUsrDfnd3 = value; }
		}
		public string sUsrDfnd4
		{
		    get { return m_sUsrDfnd4; }
		    set { m_sUsrDfnd4 = value; }
		}
		public string sUsrDfnd5
		{
		    get { return m_sUsrDfnd5; }
		    set { m_sUsrDfnd5 = value; }
		}


		public string sDesc
		{
		    get { return m_sDesc; }
		    set { m_sDesc = value; }
		}
		public string sDescF
		{
		    get { return m_sDescF; }
		    set { m_sDescF = value; }
		}
		public string sName1
		{
		    get { return m_sName1; }
		    set { m_sName1 = value; }
		}

		/// <summary>
		/// Gets or sets the currency ID.
		/// </summary>
		/// <value>The currency ID.</value>
		public int lCurrncyId
		{
			get { return m_lCurrncyId; }
			set { m_lCurrncyId = value; }
		}

		/// <summary>
		/// Gets or sets the amount ytd.
		/// </summary>
		/// <value>The amount ytd.</value>
		public double dAmtYtd
		{
			get { return m_dAmtYtd; }
			set { m_dAmtYtd = value; }
		}

		/// <summary>
		/// Gets or sets the credit limit.
		/// </summary>
		/// <value>The credit limit.</value>
		public double dCrLimit
		{
			get { return m_dCrLimit; }
			set { m_dCrLimit = value; }
		}

		/// <summary>
		/// Gets or sets the tax code ID.
		/// </summary>
		/// <value>The tax code ID.</value>
		public int lTaxCode
		{
			get { return m_lTaxCode; }
			set { m_lTaxCode = value; }
		}

		/// <summary>
		/// Gets or sets the department ID.
		/// </summary>
		/// <value>The department ID.</value>
		public int lDfltDptId
		{
			get { return m_lDfltDptId; }
			set { m_lDfltDptId = value; }
		}

        #endregion
		#region Methods

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		public override bool Equals(object o)
		{
			// Equality goes through every field, including the user-defined, description and date
			// fields further down.
			if (o == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, o) == true)
			{
				return true;
			}

			// The exact runtime types must match, so subclass instances never equal this type.
			if (this.GetType() != o.GetType())
			{
				return false;
			}

			CustProdAnalysisCustomerRptDataDHO dho = (CustProdAnalysisCustomerRptDataDHO)o;

			if (this.m_lId != dho.m_lId)
			{
				return false;
			}
			if (this.m_sName != dho.m_sName)
			{
			    return false;
			}
			if (this.m_sCntcName != dho.m_sCntcName)
			{
			    return false;
			}
			if (this.m_sStreet1 != dho.m_sStreet1)
			{
			    return false;
			}
			if (this.m_sStreet2 != dho.m_sStreet2)
			{
			    return false;
			}
			if (this.m_sCity != dho.m_sCity)
			{
			    return false;
			}
			if (this.m_sProvState != dho.m_sProvState)
			{
			    return false;
			}
			if (this.m_sCountry != dho.m_sCountry)
			{
			    return false;
			}
			if (this.m_sPostalZip != dho.m_sPostalZip)
			{
			    return false;
			}
			if (this.m_sPhone1 != dho.m_sPhone1)
			{
			    return false;
			}
			if (this.m_sPhone2 != dho.m_sPhone2)
			{
			    return false;
			}
			if (this.m_sFax != dho.m_sFax)
			{
			    return false;
			}
			if (this.m_sEmail != dho.m_sEmail)
			{
			    return false;
			}
			if (this.m_sWebSite != dho.m_sWebSite)
			{
			    return false;
			}

			// Doubles are compared exactly, so amounts that differ only by rounding make the rows
			// unequal.
			if (this.m_fDiscPay != dho.m_fDiscPay)
			{
				return false;
			}
			if (this.m_nDiscDay != dho.m_nDiscDay)
			{
				return false;
			}
			if (this.m_nNetDay != dho.m_nNetDay)
			{
				return false;
			}
			if (this.m_bInactive != dho.m_bInactive)
			{
				return false;
			}
			if (this.m_bIntCust != dho.m_bIntCust)
			{
				return false;
			}


			

			if (this.m_lCurrncyId != dho.m_lCurrncyId)
			{
				return false;
			}
			if (this.m_dAmtYtd != dho.m_dAmtYtd)
			{
				return false;
			}
			if (this.m_dCrLimit != dho.m_dCrLimit)
			{
				return false;
			}
			if (this.m_lTaxCode != dho.m_lTaxCode)
			{
				return false;
			}
			if (this.m_lDfltDptId != dho.m_lDfltDptId)
			{
				return false;
			}

			if (this.m_sUsrDfnd1 != dho.m_sUsrDfnd1)
			{
			    return false;
			}
			if (this.m_sUsrDfnd2 != dho.m_sUsrDfnd2)
			{
			    return false;
			}
			if (this.m_sUsrDfnd3 != dho.m_sUsrDfnd3)
			{
			    return false;
			}
			if (this.m_sUsrDfnd4 != dho.m_sUsrDfnd4)
			{
			    return false;
			}
			if (this.m_sUsrDfnd5 != dho.m_sUsrDfnd5)
			{
			    return false;
			}


			if (this.m_sDesc != dho.m_sDesc)
			{
			    return false;
			}
			if (this.m_sDescF != dho.m_sDescF)
			{
			    return false;
			}
			if (this.m_sName1 != dho.m_sName1)
			{
			    return false;
			}

			// Nullable dates compare equal when both are null, or when both hold the same value.
			if (this.m_dtSince != dho.m_dtSince)
			{
				return false;
			}

			if (this.m_dtLastSal != dho.m_dtLastSal)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override int GetHashCode()
		{
			// The base hash is kept, so it may not agree with the field-based Equals; avoid using
			// these rows as keys in hashed collections.
			return base.GetHashCode();
		}
		#endregion
	}
}
