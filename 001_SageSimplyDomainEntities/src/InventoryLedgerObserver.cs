namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// The only purpose of this class is to
	/// abstract the instantiation of LedgerObserver classes out of InventoryLedger class.  Nothing
	/// is to be added to this class at any point once it's been implemented.  A single shared
	/// instance is available through Instance.
	/// </summary>
	public class InventoryLedgerObserver : LedgerObserver {
		#region private members

		private static InventoryLedgerObserver m_observer = null;

		#endregion

		#region public methods

		/// <summary>
		/// Created on first read, not up front. The null check is unguarded, so two threads that
		/// both see null on the first read can each build an instance.
		/// </summary>
		static public InventoryLedgerObserver Instance {
			get {
				if (m_observer == null)
					m_observer = new InventoryLedgerObserver();
				return (m_observer);
			}
		}

		#endregion

	}
};
