using Simply.Domain.Utility;

namespace Simply.Framework.Domain
{
	/// <summary>
	/// Version is Simply Accountant Edition
	/// </summary>
	public abstract class AccountantEdFactoryFramework : AEFactoryBase
	{
		#region Variables
		private static AccountantEdFactoryFramework m_instance;
		#endregion

		/// <summary>
		/// Is Accountant Edition? can be true/false
		/// </summary>
		public abstract bool AccountantEdition { get; set; }
		
		/// <summary>
		/// Get simply app Version
		/// </summary>
		public abstract int GetSimplyAppVersion { get; }

		/// <summary>
		/// Returns an instance of the acountant version factory
		/// Can be Common Assembly or target Assembly
		/// </summary>
		public static AccountantEdFactoryFramework Instance
		{
			get
			{
				// The instance is built lazily on first read and kept until
				// PurgeSingletonOnCompanyClosed clears it, so the edition is decided once per open
				// company.
				if (m_instance == null)
				{
					m_instance = CreateVersion();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// When a company is closed all AEFactories must be purged
		/// </summary>
		public override void PurgeSingletonOnCompanyClosed()
		{
			// Clearing the field makes the next read of Instance call CreateVersion again, picking
			// up the edition of the next company.
			m_instance = null;
		}
		#region Version Factory specifics
		/// <summary>
		/// determines which version our AEFactory should be
		/// </summary>
		/// <returns></returns>
		private static AccountantEdFactoryFramework CreateVersion()
		{
			// The edition is read only at creation time; a change to IsAccountantEdition after
			// that has no effect until the singleton is purged.
			if (AEFactoryBase.IsAccountantEdition)
			{
				return new AccountantVersion();
			}
			return new RegularVersion();
		}

		/// <summary>
		/// Version is accountant edition type
		/// </summary>
		private class AccountantVersion : AccountantEdFactoryFramework
		{
			/// <summary>
			/// Check for the Accountant version
			/// </summary>
			public override bool AccountantEdition
			{
				get
				{
					return true;
				}
				// The setter is empty on purpose in this subclass, so assigning AccountantEdition
				// never changes the answer.
				set
				{
					//nothing set for accountant version
				}
			}

			/// <summary>
			/// Get the simply app version. IfAccountant simply version type
			/// is changed
			/// </summary>
			public override int GetSimplyAppVersion
			{
				get
				{
					// The accountant value comes from VersionFactoryFramework, so both factories
					// must be alive for this call; it lazily creates that one too.
					return VersionFactoryFramework.Instance.GetAccountantAppVersion;
				}
			}
		}

		/// <summary>
		/// Version is simply application type
		/// </summary>
		private class RegularVersion : AccountantEdFactoryFramework
		{
			/// <summary>
			/// Check for the application version
			/// </summary>
			public override bool AccountantEdition
			{
				get
				{
					return false;
				}
				set {
					//nothing set for regular version
				}
			}

			/// <summary>
			/// Get the simply app version. If Non accountant simply version type
			/// remains same for this property
			/// </summary>
			public override int GetSimplyAppVersion
			{
				get
				{
					return VersionFactoryFramework.Instance.GetSimplyAppVersion;
				}
			}

		}
		#endregion


	}
}
