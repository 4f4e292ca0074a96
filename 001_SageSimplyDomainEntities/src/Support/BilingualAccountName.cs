using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// This support class manages the bilingual fields of an account object (name and altname are the bilingual sets of fields)
	/// </summary>
	public class BilingualAccountName: IBilingualField
	{
		#region private variable	
		private Account m_account;
		#endregion

		#region contructor
		/// <summary>
		/// Reads and writes go straight to the wrapped account: Name holds English, NameAlt holds
		/// French.
		/// </summary>
		public BilingualAccountName(Account account)
		{
			m_account = account;
		}
		#endregion

		#region public properties
		public string EnglishName
		{
			get { return m_account.Name;}
			set { m_account.Name = value;}
		}

		public string FrenchName
		{
			get { return m_account.NameAlt;}
			set { m_account.NameAlt = value;}
		}
		#endregion
	}
}
