// Stands in for the legacy native host program's data synchronisation (Sage.Simply.InteropToLegacy.SADataSync):
// the host kept its own in-memory copies of the list records, user preferences and shared settings, and
// these calls told it to reload or update them after the managed code changed the database. There is no
// host here, so there is no copy to keep in step: each call is accepted and reports success.
namespace Sage.Simply.InteropToLegacy
{
	public static class SADataSync
	{
		/// <summary>Reload the host's list of one record type (0 accounts, 1 vendors, 2 customers, ...).</summary>
		public static bool ReloadLSTRecord(int listType, bool always)
		{
			return true;
		}

		/// <summary>Add a record the managed code saved to the host's list of that module.</summary>
		public static void AddLSTRecord(int module, int id)
		{
		}

		/// <summary>Move a record the managed code changed within the host's list of that module.</summary>
		public static void UpdateLSTRecord(int module, int id, int oldIndex, int newIndex, bool indexChanged)
		{
		}

		/// <summary>Remove a record the managed code deleted from the host's list of that module.</summary>
		public static void RemoveLSTRecord(int module, int id, int index)
		{
		}

		/// <summary>Reload the account-to-department links of the host's account list.</summary>
		public static void LoadAllAcctDeptIds()
		{
		}

		/// <summary>Change the quantity the host holds back for an item on an unposted entry.</summary>
		public static void UpdateInLimbo(int id, double quantity, bool add)
		{
		}

		/// <summary>Reload the user's preferences in the host.</summary>
		public static void ReloadSNUserPref(int userId, bool all)
		{
		}

		/// <summary>Reload the shared company settings in the host.</summary>
		public static bool ReloadSNShared()
		{
			return true;
		}

		/// <summary>Reload the linked accounts in the host.</summary>
		public static bool ReloadSNLinkedAccts()
		{
			return true;
		}

		/// <summary>Reload the payroll settings in the host.</summary>
		public static bool ReloadPayrollSettings()
		{
			return true;
		}

		/// <summary>Reload the shared payroll income settings in the host.</summary>
		public static void ReloadSNIncomeSettingsShared()
		{
		}
	}
}
