/*
 * Holds one report row copied from a loaded record and answers the property names used by the
 * builder's columns, groupings and sort. The constructor copies the record's fields and uses
 * TransformModule to turn its module and flag-stripped journal type into one of the MODULE_ codes;
 * the builder drops rows left at MODULE_INVALID or not selected. GetPropertyValue switches on the
 * name and falls back to reflection. AcctNumString, SourceDispString, EntryNumberString and
 * ModuleName are computed on each read.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
	[Serializable]
	public class UnallocatedProjectAmountsReportData : IPropValLookup
	{
		//Our own module code to distinquish what this module was from.
		public const short MODULE_INVALID = -1;
		/// <summary>
		/// These codes are this report's own values, not the record's module values;
		/// UnallocModuleCategory offers the same constants as selectable IDs, so both must keep
		/// matching.
		/// </summary>
		public const short MODULE_GENERAL = 24371;
		public const short MODULE_PURCHASE = 24372;
		public const short MODULE_PAYMENT = 24373;
		public const short MODULE_SALES = 24374;
		public const short MODULE_PAYROLL = 24375;
		public const short MODULE_INVADJUST = 24376;

		private int		    m_nProjId;
		private int			m_nAcctId;
		private short		m_nModule;
		private DateTime?	m_dtDate;
		private string		m_source;
		private string		m_comment;
		private int			m_nRecNum;
		private ushort		m_uClass;
		private string		m_name;
		private string		m_nameAlt;
		private double		m_dAmount;
		private double		m_dUnalloc;

		//*************** UnallocatedProjectAmountsReportData - construction/init ***************
		//Simple ctor to initialize data as part of CreateRawData in the report builder.
		public UnallocatedProjectAmountsReportData(UnallocatedProjectAmountsRptData data)
		{
			ProjId = data.ProjId;
			AcctId = data.AcctId;
			// Type flags are stripped first so that the comparisons in TransformModule see only
			// the bare journal type.
			Module = TransformModule(data.Module, ReportJourEntryUtil.StripJETypeFlags(data.Type));
			JourDate = data.JourDate;
			Source = data.Source;
			Comment = data.Comment;
			RecNum = data.RecNum;
			Class = data.Class;
			AcctName = data.AcctName;
			AcctNameAlt = data.AcctNameAlt;
			AcctAmount = data.AcctAmount;
			UnallocAmount = data.UnallocAmount;
		}
		//*************** End of UnallocatedProjectAmountsReportData - construction/init***************


		//*************** UnallocatedProjectAmountsReportData - Member Accessors ***************
		public virtual object GetPropertyValue(string property)
		{
			// Names must match those used by CreateColumnForID, the groupings and the sort; an
			// unlisted name goes to the reflection fallback, which also asserts.
			switch (property)
			{
				case "ProjId":
					return ProjId;
				case "AcctId":
					return AcctId;
				case "AcctNumString":
					return AcctNumString;
				case "Module":
					return Module;
				case "JourDate":
					return JourDate;
				case "Source":
					return Source;
				case "SourceDispString":
					return SourceDispString;
				case "SourceCommentDispString":
					return SourceCommentDispString;
				case "Comment":
					return Comment;
				case "RecNum":
					return RecNum;
				case "EntryNumberString":
					return EntryNumberString;
				case "Class":
					return Class;
				case "AcctName":
					return AcctName;
				case "AcctNameAlt":
					return AcctNameAlt;
				case "AcctAmount":
					return AcctAmount;
				case "UnallocAmount":
					return UnallocAmount;
				case "ModuleName":
					return ModuleName;
				default:
					return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}
		}

		public int ProjId
		{
			get { return m_nProjId; }
			set
			{
				m_nProjId = value;
			}
		}

		public int AcctId
		{
			get { return m_nAcctId; }
			set
			{
				m_nAcctId = value;
			}
		}

		public string AcctNumString
		{
			get
			{
                // Built through the factory from AcctId on every read rather than stored.
                IAcctNum acctNum = VersionFactoryDomainData.Instance.CreateAccountNum(m_nAcctId);
                return acctNum.GetNumberString();
            }
		}

		public short Module
		{
			get { return m_nModule; }
			set
			{
				m_nModule = value;
			}
		}

		public DateTime? JourDate
		{
			get { return m_dtDate; }
			set
			{
				m_dtDate = value;
			}
		}

		public string Source
		{
			get { return m_source; }
			set
			{
				m_source = value;
			}
		}

		public string SourceDispString
		{
			// Appending the char gives "ABC" -> "ABC,"; a null source gives ",", since string
			// concatenation treats null as empty.
			get { return m_source + ','; }
		}

		public string SourceCommentDispString
		{
			// Example: source "ABC" and comment "Paid" give "ABC, Paid".
			get { return SourceDispString + ' ' + Comment; }
		}

		public string Comment
		{
			get { return m_comment; }
			set
			{
				m_comment = value;
			}
		}

		public int RecNum
		{
			get { return m_nRecNum; }
			set
			{
				m_nRecNum = value;
			}
		}

		public string EntryNumberString
		{
			// Formatted from ProjId, not RecNum; the builder's entry number header column shows
			// this value.
			get { return ReportJourEntryUtil.GetJourNumDisplayString(m_nProjId); }
		}

		public ushort Class
		{
			get { return m_uClass; }
			set
			{
				m_uClass = value;
			}
		}

		public string AcctName
		{
			get { return m_name; }
			set
			{
				m_name = value;
			}
		}

		public string AcctNameAlt
		{
			get { return m_nameAlt; }
			set
			{
				m_nameAlt = value;
			}
		}

		public double AcctAmount
		{
			get { return m_dAmount; }
			set
			{
				m_dAmount = value;
			}
		}

		public double UnallocAmount
		{
			get { return m_dUnalloc; }
			set
			{
				m_dUnalloc = value;
			}
		}

		public string ModuleName
		{
			get
			{
				// Uses the same resource keys as UnallocModuleCategory.CreateList, so group
				// headings match the option list labels; MODULE_INVALID and any other code give an
				// empty string.
				switch (m_nModule)
				{
					case MODULE_GENERAL:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_GEN");
					case MODULE_PURCHASE:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_PUR");
					case MODULE_PAYMENT:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_PAY");
					case MODULE_SALES:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_SAL");
					case MODULE_PAYROLL:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_ROL");
					case MODULE_INVADJUST:
						return SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_ADJ");
					default:
						return "";
				}
			}
		}
		//*************** End of UnallocatedProjectAmountsReportData - Member Accessors ***************


		//************** UnallocatedProjectAmountsReportData - helper functions ******************
		private short TransformModule(short module, short type)
		{
			// Checks run in order and the first match returns, and MEN matches with any type.
			// Example: VEN with PURCHN gives MODULE_PAYMENT, while VEN with a type other than
			// INADJUST or PURCHN falls through to MODULE_INVALID.
			short ret = MODULE_INVALID;

			if (module == (short) MODULES.GEN && type == (short)JOURNALTYPES.PURCHN)
			{
				return MODULE_GENERAL;
			}

			if (module == (short) MODULES.VEN && type == (short) JOURNALTYPES.INADJUST)
			{
				return MODULE_PURCHASE;
			}

			if (module == (short) MODULES.VEN && type == (short) JOURNALTYPES.PURCHN)
			{
				return MODULE_PAYMENT;
			}

			if (module == (short) MODULES.CEN && type == (short) JOURNALTYPES.INADJUST)
			{
				return MODULE_SALES;
			}

			//Payroll Module does not have any Types.
			if (module == (short) MODULES.MEN)
			{
				return MODULE_PAYROLL;
			}

			if (module == (short) MODULES.JEN && type == (short) JOURNALTYPES.INADJUST)
			{
				return MODULE_INVADJUST;
			}

			return ret;
		}
  	}	//*************** End of UnallocatedProjectAmountsReportData class ***********************/
}
