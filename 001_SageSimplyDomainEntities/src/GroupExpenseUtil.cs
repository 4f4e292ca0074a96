using System;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Answers "in use?" by reading linked accounts for each expense group in turn.
	/// </summary>
	public class GroupExpenseUtil
	{
		/// <summary>
		/// Returns a bool indicating whether the given acctID is used.
		/// (it checks the legacy serialized data, instead of the ledger data
		/// in order to avoid loading all Group Expense current files.)
		/// 
		/// The new Dept Numbering option is not additive - so just look at the acctID
		/// </summary>
		public static Boolean AccountUsed(int acctID)
		{
			// Compares whole account numbers only, since department numbering does not add to
			// them.
			return DeptAccountUsed(
				AcctNum.GetAcctIntComparison(),
				acctID);
		}

		/// <summary>
		/// Returns a bool indicating whether the given deptID is used.
		/// (it checks the legacy serialized data, instead of the ledger data
		/// in order to avoid loading all Group Expense current files.)
		/// </summary>
		public static Boolean DepartmentUsed(int deptID)
		{
			return DeptAccountUsed(
				AcctNum.GetAcctNumDeptOnlyComparison(),
				deptID);
		}

		/// <summary>
		/// Returns a bool indicating whether the given AcctDeptID is used
		/// (it checks the legacy serialized data, instead of the ledger data
		/// in order to avoid loading all Group Expense current files.)
		/// </summary>
		public static Boolean AcctDeptUsed(IAcctNum iAcctNum)
		{
			return DeptAccountUsed(
				AcctNum.GetAcctNumComparison(),
				iAcctNum);
		}

		/// <summary>
		/// If expense groups are used, see whether the given value matches
		/// any of the GroupExpense's linked accounts and departments.
		/// </summary>
		/// <param name="compare">comparison to apply</param>
		/// <param name="toCompare">value to look for</param>
		/// <returns>true if the value is used</returns>
		private static Boolean DeptAccountUsed(AcctNum.CompareToAcctNum compare, Object toCompare)
		{
            // When expense groups are turned off, no value counts as used and nothing is loaded.
            if (CompPayroll.Instance.UseExpenseGroup == false)
            {
                return false;
            }

            GroupExpenseList list = new GroupExpenseList();
			// Loads every group, and reads each group's linked accounts until the first match. The
			// cost grows with the number of groups.
			list.LoadAll();

            GroupExpenseLinkedAccts groupXpenseLinkedAccts = new GroupExpenseLinkedAccts();
            foreach (GroupExpense groupXpense in list)
            {
                // One linked-accounts object is reused, and each read replaces the last group's
                // accounts.
                groupXpenseLinkedAccts.ReadAllAccounts(groupXpense.ID);
                if (groupXpenseLinkedAccts.AcctDeptUsed(compare, toCompare))
                {
                    return true;
                }
            }

            return false;
		}
	}
}
