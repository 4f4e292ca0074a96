/*
 * Wraps a short user-type code in which 0 means an accounting user and 1 means a Timeslip user. A
 * new instance starts as accounting.
 */
namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Enapsulates the idiom the defines the user type of Accounting or Timeslip
	/// </summary>
	public class UserType
	{
		private const short eACCOUNTING_USER = 0;
		private const short eTIME_SLIP_USER = 1;

		public UserType()
		{
			m_type = eACCOUNTING_USER;
		}

		/// <summary>
		/// Any short is stored without a check, so a value other than 0 or 1 makes both
		/// IsAccountingUser and IsTimeslipUser return false.
		/// </summary>
		public UserType( short type )
		{
			m_type = type;
		}

        public short TypeAsNumber
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
            }
        }


		public bool IsAccountingUser()
		{
			return ( eACCOUNTING_USER == m_type ? true : false );
		}

		public bool IsTimeslipUser()
		{
			return ( eTIME_SLIP_USER == m_type ? true : false );
		}

		public void SetAsAccountingUser()
		{
			m_type = eACCOUNTING_USER;
		}

		public void SetAsTimeSlipUser()
		{
			m_type = eTIME_SLIP_USER;
		}

		private short m_type;

	}
}
