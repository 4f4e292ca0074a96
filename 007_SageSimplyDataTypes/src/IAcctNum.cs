/*
 * Declares a cloneable account number that exposes an integer ID, display, number and description
 * strings, a validity check and two comparisons.
 */
using System;

namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Summary description for IAcctNum.
	/// </summary>
	public interface IAcctNum : ICloneable
	{
		int AcctNumAsID
		{
			get;
			set;
		}

		string GetDisplayString();

		string GetNumberString();

		string GetDescriptionString();

		bool IsValid();

		bool Equals(IAcctNum acctNum);
		bool EqualsNumAsID(IAcctNum acctNum);
	}
}
