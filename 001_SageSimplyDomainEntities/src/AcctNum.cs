using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Holds an account number in its 8-digit form. A company using shorter numbers stores them
    /// scaled by 10^(8 - AcctNumLen), so with 4 digits the account 1234 is held as 12340000.
    /// </summary>
    public struct AcctNum : IAcctNum, ICloneable
    {
        #region Member
        public const int ACCT_MIN_DIGITS = 4;
        public const int ACCT_MAX_DIGITS = 8;

        /// <summary>
        /// Low and high bounds for each leading digit of an 8-digit number. Only AKT1L and AKT9H
        /// are used in this file, by IsAllowableNumber.
        /// </summary>
        public const int AKT1L = 10000000;
        public const int AKT1H = 19999999;
        public const int AKT2L = 20000000;
        public const int AKT2H = 29999999;
        public const int AKT3L = 30000000;
        public const int AKT3H = 39999999;
        public const int AKT4L = 40000000;
        public const int AKT4H = 49999999;
        public const int AKT5L = 50000000;
        public const int AKT5H = 59999999;
        public const int AKT6L = 60000000;
        public const int AKT6H = 69999999;
        public const int AKT7L = 70000000;
        public const int AKT7H = 79999999;
        public const int AKT8L = 80000000;
        public const int AKT8H = 89999999;
        public const int AKT9L = 90000000;
        public const int AKT9H = 99999999;
        int m_acctNum;
        #endregion Member
        #region ctor
        public AcctNum(int acctNumAsID)
        {
            m_acctNum = acctNumAsID;
        }

        public AcctNum(IAcctNum acctNum)
        {
            m_acctNum = acctNum.AcctNumAsID;
        }
        #endregion ctor
        #region properties
        public int AcctNumAsID
        {
            get { return m_acctNum; }
            set { m_acctNum = value; }
        }
        #endregion properties

        #region IAcctNum implemetation
        public string GetDisplayString()
        {
            return AccountListRecMgr.Instance.GetRecByAcctNum(this).DisplayString;
        }
        public string GetNumberString()
        {
            return ToString();
        }
        public string GetDescriptionString()
        {
            return AccountListRecMgr.Instance.GetRecByAcctNum(this).NameInCurrentLanguage;
        }
 
        /// <summary>
        /// Compares this instance to a specified IAcctNum of the same type.
        /// Behaves like Equals, but doesn't check to see if the ObjectType is the same.  
        /// For example, an <see cref="AcctNum">AcctNum</see> instance with 
        /// the same number as an <see cref="AcctNumDeptID">AcctNumDeptID</see>
        /// instance will return true because the department ID are not used in the comparison, 
        /// just the account number.
        /// </summary>
        /// <param name="acctNum"> An IAcctNum to compare or null.</param>
        /// <returns>true if the two numbers are equals
        /// false if the objects are not the same.
        /// </returns>
        /// Returns AcctNumAsID against parameter.  The Department ID is ignored.
        public bool EqualsNumAsID(IAcctNum acctNum)
        {
            // acctNum must not be null; dereferencing it throws NullReferenceException.
            return this.AcctNumAsID == acctNum.AcctNumAsID;
        }

        public bool Equals(IAcctNum acctNum)
        {
            if (this.AcctNumAsID != acctNum.AcctNumAsID)
                return false;
            // An AcctNumDeptID matches only when its department is 0, so the plain account never
            // equals one of its departments.
            if (acctNum is AcctNumDeptID)
                return ((AcctNumDeptID)acctNum).DeptID == 0;
            return true;

        }
        #endregion
        #region public methods
        public bool IsValid()
        {
            // Zero means no account. SetFromString returns 0 when the text has no leading digits.
            return (m_acctNum > 0 );
        }
        /// <summary>
        /// Indicates whether or not an Account Number is in a Foreign Bank.
        /// </summary>
        /// <returns>True if the account is a Foreign Bank, false otherwise.</returns>
        public bool IsInForeignBank()
        {
            ForeignBankList foreignBanks = new ForeignBankList();
            foreignBanks.SortAndFilter(new ForeignBankByAcctNumFilter(m_acctNum));

            return (foreignBanks.Count > 0);
        }
        /// <summary>
        /// returns true if this account is:
        ///   AcTrackDuty, ACNTrackConv, or in a Foreign Bank
        /// </summary>
        /// <returns></returns>
        public bool IsTrackingOrInFrgnBank()
        {
            // && short-circuits, so the foreign bank list is queried only when multi-currency is
            // on and the account is not the conversion account. Keep this leg last.
            return ((CompOther.Instance.TrackDuty && Equals(LinkedAccounts.Instance.AcTrackDuty)) ||
                (CompOther.Instance.UseMultiCurr && Equals(LinkedAccounts.Instance.AcNTrackConv)) ||
                (CompOther.Instance.UseMultiCurr && IsInForeignBank()));
        }
/// <summary>
/// Determines if a Branch Redistribution Info record exists for this account.
/// </summary>
/// <returns>True if the info exists, false otherwise.</returns>
public bool IsBRInfoExists()
{
    return AccountBRInfo.DoesExist(this);
}
        #region statics
        /// <summary>
        /// Determines if a given account number is a valid account number and
        /// allocations are allowed.
        /// </summary>
        /// <param name="acctNum">acctNum to check</param>
        /// <returns>True if valid, false if not.</returns>
        public static bool CanAllocAcct(IAcctNum acctNum)
        {
            if (!acctNum.IsValid())
                return false;
            AccountListRec rec = AccountListRecMgr.Instance.FindListRecByAcctNum(acctNum);
            // An account missing from the cached list cannot be allocated. So can one that is not
            // postable or has no allocation flag.
            return (rec != null && rec.AccountType.IsPostable() && rec.Allocate);
        }

        public delegate bool CompareToAcctNum(IAcctNum acctNum, object compare);
        public static CompareToAcctNum GetAcctNumComparison()
        {
            return new CompareToAcctNum(CompareAcctNumToAcctNum);
        }
        public static CompareToAcctNum GetAcctNumIDComparison()
        {
            return new CompareToAcctNum(CompareAcctNumToAcctNumAsID);
        }
        public static CompareToAcctNum GetAcctIntComparison()
        {
            return new CompareToAcctNum(CompareAcctNumToInt);
        }
        public static CompareToAcctNum GetAcctNumDeptOnlyComparison()
        {
            return new CompareToAcctNum(CompareAcctNumToDepartmentID);
        }

        private static bool CompareAcctNumToAcctNum(IAcctNum acctNum, object compare)
        {
            SimplyAssert.IsTrue(compare is IAcctNum, "Compare needs IAcctNum");
            return acctNum.Equals(compare as IAcctNum);
        }
        private static bool CompareAcctNumToAcctNumAsID(IAcctNum acctNum, object compare)
        {
            SimplyAssert.IsTrue(compare is IAcctNum, "Compare needs IAcctNum");
            return acctNum.EqualsNumAsID(compare as IAcctNum);
        }
        private static bool CompareAcctNumToInt(IAcctNum acctNum, object  compare)
        {
            SimplyAssert.IsTrue(compare is int, "Compare needs int");
            // Unboxes compare; a non-int compare throws InvalidCastException here.
            return acctNum.AcctNumAsID == (int)compare;
        }
        private static bool CompareAcctNumToDepartmentID(IAcctNum acctNum, object compare)
        {
        SimplyAssert.IsTrue(compare is int, "Compare needs int");
            // Only department IDs are compared; a plain AcctNum counts as department 0.
            return GetDepartmentID(acctNum) == (int) compare;
        }
        /// <summary>
        /// Determines if a given account number is a valid account number and
        /// allocations are allowed, with a check against the database if sharing.
        /// </summary>
        /// <param name="acctNum">acctNum to check, the 10,000,000 notation</param>
        /// <returns>True if valid, false if not.</returns>
        public static bool CanAllocAcctForSure(IAcctNum acctNum)
        {
            if (!acctNum.IsValid())
                return false;

            // With auto refresh in shared mode, the account is read from the database instead of
            // the cached list.
            if (UserPreference.Instance.AutoRefreshList && SimplySystem.Instance.SharedMode)
            {
                Account acct = new Account();
                if (acct.ReadAccountByAcctNum(acctNum))
                    return acct.AccountType.IsPostable() && acct.Allocate;
            }
            else
            {
                return CanAllocAcct(acctNum);
            }
            // Reached only when that database read finds no account.
            return false;
        }
		/// <summary>
        /// Indicates whether or not an Account Number is in a Foreign Bank.
        /// </summary>
        /// <param name="acctNum">The Account Number to check.</param>
        /// <returns>True if the account is a Foreign Bank, false otherwise.</returns>
        public static bool IsInForeignBank(IAcctNum acctNum)
        {
            // Only the number is copied; any department ID is dropped before the lookup.
            AcctNum entity = new AcctNum(acctNum);
            return entity.IsInForeignBank();
        }
        /// <summary>
        /// returns the dept ID of an IAcctNum:
        ///    0 for AcctNum
        ///    nn for AcctNumDeptID
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns></returns>
        public static int GetDepartmentID(IAcctNum acctNum)
        {
            if (acctNum is AcctNumDeptID)
                return ((AcctNumDeptID)acctNum).DeptID;
            return 0;
        }

        /// <summary>
        /// Gets the factor need to pad a account number out to the right number of digits.
        ///	For example, if the account number length is 4 then 10000 would be returned
        /// </summary>
        /// <returns>the factor</returns>
        public static int GetAcctDigitFactor()
        {
            return GetAcctDigitFactor(CompOther.Instance.AcctNumLen);
        }

        /// <summary>
        ///	Gets the factor need to pad a account number out to the max allowed digits.
        ///	For example, if the digits=4 then 10000 would be returned
        /// </summary>
        /// <param name="digits">the number of digits in a full account number</param>
        /// <returns>the factor</returns>
        public static int GetAcctDigitFactor(short digits)
        {
            // For digits 4 to 8 this gives 10000 down to 1. Digits above 8 give a fraction, which
            // the int cast turns into 0.
            return (int)Math.Pow(10, 8 - digits);
        }
		#endregion statics
		/// <summary>
		/// Converts a string into an AcctNum.  
		/// If the string length is less than CompOther.Instance.AcctNumLen then
		/// zeros will be added to make it the right length.  If the string length
		/// is greater than CompOther.Instance.AcctNumLen then it will be truncated
		/// to the right length.
		/// </summary>
		/// <param name="strNumber">the acct num as a string</param>
		/// <returns>an AcctNum</returns>
		public static AcctNum SetFromStringFillOrTrim(string strNumber)
		{
			AcctNum acctNum;
			// Only the leading run of digits is kept, so "12a4" becomes "12".
			string sNumber = GetBeginningDigits(strNumber);

			// With AcctNumLen 4, "12" becomes "1200", then 1200 * 10000 = 12000000. "123456" is
			// cut to "1234", giving 12340000.
			while (sNumber.Length < CompOther.Instance.AcctNumLen)
			{
				sNumber += "0";
			}
			if (sNumber.Length > CompOther.Instance.AcctNumLen)
			{
				sNumber = sNumber.Substring(0, CompOther.Instance.AcctNumLen);
			}

			acctNum.m_acctNum = MiscDll.SafeConvert(sNumber);
			int factor = GetAcctDigitFactor(CompOther.Instance.AcctNumLen);
			acctNum.m_acctNum = acctNum.m_acctNum * factor;
			return acctNum;
		}
		/// <summary>
		/// Converts a string into an AcctNum.
		/// If the string length is short or long for an account then the acct number is 
		/// whatever digits we could get out of the string.  If the string is the right 
		/// length then the factor is multiplied in.
		/// </summary>
		/// <param name="strNumber"></param>
		/// <returns></returns>
		public static AcctNum SetFromString(string strNumber)
		{
			string sNumber = GetBeginningDigits(strNumber);
			// No leading digits gives 0, which IsValid rejects.
			if (sNumber.Length == 0)
				return new AcctNum(0);

			AcctNum acctNum;
			acctNum.m_acctNum = MiscDll.SafeConvert(sNumber);

            //this code is what happens in the Convert operator of UiAcctNumC in AcctNumR.OCX.
            if (sNumber.Length < CompOther.Instance.AcctNumLen ||
                sNumber.Length > CompOther.Instance.AcctNumLen)
                return acctNum;

			int factor = GetAcctDigitFactor(CompOther.Instance.AcctNumLen);
			acctNum.m_acctNum = acctNum.m_acctNum * factor;
			return acctNum;
		}

		/// <summary>
		/// Determines if this is the right length for an account number
		/// </summary>
		/// <param name="strNumber">a string of digits of a specific length</param>
		/// <returns>true if it's the right length</returns>
		public static bool IsCorrectLength(string strNumber)
		{
			// Counts every character, not just digits; a null string throws.
			return strNumber.Length == CompOther.Instance.AcctNumLen;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (!(obj is AcctNum))
				return false;

			AcctNum acctNum = (AcctNum)obj;
			// Only a boxed AcctNum can be equal here. An AcctNumDeptID never is, even with
			// department 0, unlike Equals(IAcctNum).
			return (m_acctNum == acctNum.m_acctNum);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Converts an acctNum to a string.
		/// </summary>
		/// <returns>a string containing an account number</returns>
		public override string ToString()
		{
			// Zero shows as blank. With length 4, 12340000 shows as "1234". An unscaled short
			// number such as 12 prints as is.
			if (m_acctNum == 0)
				return "";
			if (m_acctNum.ToString().Length <= CompOther.Instance.AcctNumLen)
				return m_acctNum.ToString();
			return m_acctNum.ToString().Substring(0, CompOther.Instance.AcctNumLen);
		}

		public object Clone()
		{
			return new AcctNum(AcctNumAsID);
		}
		#region Shared methods
		/// <summary>
		/// Determines if the account with the argument number can be a valid account.            
		/// </summary>
		/// <param name="number">account number</param>
		/// <returns></returns>
		public static bool IsValidAccountNumber(int number)
		{
			// True only when no digits lie past AcctNumLen. With length 4, 12340000 passes but
			// 12345000 fails, since it truncates to 12340000.
			return number == GetCompleteValidAcctDigits(number);
		}
		/// <summary>
		/// Determines if the account with the argument number is a valid account within the 
		/// allowable range.
		/// </summary>
		/// <param name="number">account number</param>
		/// <returns></returns>
		public static bool IsAllowableNumber(int number)
		{
			// Allowed range is 10000000 to 99999999, so the leading digit must be 1 to 9.
			return number >= AKT1L && !(number > AKT9H);
		}
		/// <summary>
		/// Returns a number with the specified number of digits.  
		/// This method will discard any left over part of the number.
		/// </summary>
		/// <param name="number">account to get digits from(from 10000000-99999999)</param>
		/// <param name="digits">number of digits to return</param>
		/// <returns>The number will the specified number of digits</returns>
		public static int AcctNDigits(int number, short digits)
		{
			int nFactor = GetAcctDigitFactor(digits); //10(8-digits)	
			// Integer division drops the trailing digits. 12345678 with 4 digits gives 1234.
			return number / nFactor;
		}
		/// <summary>
		/// Gets the 8 digit account number that corresponds to the specified digit account.
		/// </summary>
		/// <param name="digitAcct">account number with the specified number of digits</param>
		/// <param name="digits"># digits</param>
		/// <returns></returns>
		public static int GetFullAcctNum(int digitAcct, short digits)
		{
			int nFactor = GetAcctDigitFactor(digits); //10(8-m_Digits)	
			// With 4 digits, 1234 gives 12340000.
			return digitAcct * nFactor;
		}

		/// <summary>
		/// Ensures that an account number is filled out correctly for
		/// the current number of account digits
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		static int GetCompleteValidAcctDigits(int number)
		{
			int nAcct = AcctNDigits(number, CompOther.Instance.AcctNumLen);
			nAcct = GetFullAcctNum(nAcct, CompOther.Instance.AcctNumLen);
			return nAcct;
		}
		static string GetBeginningDigits(string strNumber)
		{
			if (strNumber == null || strNumber.Length == 0)
				return "";
			char[] chars = strNumber.ToCharArray();
			int i = 0;
			string sNum = "";
			// Stops at the first non-digit. Char.IsDigit also accepts Unicode decimal digits
			// outside 0-9.
			for (i = 0; i < chars.GetLength(0); i++)
			{
				if (!Char.IsDigit(chars[i]))
					break;
				sNum += chars[i].ToString();
			}
			return sNum;
		}
		#endregion 
		#endregion public methods
    }
}
