using System;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This struct holds the bank account number.
	/// </summary>
	public struct BankAccount
	{
		/// <summary>
		/// the maximum possible length of an bank account: 
		/// </summary>
		public const short MAXLENGTH = 22;
		
		/// <summary>
		/// constructs a BankAccount from the required string
		/// </summary>
		/// <param name="accountString">a bank account</param>
		public BankAccount(String accountString)
		{
			// Keeps the text as given. MAXLENGTH (22) is not enforced, and null is accepted.
			m_accountNumber = accountString;
		}

		/// <summary>
		/// this property gets/sets the identifier separately from the bank id
		/// </summary>
		public String BankAccountNumber
		{
			set
			{
				m_accountNumber = value;
			}
			get
			{
				return m_accountNumber;
			}
		}

		//private state
		private String m_accountNumber;		
	}
}
