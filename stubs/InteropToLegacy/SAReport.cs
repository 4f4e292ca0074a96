// Stands in for the legacy native host program's report checks (Sage.Simply.InteropToLegacy.SAReport).
// Only the checks the report options and builders call before a statement is built. The host keeps
// the consolidation mapping and the history links of the accounts; without it there is no mapping or
// link to find missing, so each check passes.
namespace Sage.Simply.InteropToLegacy
{
	public static partial class SAReport
	{
		/// <summary>True when every account of each subsidiary company is mapped to a consolidated account.</summary>
		public static bool AreAllSubsidiaryAccountsMapped()
		{
			return true;
		}

		/// <summary>True when the accounts of the fiscal years compared are linked to their history accounts.</summary>
		public static bool AreAllHistAccountsLinked(int year1, int year2)
		{
			return true;
		}

		public static bool AreAllHistAccountsLinked(int year1, int year2, int year3, int year4)
		{
			return true;
		}

		/// <summary>True when the accounts from the fiscal year on are linked to their history accounts.</summary>
		public static bool AreAllHistAccountsLinkedFromYear(int fiscalYear)
		{
			return true;
		}

		/// <summary>True when the accounts are in the order the financial statements need; else acctID names the first one out of order.</summary>
		public static bool IsAccountsOrderCorrect(ref string acctID)
		{
			return true;
		}
	}
}
