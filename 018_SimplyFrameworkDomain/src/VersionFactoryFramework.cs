using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain
{
	/// <summary>
	/// This can be used to create special instances in Taxprofdes
	/// Using the same Asembly common to Taxprofdes and Taxprof
	/// eecutables
	/// </summary>
	internal abstract class VersionFactoryFramework : VersionFactoryBase
	{
		#region Variables
		private static VersionFactoryFramework m_instance;
		#endregion

		/// <summary>
		/// Get Simply version type
		/// </summary>
		public abstract int GetSimplyAppVersion { get; }

		/// <summary>
		/// Get Simply Version Factory to use.
		/// Can be Taxprofdes/Common assembly based on option selected
		/// </summary>
		public static VersionFactoryFramework Instance
		{
			get
			{
				// Built lazily on first read and reset by PurgeSingletonOnCompanyClosed, so a new
				// company may get a different edition subclass.
				if (m_instance == null)
				{
					m_instance = CreateVersionFactory();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// All factories must be purged when a company is closed
		/// </summary>
		protected override void PurgeSingletonOnCompanyClosed()
		{
			m_instance = null;
		}

		/// <summary>
		/// Get Simply Accountant Edition version type
		/// </summary>
		public virtual int GetAccountantAppVersion
		{
			get { return (int)SimplyAppVersion.ACCOUNTANT; }
		}

		public virtual string InventoryDrillDownStrId
		{
			get { return TerminologyBridge.Create().InventoryBasicDrillDownStrId; }
		}

		public virtual string ItemAssemblyDrillDownStrId
		{
			get { return TerminologyBridge.Create().ItemAssemblyDrillDownStrId; }
		}
		#region Version Factory specifics
		/// <summary>
		/// Create a version factory inside the helper subclasses
		/// </summary>
		/// <returns></returns>
		private static VersionFactoryFramework CreateVersionFactory()
		{
			// Order matters: the consolidated and higher editions are tested first, so a company
			// flagged as several editions gets the most specific subclass. Basic is the fallback
			// when no flag is set.
			if (IsEnterprise_Consd)
			{
				return new VersionFactoryFrameworkEnterprise_Consd();
			}

			if (IsEnterprise)
			{
				return new VersionFactoryFrameworkEnterprise();
			}

			if (IsPremium_Consd)
			{
				return new VersionFactoryFrameworkPremium_Consd();
			}

			if (IsPremium)
			{
				return new VersionFactoryFrameworkPremium();
			}

			if (IsPro)
			{
				return new VersionFactoryFrameworkPro();
			}

			if (IsLite)
			{
				return new VersionFactoryFrameworkLite();
			}

			return new VersionFactoryFrameworkBasic();
		}

		private class VersionFactoryFrameworkLite : VersionFactoryFramework
		{
			public override int GetSimplyAppVersion
			{
				get { return (int)SimplyAppVersion.LITE; }
			}
		}

		/// <summary>
		/// Basic derives from Lite, Pro from Basic and so on, so each edition inherits the
		/// drill-down string ids of the one below unless it overrides them.
		/// </summary>
		private class VersionFactoryFrameworkBasic : VersionFactoryFrameworkLite
		{
			public override int GetSimplyAppVersion
			{
				get { return (int)SimplyAppVersion.BASIC; }
			}
			
		}

		private class VersionFactoryFrameworkPro : VersionFactoryFrameworkBasic
		{
			public override int GetSimplyAppVersion
			{
				get { return (int)SimplyAppVersion.PRO; }
			}

			/// <summary>
			/// From Pro upward, including Premium and Enterprise, the Pro inventory and
			/// item-assembly drill-down ids replace the basic ones.
			/// </summary>
			public override string InventoryDrillDownStrId
			{
				get { return TerminologyBridge.Create().InventoryProDrillDownStrId; }
			}

			public override string ItemAssemblyDrillDownStrId
			{
				get { return TerminologyBridge.Create().ItemAssemblyProPremDrillDownStrId; }
			}
		}

		private class VersionFactoryFrameworkPremium : VersionFactoryFrameworkPro
		{
			public override int GetSimplyAppVersion
			{
				get { return (int)SimplyAppVersion.PREMIUM; }
			}
		}

		/// <summary>
		/// The consolidated subclasses add nothing and report the same version number as their base
		/// edition.
		/// </summary>
		private class VersionFactoryFrameworkPremium_Consd : VersionFactoryFrameworkPremium
		{
			
		}

		private class VersionFactoryFrameworkEnterprise : VersionFactoryFrameworkPremium
		{
			public override int GetSimplyAppVersion
			{
				get { return (int)SimplyAppVersion.ENTERPRISE; }
			}
		}

		private class VersionFactoryFrameworkEnterprise_Consd : VersionFactoryFrameworkEnterprise
		{
			
		}
		#endregion
	}
}
