/*
 * Builds the industry-specific list of vertical reports for the current company. CreateList reads
 * the company's industry type and returns one of the nested list subclasses. Each subclass
 * constructor sets a localized VerticalName and registers its candidate reports through AddReport,
 * which keeps only those whose Visible property is true for the current user. Filtering happens
 * once, at construction, so a list reflects the user's rights at the moment it was created.
 * HasVerticalReportVisible is a separate check based only on modules, and several industries
 * override it.
 */
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain
{
    /// <summary>
    /// Acts both as the factory and as the shared base of every industry list. Subclasses only add
    /// reports and set a name, so the list storage and filtering live here.
    /// </summary>
    public class VerticalReportItemList
    {
        #region Class Creation Methods
        /// <summary>
        /// Returns a new list for Company.Instance.CompType on each call. For example, an
        /// Agriculture company gets AgricultureVerticalList with up to six reports. Transportation
        /// gets TransportVerticalList, which reuses the Other report set under its own name.
        /// </summary>
        public static VerticalReportItemList CreateList()
        {
            // CompType is cast to IndustryType. A number that matches no case does not throw; it
            // reaches the default branch.
            switch ((IndustryType)Sage.Simply.Domain.Entities.Company.Instance.CompType)
            {
                case IndustryType.Agriculture:
                    return new AgricultureVerticalList();                    
                case IndustryType.Constructor:
                    return new ConstructorVerticalList();                                        
                case IndustryType.Education:
                    return new EducationVerticalList();                    
                case IndustryType.Entertainment:
                    return new EntertainmentVerticalList();
                case IndustryType.Professional:
                    return new ProSeviceVerticalList();                    
                case IndustryType.Accommdation:
                    return new AccommodationVerticalList();                    
                case IndustryType.Food:
                    return new FoodVerticalList();                    
                case IndustryType.Manufacture:
                    return new ManufactureVerticalList();                    
                case IndustryType.Medical:
                    return new MedicalVerticalList();                    
                case IndustryType.NonProfit:
                    return new NonProfitVerticalList();                    
                case IndustryType.PersonalService:
                    return new PersonalServiceVerticalList();                    
                case IndustryType.Transportation:
                    return new TransportVerticalList();                    
                case IndustryType.Service:
                    return new ServiceVerticalList();                    
                case IndustryType.RealEstate:
                    return new RealEstateVerticalList();                    
                case IndustryType.Retail:
                    return new RetailVerticalList();                    
                // Any industry without its own case gets the general Other list.
                default:
                    return new OtherVerticalList();
            }
        }
        #endregion        
        #region Protected methods
        /// <summary>
        /// Subclass constructors call this. Reports the user cannot see are dropped, so
        /// VerticalReports can hold fewer items than the number of AddReport calls, or none at all.
        /// For example, a user without the CEN module fails Visible on both customer analysis
        /// entries in the Retail list, which then holds at most eight of its ten candidates.
        /// </summary>
        protected void AddReport(VerticalReportItem report)
        {            
            // Visible is read only here. A later change to the user's rights does not add or
            // remove items from an existing list.
            if (report.Visible)
            {
                m_verticalRepList.Add(report);               
            }
        }
        #endregion        
		#region Public Properties
        /// <summary>
        /// Default module check: true when the user has any one of CEN, VEN, INVENT or GEN. Some
        /// industries replace it outright. Others widen it with MEN by calling
        /// base.HasVerticalReportVisible.
        /// </summary>
        public virtual bool HasVerticalReportVisible
        {
            get { return Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN)
                || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.VEN)
                || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.INVENT)
                || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.GEN);
            }
        }
        /// <summary>
        /// Exposes the list field itself. It contains only reports that passed the visibility
        /// filter, in the order they were added.
        /// </summary>
        public BasicList<VerticalReportItem> VerticalReports
        {
            get { return m_verticalRepList; }           
        }       		        		
		public string VerticalName
		{
			// Set in construtor calls
			get { return m_verticalName; }
			set { m_verticalName = value; }
		}
        #endregion
		#region Private Class Members
		/// <summary>
		/// Stays empty until a concrete subclass constructor assigns a name. The abstract
		/// intermediate lists never set it.
		/// </summary>
		private string m_verticalName = "";
        /// <summary>
        /// The field initializer runs before any constructor body, so the list already exists when
        /// subclass constructors call AddReport.
        /// </summary>
        private BasicList<VerticalReportItem> m_verticalRepList = new BasicList<VerticalReportItem>();
        #endregion

        #region AgricultureVerticalList

        /// <summary>
        /// Agriculture: six candidate reports, mixing customer, product and project reports.
        /// </summary>
        class AgricultureVerticalList : VerticalReportItemList
        {
            public AgricultureVerticalList()
                : base()
            {
                 VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_AGRICULTURE_RPTS");

                 AddReport(new ComparativeISReport());
                 AddReport(new CustomerListReport());
                 AddReport(new SalesByPersonReport());
                 AddReport(new Top20ProfitCustAnalReport());
                 AddReport(new Top20RevenueProducttAnalReport());
                 AddReport(new ProjectSummaryReport());
            }

             /// <summary>
             /// Replaces the default check rather than extending it. JEN takes VEN's place, so CEN,
             /// JEN, INVENT or GEN makes it true.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return  Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.JEN)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.INVENT)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.GEN);
                 }
             }
        }

        #endregion

        #region ConstructVerticalList
        /// <summary>
        /// Construction: eight candidates, four of them project reports. It has revenue-ranked
        /// customer analysis but no product analysis.
        /// </summary>
        class ConstructorVerticalList : VerticalReportItemList
        { 
            public ConstructorVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_CONSTR_CONTRACT_RPTS");
                
                AddReport(new CustomerListReport());
                AddReport(new AccountRecByDeptReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20RevenueCustAnalReport());
                AddReport(new ProjectStatusReport());                
                AddReport(new ProjectSummaryReport());
                AddReport(new ProjectDetailReport());
                AddReport(new ProjectUnallocatedReport());
            }

             /// <summary>
             /// Only JEN or CEN counts here. A user with just INVENT or GEN gets false, even though
             /// the default check would return true.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.JEN)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN);
                 }
             }
        } 
        
        #endregion

        #region EduEntertainProfList
        /// <summary>
        /// Shared set of eleven candidates for Education, Entertainment and Professional service.
        /// These subclasses only set the name.
        /// </summary>
        abstract class EduEntertainProfVerticalList : VerticalReportItemList
        {
            /// <summary>
            /// This runs before the subclass constructor, so all reports are added before
            /// VerticalName is assigned. AddReport does not read the name.
            /// </summary>
            public EduEntertainProfVerticalList()
                : base()
            {                
                AddReport(new ComparativeISReport());
                AddReport(new PendingPurchaseOrderReport());
                AddReport(new CustomerListReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20ProfitProductAnalReport());
                AddReport(new Bottom30ProfitProductAnalReport());
                AddReport(new EmpTimeBillingReport());
            }
            /// <summary>
            /// Extends the default check with MEN, so any of CEN, VEN, INVENT, GEN or MEN makes it
            /// true.
            /// </summary>
            public override bool HasVerticalReportVisible
            {
                get
                {
                    return base.HasVerticalReportVisible || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                }
            }
        }

        /// <summary>
        /// Education: inherits the eleven shared candidates and the widened module check.
        /// </summary>
        class EducationVerticalList : EduEntertainProfVerticalList
        {
            public EducationVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_EDUCATION_RPTS");
            }            
        }

        /// <summary>
        /// Entertainment: identical to Education apart from the name.
        /// </summary>
        class EntertainmentVerticalList : EduEntertainProfVerticalList
        {
            public EntertainmentVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_ENTERTAIN_RPTS");
            } 
        }

        /// <summary>
        /// Professional service: identical to Education apart from the name.
        /// </summary>
        class ProSeviceVerticalList : EduEntertainProfVerticalList
        {

            public ProSeviceVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_PRO_SERVICE_RPTS");
            }           
        }
        #endregion

        #region FoodVerticalList

        /// <summary>
        /// Food and Accommodation share these ten candidates. This is the education group's set
        /// without EmpTimeBillingReport. There is no override here, so the default four-module
        /// check applies, without MEN.
        /// </summary>
        abstract class FoodAccomVerticalList : VerticalReportItemList
        { 
            public FoodAccomVerticalList(): base()
            {                
                AddReport(new ComparativeISReport());
                AddReport(new PendingPurchaseOrderReport());
                AddReport(new CustomerListReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20ProfitProductAnalReport());
                AddReport(new Bottom30ProfitProductAnalReport());
            }
        }

        /// <summary>
        /// Food: inherits the shared ten candidates and only sets its name.
        /// </summary>
        class FoodVerticalList : FoodAccomVerticalList
        {
            public FoodVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_FOOD_RPTS");
            }         
        }

        /// <summary>
        /// Accommodation: same reports as Food under a different name.
        /// </summary>
        class AccommodationVerticalList : FoodAccomVerticalList
        {
            public AccommodationVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_ACCOMMODATION_RPTS");
            }
        }
        #endregion

        #region ManufactureVerticalList
        /// <summary>
        /// Manufacturing: seven candidates. It includes pending sales orders, but has only the
        /// top-20 product ranking and no bottom-30 product ranking.
        /// </summary>
        class ManufactureVerticalList : VerticalReportItemList
        { 
            public ManufactureVerticalList(): base()
            {               
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_MANF_INDUST_RPTS");
                
                AddReport(new ComparativeISReport());
                AddReport(new PendingPurchaseOrderReport());
                AddReport(new PendingSalesOrderReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());                
                AddReport(new Top20ProfitProductAnalReport());                
                AddReport(new EmpTimeBillingReport());
            }

             /// <summary>
             /// Default four modules plus MEN.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return base.HasVerticalReportVisible || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                 }
             }
        }
        #endregion

        #region MedicalVerticalList
        /// <summary>
        /// Medical: uses the revenue-ranked variants in place of the profit-ranked ones, for both
        /// customer and product analysis.
        /// </summary>
        class MedicalVerticalList : VerticalReportItemList
        { 
            public MedicalVerticalList(): base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_MED_DENT_RPTS");

                AddReport(new ComparativeISReport());
                AddReport(new Top20RevenueCustAnalReport());
                AddReport(new Bottom30RevenueCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20RevenueProducttAnalReport());
                AddReport(new Bottom30RevenuProductAnalReport());
                AddReport(new EmpTimeBillingReport());
            }
             /// <summary>
             /// Replaces the default: CEN, INVENT, GEN or MEN. A user whose only module is VEN gets
             /// false here.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN)
                         || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.INVENT)
                         || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.GEN)
                         || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                 }
             }
        }
        #endregion

        #region NonProfitList
        /// <summary>
        /// Non-profit: six candidates with revenue-ranked customer analysis and no product
        /// analysis.
        /// </summary>
        class NonProfitVerticalList : VerticalReportItemList
        { 
            public NonProfitVerticalList(): base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_NON_PROFIT_RPTS");

                AddReport(new ComparativeISReport());
                AddReport(new Top20RevenueCustAnalReport());
                AddReport(new Bottom30RevenueCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new EmpTimeBillingReport());
            }
             /// <summary>
             /// Only CEN, GEN or MEN count. VEN and INVENT alone do not make it true.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return  Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN) 
                         || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.GEN)
                         || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                 }
             }
        }
        #endregion

        #region OtherVerticalList
        /// <summary>
        /// Fallback list for unmatched industries, with eleven candidates. It is also the base of
        /// TransportVerticalList.
        /// </summary>
        class OtherVerticalList : VerticalReportItemList
        { 
            public OtherVerticalList(): base()
            {                
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_OTHER_RPTS");

                AddReport(new ComparativeISReport());
                AddReport(new PendingPurchaseOrderReport());
                AddReport(new PendingSalesOrderReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());                
                AddReport(new Top20ProfitProductAnalReport());                
                AddReport(new ProjectSummaryReport());
                AddReport(new EmpTimeBillingReport());
            }
            /// <summary>
            /// Default four modules plus MEN. TransportVerticalList inherits this unchanged.
            /// </summary>
            public override bool HasVerticalReportVisible
            {
                get
                {
                    return base.HasVerticalReportVisible || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                }
            }
        }

        /// <summary>
        /// Inherits the Other report set and visibility check. Its constructor body runs after
        /// OtherVerticalList's, so this name overwrites the one set there.
        /// </summary>
        class TransportVerticalList : OtherVerticalList
        { 
            public TransportVerticalList(): base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_TRANSPORT_RPTS");
            }            
        }
        #endregion

        #region PersonalServiceVerticalList

        /// <summary>
        /// Nine candidates shared by the personal service and service industries. Subclasses only
        /// set the name.
        /// </summary>
        abstract class PersonalAndServiceVerticalList : VerticalReportItemList
        {
            public PersonalAndServiceVerticalList()
                : base()
            {
                AddReport(new ComparativeISReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20ProfitProductAnalReport());                
                AddReport(new Bottom30ProfitProductAnalReport());
                AddReport(new EmpTimeBillingReport());
            }
             /// <summary>
             /// Replaces the default: CEN, INVENT, GEN or MEN. VEN alone is not enough.
             /// </summary>
             public override bool HasVerticalReportVisible
             {
                 get
                 {
                     return  Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.CEN)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.INVENT)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.GEN)
                          || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                 }
             }
        }
        
        /// <summary>
        /// Personal service: inherits the nine shared candidates and the module check.
        /// </summary>
        class PersonalServiceVerticalList : PersonalAndServiceVerticalList
        {
            public PersonalServiceVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_PERS_SERVICE_RPTS");
            }               
        }

        /// <summary>
        /// Service: same reports and check as personal service, under a different name.
        /// </summary>
        class ServiceVerticalList : PersonalAndServiceVerticalList
        {
            public ServiceVerticalList()
                : base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_SERVICE_RPTS");
            }               
        }
        #endregion

        #region RealEstateVerticalList
        /// <summary>
        /// Real estate: ten candidates. It combines profit-ranked customer analysis with a
        /// revenue-ranked top-20 product report and a project summary.
        /// </summary>
        class RealEstateVerticalList : VerticalReportItemList
        { 
            public RealEstateVerticalList(): base()
            {
                 VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_REAL_ESTATE_RPTS");

                AddReport(new ComparativeISReport());
                AddReport(new CustomerListReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20RevenueProducttAnalReport());                
                AddReport(new ProjectSummaryReport());
                AddReport(new EmpTimeBillingReport());
            }
            /// <summary>
            /// Default four modules plus MEN.
            /// </summary>
            public override bool HasVerticalReportVisible
            {
                get
                {
                    return base.HasVerticalReportVisible ||
                        Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                }
            }
        }
        #endregion

        #region RetailVerticalList
        /// <summary>
        /// Retail: the Food/Accommodation set with PendingSalesOrderReport in place of
        /// CustomerListReport, ten candidates in all.
        /// </summary>
        class RetailVerticalList : VerticalReportItemList
        { 
            public RetailVerticalList(): base()
            {
                VerticalName = SimplyLanguage.Instance.GetString("Compwind", "COMP_RETAIL_RPTS");

                AddReport(new ComparativeISReport());
                AddReport(new PendingPurchaseOrderReport());
                AddReport(new PendingSalesOrderReport());
                AddReport(new SalesByPersonReport());
                AddReport(new Top20ProfitCustAnalReport());
                AddReport(new Bottom30ProfitCustAnalReport());
                AddReport(new DailySalesSummaryReport());
                AddReport(new DailySalesReceiptsSummaryReport());
                AddReport(new Top20ProfitProductAnalReport());                
                AddReport(new Bottom30ProfitProductAnalReport());
            }
            /// <summary>
            /// Default four modules plus MEN.
            /// </summary>
            public override bool HasVerticalReportVisible
            {
                get
                {
                    return base.HasVerticalReportVisible || Sage.Simply.Domain.Entities.User.Instance.IncludeModule(MODULES.MEN);
                }
            }
        } 
        #endregion
    }
}
