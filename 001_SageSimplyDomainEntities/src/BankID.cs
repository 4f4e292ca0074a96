using System;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This is the BankID from the Bank's AVS 9-digit
	/// routing number
	/// </summary>
	public struct BankID
	{
		/// <summary>
		/// maximum length of the BankID
		/// </summary>
		public const short MAXLENGTH = 9;

		/// <summary>
		/// constructor sets the member variable
		/// </summary>
		/// <param name="transitNumber"></param>
		public BankID(String transitNumber)
		{
			// Keeps the text as given. MAXLENGTH (9) is not enforced here.
			m_bankId = transitNumber;
		}
		//the member string
		private String m_bankId;

		/// <summary>
		/// get and set the BankID
		/// </summary>
		public String BankTransitNumber
		{
			get
			{
				return m_bankId;
			}
			set
			{
				m_bankId = value;
			}
		}
	}
}
