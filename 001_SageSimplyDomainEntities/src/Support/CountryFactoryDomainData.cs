/*
 * Supplies a lazily created singleton factory that hands out country-specific data services,
 * employee records and payroll settings. Instance builds the factory on first read through
 * CreateCountryFactory and caches it in m_instance. PurgeSingletonOnCompanyClosed clears that
 * cache, so the next read of Instance builds a fresh factory. Callers get these objects through
 * the abstract Create methods rather than constructing them directly.
 */
using Simply.Domain.Utility;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// Summary description for CountryFactoryDomainData.
	/// </summary>
	public abstract class CountryFactoryDomainData: CountryFactoryBase
	{
		#region Cdn Implementation

		/// <summary>
		/// Each Create method returns a new object on every call. Of these, only the
		/// CompNameDataService and EmployeeListRec are Cdn-specific subtypes.
		/// </summary>
		private class CountryFactoryDomainDataCdn: CountryFactoryDomainData
		{
			public override Sage.Simply.DataAccess.Custom.EmployeeDataService CreateEmployeeDataService()
			{
				return(new Sage.Simply.DataAccess.Custom.EmployeeDataService());
			}
			public override Sage.Simply.DataAccess.Custom.CompNameDataService CreateCompNameDataService()
			{
				return(new CompNameDataServiceCdn());
			}
			public override EmployeeListRec CreateEmployeeListRec()
			{
				return(new EmployeeListRecCdn());
			}
			public override Employee CreateEmployee()
			{
				return(new Employee());
			}
			public override IncomePrlSetting CreateIncomePrlSetting()
			{
				return(new IncomePrlSetting());
			}
			
			public override DeductPrlSetting CreateDeductPrlSetting()
			{
				return(new DeductPrlSetting());
			}
		}

		#endregion
		public abstract Sage.Simply.DataAccess.Custom.EmployeeDataService CreateEmployeeDataService();
		public abstract Sage.Simply.DataAccess.Custom.CompNameDataService CreateCompNameDataService();
		public abstract EmployeeListRec CreateEmployeeListRec();
		public abstract Employee CreateEmployee();
		public abstract IncomePrlSetting CreateIncomePrlSetting();
		public abstract DeductPrlSetting CreateDeductPrlSetting();

		private static CountryFactoryDomainData m_instance;

		public static CountryFactoryDomainData Instance
		{
			get
			{
				if (m_instance == null)
					m_instance = CreateCountryFactory();
				return (m_instance);
			}
		}
		protected override void PurgeSingletonOnCompanyClosed()
		{
			m_instance = null;
		}
		/// <summary>
		/// Creating an instance of the right domain wise country factory. 
		/// </summary>
		private static CountryFactoryDomainData CreateCountryFactory()
		{
			// This always returns the Cdn implementation, and Instance caches whatever it returns.
			return (new CountryFactoryDomainDataCdn());
		}
	}
}
