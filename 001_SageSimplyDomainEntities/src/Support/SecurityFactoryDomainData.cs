namespace Sage.Simply.Domain.Entities.Support
{
	using global::Simply.Domain.Utility;

	/// <summary>
	/// This factory class is needed because we do not want the new .net data accessess to be able to edit data while the company is being used by the
	/// practice 2k (accountant edition). They are not compatible. When the accounting user tries to edit a company that the new data access is using
	/// chances are they will stamp on each others data. The way we prevent this is to create a security factory for both new code and old code
	/// based on the filever interop.
	/// 
	/// Under the accountant edition a singleton of the AccountantCopySecurity class is created to make sure that the edit rights are turned off.
	/// In all other situations a you get this plain old security class.
	/// </summary>
	public class SecurityFactoryDomainData : AEFactoryBase
	{
        /// <summary>
        /// Built lazily on first use and kept until the company closes; not guarded for access from
        /// several threads.
        /// </summary>
        public static SecurityFactoryDomainData Instance
        {
            get
            {
                if( m_instance == null )
                {
                    m_instance = CreateSecurityFactory();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Clears the cached factory so the next company opened picks its own security mode again.
        /// </summary>
        public override void PurgeSingletonOnCompanyClosed()
        {
            m_instance = null;
        }

        /// <summary>
        /// True when the HAS_EDIT bit is set in the access mask, whatever other bits are set.
        /// </summary>
        public virtual bool PassHasEdit( int theAccess )
		{
			return( ( theAccess & ( int ) global::Sage.Simply.DataTypes.AccessRights.EACCESS ) > 0 );
		}

        public virtual bool IsAdmin( bool admin )
		{
			return admin;
		}

        public virtual bool IsFullAccess( bool fullAccess )
		{
			return fullAccess;
		}

		private static SecurityFactoryDomainData CreateSecurityFactory()
		{

            // Both tests must pass: the program must be the accountant edition and the open
            // database an accountant copy.
            if( IsAccountantEdition )
            {
                if( FileVer.Instance.IsAccountantCopyDB )
                {
                    return new AccountantCopySecurity();
                }
            }
			// Every other case gets the base behaviour, which passes the stored rights through
			// unchanged.
			return new RegualrUserSecurity();
		}

		/// <summary>
		/// Reports no edit, no admin and no full access whatever the stored values are.
		/// </summary>
		private class AccountantCopySecurity : SecurityFactoryDomainData
		{
			public override bool PassHasEdit( int theAccess )
			{
				return false;
			}

			public override bool IsAdmin( bool admin )
			{
				return false;
			}

			public override bool IsFullAccess( bool fullAccess )
			{
				return false;
			}
		}

		private class RegualrUserSecurity : SecurityFactoryDomainData
		{
		}
        private static SecurityFactoryDomainData m_instance = null;
	}
}
