/*
 * Represents an account's type as a one-letter code, with shared static instances for H, S, L, R,
 * T and X. CreateAccounType maps a code to its shared instance and falls back to the R instance
 * for any other input, so its results can be compared by reference, since the class defines no
 * Equals override. The public constructor instead makes a separate instance that keeps any string
 * unchecked. The Is methods compare the stored letter, and IsPostable accepts only R and L.
 */
using System;

namespace Sage.Simply.Domain.DataTypes
{
	public class AccountType
	{
		private string m_type;
		private static AccountType m_headerType = new AccountType("H");
		private static AccountType m_subTotalType = new AccountType("S");
		private static AccountType m_subAccountType = new AccountType("L");
		private static AccountType m_groupAccountType = new AccountType("R");
		private static AccountType m_totalType = new AccountType("T");
		private static AccountType m_currentEarningType = new AccountType("X");
		public AccountType(string type)
		{
			m_type = type;
		}
		
		//The Enum does not work here because the CLR enum and MC Enum get mismatched
		//And enums get bloated
		public static AccountType GroupHeader
		{
			get{return m_headerType;}
		}

		public static AccountType SubTotal
		{
			get{return m_subTotalType;}
		}

		public static AccountType GroupTotal
		{
			get{return m_totalType;}
		}

		public static AccountType SubAccount
		{
			get{return m_subAccountType;}
		}

		public static AccountType GroupAccount
		{
			get{return m_groupAccountType;}
		}

		public static AccountType CurrentEarningAccount
		{
			get{return m_currentEarningType;}
		}

		/// <summary>
		/// Unknown, empty or null codes all return GroupAccount; for example, "Z" yields the R
		/// instance, whose IsPostable() is true.
		/// </summary>
		public static AccountType CreateAccounType(string type)
		{
			if (type == "H")
			{
				return m_headerType;
			}
			else if (type == "S")
			{
				return m_subTotalType;
			}
			else if (type == "L")
			{
				return m_subAccountType;
			}
			else if (type == "T")
			{
				return m_totalType;
			}
			else if (type == "X")
			{
				return m_currentEarningType;
			}
			else
			{
				return m_groupAccountType;
			}
		}


		/// <summary>
		/// Converts the char to a one-character string, so 'H' gives the same instance as "H".
		/// </summary>
		public static AccountType CreateAccounType(char type)
		{
			string t = Convert.ToString(type);
			return CreateAccounType(t);
		}


		/// <summary>
		/// For example, S, T, H and X give false here; X passes only IsPostableOrCurrentEarn.
		/// </summary>
		public bool IsPostable() 
		{
			return (IsGroupAccount() || IsSubAccount());
		}


		public bool IsPostableOrCurrentEarn()
		{
			return (IsPostable() || IsCurrentEarningAccount());
		}


		public bool IsGroupHeader()
		{
			// An instance built with a null or unlisted code returns false from every Is method.
			return ("H" == m_type);
		}


		public bool IsSubTotal()
		{
			return ("S" == m_type);
		}


		public bool IsTotal()
		{
			return ("T" == m_type);
		}

		
		public bool IsSubAccount()
		{
			return ("L" == m_type);
		}


		public bool IsGroupAccount()
		{
			return ("R" == m_type);
		}

		public bool IsCurrentEarningAccount()
		{
			return ("X" == m_type);
		}

		public string CovertBackToString()
		{
			return m_type;
		}
	}
}
