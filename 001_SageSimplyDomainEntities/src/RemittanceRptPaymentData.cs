/*
 * Supplies the remittance report with name lookups and payment rows. ReportPayrollUtil turns
 * payroll authority, deduction or expense item, employee and job category IDs into display names
 * through singleton record managers. RemittanceRptPaymentData is an entity whose properties read
 * and write a RemittanceRptPaymentDataDHO. RemittanceRptPaymentDataList loads these rows for one
 * item tag and an optional date range through a new DLO on the connection manager's global
 * operation, and TransformDHO wraps each record.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	namespace Reports
	{
                public class ReportPayrollUtil
                {
                    /// <summary>
                    /// Payroll authorities are looked up by ID in the vendor list record manager.
                    /// </summary>
                    public static string GetPayrollAuthorityName(int payAuthId)
                    {
                        return VendorListRecMgr.Instance.GetRecNamById(payAuthId);
                    }

                    public static string GetDedExpItemName(int dedExpId)
                    {
                        string itemName = string.Empty;
                        // A new PayrollRemittance is built on every call from the
                        // DeductPrlSettings, CompNames for the current SimplyLanguage and
                        // CompPayroll singletons, so each lookup rebuilds the remittance lines.
                        PayrollRemittance prTemp = new PayrollRemittance(DeductPrlSettings.Instance,
                            CompNames.Instance.GetByLanguage(SimplyLanguage.Instance),
                            CompPayroll.Instance);

                        // A linear scan stops at the first line whose ReportInternalId equals
                        // dedExpId, so later duplicates are ignored. If no line matches, the
                        // method returns string.Empty.
                        foreach (RemittanceLine item in prTemp.RemittanceCollection)
                        {
                            if (item.ReportInternalId == dedExpId)
                            {
                                itemName = item.Name;
                                break;
                            }
                        }

                        return itemName; 
                    }

                    public static string GetEmployeeName(int empId)
                    {
                        return EmployeeListRecMgr.Instance.GetRecNamById(empId); 
                    }

                    public static string GetJobCatName(int jobCatId)
                    {
                        // Returns the name in the current language from the category found for
                        // this ID.
                        return JobCategories.Instance.GetJobCategoryByID(jobCatId).NameInCurrentLang; 
                    }
                }

		// <summary>
		/// This class holds the data used for the Remittance Report.
		/// </summary>
		// =============================================================
		[Serializable]
		public class RemittanceRptPaymentData : TransientEntity
		{
            /// <summary>
            /// Starts with a new, empty DHO; the other constructor wraps a DHO supplied by the
            /// loader.
            /// </summary>
            public RemittanceRptPaymentData()
            {
                RemittanceRptPaymentDataDHO dho = new RemittanceRptPaymentDataDHO();
                TransientDHO = dho;
            }

            public RemittanceRptPaymentData(RemittanceRptPaymentDataDHO dho): base(dho)
            {
            }

			public int lPayAuthId
			{
				get { return MyTransientDHO.lPayAuthId;  }
				set { MyTransientDHO.lPayAuthId = value; }
			}
			
            public int lItemId
			{
				get { return MyTransientDHO.lItemId;  }
				set { MyTransientDHO.lItemId = value; }
			}
			
            public int lITRecId
			{
				get { return MyTransientDHO.lITRecId;  }
				set { MyTransientDHO.lITRecId = value; }
			}
			
            public string sRemitItem
			{
                get { return MyTransientDHO.sRemitItem; }
                set { MyTransientDHO.sRemitItem = value; }
            }

            public DateTime? dtJournal
			{
				get { return MyTransientDHO.dtJournal;  }
				set { MyTransientDHO.dtJournal = value; }
			}

			public DateTime? dtUsing
			{
				get { return MyTransientDHO.dtUsing;  }
				set { MyTransientDHO.dtUsing = value; }
			}

			public double dPayAmt
			{
				get { return MyTransientDHO.dPayAmt; }
				set { MyTransientDHO.dPayAmt = value; }
			}

			public double dAdjAmt
			{
				get { return MyTransientDHO.dAdjAmt; }
				set { MyTransientDHO.dAdjAmt = value; }
			}
			
            /// <summary>
            /// The setter lets a caller swap the backing record, and every property above then
            /// reads the new one. The getter yields null for any other DHO type.
            /// </summary>
            public RemittanceRptPaymentDataDHO MyTransientDHO
			{
				get { return this.TransientDHO as RemittanceRptPaymentDataDHO; }
                set { TransientDHO = value; }
            }
        }

		// =============================
		// Class used to hold a collection
		public class RemittanceRptPaymentDataList : Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.TransientEntityList<RemittanceRptPaymentData>
		{
			public void Load(int itemTagId, DateTime? startDate, DateTime? endDate)
			{
                TransformDHOList((new RemittanceRptPaymentDataDLO())
                                 .Load(ConnectionManager.Instance.GlobalOperation,
                                       itemTagId,
                                       startDate,
                                       endDate));
			}
                        
			/// <summary>
			/// Creates an empty list and fills it through CopyTo, so the clone is a separate list
			/// object.
			/// </summary>
			public override Object Clone()
			{
				RemittanceRptPaymentDataList retList = new RemittanceRptPaymentDataList();
                CopyTo(retList);
                return retList;
			}

            protected override RemittanceRptPaymentData TransformDHO(TransientDHO dho)
            {
                // A direct cast, so a record of another type throws InvalidCastException.
                RemittanceRptPaymentDataDHO IDLEntity = (RemittanceRptPaymentDataDHO)dho;
                return new RemittanceRptPaymentData(IDLEntity);
            }
		}
	}
}
