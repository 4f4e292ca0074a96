/*
 * Describes a grid select column of the ledger type that carries the ledger list model to choose
 * from and a NoDuplicate flag; the constructor sets its column type.
 */
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
	/// <summary>
	/// Summary description for LedgerColumnInfo.
	/// </summary>
	public class LedgerColumnInfo : SelectColumnInfo
	{
		LedgerListModel	m_listModel;
		bool		m_noDuplicate;

		public LedgerColumnInfo()
		{
			GridColumnType = ColumnType.LedgerGridColumn;
		}

		public LedgerListModel ListModel
		{
			get{return m_listModel;}
			set{m_listModel = value;}
		}

		public bool NoDuplicate
		{
			get{return m_noDuplicate;}
			set{m_noDuplicate = value;}
		}
	}
}
