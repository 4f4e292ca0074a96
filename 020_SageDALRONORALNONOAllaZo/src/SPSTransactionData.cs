/*
 * Carries the merchant, customer, card and order values that a transaction subclass sends to SPS.
 * Every value is stored as a string, with no checks. The only exception is the two expiry parts,
 * which are left-padded with a zero when they are a single character, so that concatenating them
 * gives a four-character MMYY value. AuthCode and RefNum are held here but are not sent by the
 * authorization request.
 */
namespace Sage.DALRONO.RALNONO.AllaZo {
	/// <summary>
	/// Represents the various elements required for a transaction.
	/// </summary>
	public class SPSTransactionData {

		private string m_merchantId;
		private string m_merchantKey;
		private string m_name;
		private string m_address;
		private string m_city;
		/// <summary>
		/// This field backs the Province property.
		/// </summary>
		private string m_state;
		private string m_country;
		private string m_postalCode;
		private string m_email;
		private string m_cardNum;
		private string m_expMM;
		private string m_expYY;
		private string m_CVV;
		/// <summary>
		/// The amount stays a string and is passed to the service without any formatting.
		/// </summary>
		private string m_amount;
		private string m_orderNumber;
		/// <summary>
		/// The authorization request does not read these last two fields.
		/// </summary>
		private string m_authCode;
		private string m_refNum;

		public string MerchantId {
			get { return m_merchantId; }
			set { m_merchantId = value; }
		}

		public string MerchantKey {
			get { return m_merchantKey; }
			set { m_merchantKey = value; }
		}

		public string Name {
			get { return m_name; }
			set { m_name = value; }
		}

		public string Address {
			get { return m_address; }
			set { m_address = value; }
		}

		public string City {
			get { return m_city; }
			set { m_city = value; }
		}

		public string Province {
			get { return m_state; }
			set { m_state = value; }
		}

		public string Country {
			get { return m_country; }
			set { m_country = value; }
		}

		public string PostalCode {
			get { return m_postalCode; }
			set { m_postalCode = value; }
		}

		public string Email {
			get { return m_email; }
			set { m_email = value; }
		}

		public string CreditCardNumber {
			get { return m_cardNum; }
			set { m_cardNum = value; }
		}

		public string ExpirationMM {
			get { return m_expMM; }
			set {
				m_expMM = value;

				// Only a one-character value is padded: "7" becomes "07". Values of any other
				// length, such as "12" or "", are stored unchanged.
				if (m_expMM.Length == 1) {
					m_expMM = "0" + m_expMM;
				}
			}
		}

		public string ExpirationYY {
			get { return m_expYY; }
			set { 
				m_expYY = value;

				// The year uses the same rule: "5" becomes "05", so it pairs with the month to
				// form MMYY.
				if (m_expYY.Length == 1) {
					m_expYY = "0" + m_expYY;
				}
			}
		}

		public string CVV {
			get { return m_CVV; }
			set { m_CVV = value; }
		}

		public string Amount {
			get { return m_amount; }
			set { m_amount = value; }
		}

		public string OrderNumber {
			get { return m_orderNumber; }
			set { m_orderNumber = value; }
		}

		public string AuthCode {
			get { return m_authCode; }
			set { m_authCode = value; }
		}

		public string RefNum {
			get { return m_refNum; }
			set { m_refNum = value; }
		}

	}
}
