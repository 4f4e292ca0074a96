/*
 * Supplies country-specific behaviour through one lazily created instance whose concrete type
 * depends on the open company's country. The base class holds the default answers. The US variant
 * changes report option prefixes, the province group-by text and the cheque string. The Canadian
 * variant asks for confirmation before linking tax details when oldVersion is set. The India
 * variant inherits the Canadian behaviour and turns off the challan feature. The instance is
 * dropped when the company closes, so the next access checks the country again.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Data
{
	public abstract class CountryFactoryDomain : CountryFactoryBase
	{
		#region CountryFactoryUtilityCdn
		private class CountryFactoryDomainCdn : CountryFactoryDomain
		{
			/// <summary>
			/// warningString is a format with two placeholders, both filled with the same CDTAXDEF
			/// text. Linking goes ahead only if the user answers Yes; without oldVersion no
			/// question is asked.
			/// </summary>
			public override bool CanLinkTaxDetail(bool oldVersion, string warningString)
			{
				if (oldVersion)
				{
					//Need to give warning message when there's differences on link tax options_CDN.
					string taxDef = SimplyLanguage.Instance.GetString("Cdmenrep","CDTAXDEF");
					string msg = String.Format(warningString, taxDef, taxDef);
					return (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NoMessage, msg)) == AlertResult.Yes);					
				}
				return true;
			}

		}
		#endregion

		#region CountryFactoryUtilityUS
		private class CountryFactoryDomainUS : CountryFactoryDomain
		{
			public override string CreateProvGroupBy()
			{
				return SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_GRPVENLISTUS_PROV" );
			}

			public override string VendorGroupListReportOptionPrefix
			{
				get 
				{
					return "RPTOPTN_GRPVENLISTUS_";
				}
			}

			public override string EmployeeGroupListReportOptionPrefix
			{
				get 
				{
					return "RPTOPTN_GRPMENLISTUS_";
				}
			}

			public override string EmployeeGroupListReportOptionSQLPrefix
			{
				get 
				{
					return "SBL_RPTFLTR_GRPMENUS_";
				}
			}
			public override string GetChequeSring()
			{
				return SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTUSCHQ");
			}

		}
		#endregion
		
		#region CountryFactoryDomainIndia
		private class CountryFactoryDomainIndia : CountryFactoryDomainCdn
		{
			public override bool HasChallanFeature()
			{
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Created on first access and cached until PurgeSingletonOnCompanyClosed clears it, so a
		/// newly opened company with a different country gets the matching variant.
		/// </summary>
		private static CountryFactoryDomain m_instance = null; 
		public static CountryFactoryDomain Instance
		{
			get
			{
				if (m_instance==null) 
				{
					m_instance = CreateCountryFactory();
				}
				return m_instance;
			}
		}

		protected override void PurgeSingletonOnCompanyClosed()
		{
			m_instance = null;
		}

		public virtual string VendorGroupListReportOptionPrefix
		{
			get
			{
				return "RPTOPTN_GRPVENLIST_";
			}
		}
		
		public virtual string EmployeeGroupListReportOptionPrefix
		{
			get
			{
				return "RPTOPTN_GRPMENLIST_";
			}
		}

		public virtual string EmployeeGroupListReportOptionSQLPrefix
		{
			get
			{
				return "SBL_RPTFLTR_GRPMEN_";
			}
		}
		
		public virtual string CreateProvGroupBy()
		{
			return SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_GRPVENLIST_PROV" );
		}
		public virtual bool HasChallanFeature()
		{
			return true;
		}
		public virtual bool CanLinkTaxDetail(bool oldVersion, string warningString)
		{
			return true;
		}
		public virtual string GetChequeSring()
		{
			return SimplyLanguage.Instance.GetString( "Chqprnt", "CHQPRNTCDCHQ");
		}

		/// <summary>
		/// IsUSA is checked first. International companies get the India variant only when
		/// ActualCountry is India, and the Canadian one otherwise. Every other company also falls
		/// back to the Canadian variant.
		/// </summary>
		private static CountryFactoryDomain CreateCountryFactory()
		{
			//get company 
			if (IsUSA)
			{
				return new CountryFactoryDomainUS();
			}
			else if (IsInternational )
			{
				short theCountry = Company.Instance.ActualCountry;

				//india
				if (theCountry == (short)CountryCode.India)
					return new CountryFactoryDomainIndia();	

				//global
				return new CountryFactoryDomainCdn();
			}
				
			//default is canada
			return new CountryFactoryDomainCdn();
		}


	}
}
