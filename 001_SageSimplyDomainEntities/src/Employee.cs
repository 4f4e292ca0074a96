/*
 * Represents one payroll employee as a change-tracked entity whose public properties read and
 * write the fields of an EmployeeDHO. Each property write is wrapped in PrePropertySet and
 * PostPropertySet calls. Static helpers compute year-to-date totals by walking a caller-supplied
 * list of per-employee income or deduction sums, starting at an index and continuing for as long
 * as the entries belong to one employee. Merge reconciles the in-memory record with a copy read
 * from disk, field by field, and throws when both sides changed the same field. Static query and
 * delete methods call the EmployeeDLO singleton on the global operation. They rethrow database
 * errors inside a transaction and pass them to DomainExceptionHandler otherwise.
 */
using System;
using Sage.Simply.InteropToLegacy;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Extends Ledger. The DLO, ListRecManager, CreateInstance and CreateDHO overrides below hand
	/// the base class the employee-specific singletons and object types, so the inherited load,
	/// save and merge plumbing works on EmployeeDHO data.
	/// </summary>
	public class Employee : Ledger
	{
		/// <summary>
		/// Province codes run from 0 to 12 with no gaps. ProvNum stores them,
		/// GetProvNameByTaxNumber uses them as dictionary keys, and TrackQTips compares ProvNum
		/// against QUE, which is 9.
		/// </summary>
		public const short ALTA = 0;
		public const short BC = 1;
		public const short MANIT = 2;
		public const short NBRUNS = 3;
		public const short NFLD = 4;
		public const short NWT = 5;
		public const short NVSCOT = 6;
		public const short ONT = 7;
		public const short PEI = 8;
		public const short QUE = 9;
		public const short SASK = 10;
		public const short YUKON = 11;
		public const short NNVT = 12;

		/// <summary>
		/// These maximum lengths feed the ValidateStringLength attributes on the string properties.
		/// The setters themselves never check length, so a longer string reaches the DHO unchanged
		/// when assigned directly.
		/// </summary>
		public const Int32 LENGTH_NAME = 52;
		public const Int32 LENGTH_STREET1 = 50;
		public const Int32 LENGTH_STREET2 = 50;
		public const Int32 LENGTH_CITY = 35;
		public const Int32 LENGTH_PROV_STATE = 20;
		public const Int32 LENGTH_COUNTRY = 30;
		public const Int32 LENGTH_POSTAL_ZIP = 9;
		public const Int32 LENGTH_PHONE1 = 25;
		public const Int32 LENGTH_PHONE2 = 25;
		public const Int32 LENGTH_SIN = 9;
		public const Int32 LENGTH_ROE_CODE = 1;
		public const Int32 LENGTH_RPP_REG_NO = 7;
		public const Int32 LENGTH_EMP_CODE = 2;
        public const int LENGTH_EMAIL = 50;

		/// <summary>
		/// Maps each province code to a resource string ID. It stays null until the first
		/// GetProvNameByTaxNumber call, which builds it once; later calls reuse it.
		/// </summary>
		private static Dictionary<int, string> m_provNameStringIDs;
		/// <summary>
		/// Caches province names already resolved, one entry per code, filled only when a code is
		/// first requested. This dictionary holds English texts; the one below holds the
		/// non-English texts. UseEnglish picks between them on every call.
		/// </summary>
		private static Dictionary<int, string> m_provNameByNumber = new Dictionary<int, string>();
		private static Dictionary<int, string> m_provNameByNumberFr = new Dictionary<int, string>();

		#region Public Methods

		/// <summary>
		/// Returns the display name of a province code in the current language. On a cache miss the
		/// text is fetched with SimplyLanguage.GetString, using "Prov" and the code's resource ID,
		/// and then stored. A code outside 0–12 has no resource ID, so the map indexer throws
		/// KeyNotFoundException and nothing is cached. The static dictionaries are filled lazily on
		/// first use.
		/// </summary>
		public static string GetProvNameByTaxNumber(int number)
		{
			// The null test makes this setup run once per process. Every later call skips straight
			// to choosing a cache.
			if (m_provNameStringIDs == null)
			{
				m_provNameStringIDs = new Dictionary<int, string>();
				m_provNameStringIDs.Add(ALTA, "ALBERTASTR");
				m_provNameStringIDs.Add(BC, "BRITCOLSTR");
				m_provNameStringIDs.Add(MANIT, "MANITOBASTR");
				m_provNameStringIDs.Add(NBRUNS, "NEWBRUNSSTR");
				m_provNameStringIDs.Add(NFLD, "NEWFOUNDSTR");
				m_provNameStringIDs.Add(NWT, "NORTHWTSTR");
				m_provNameStringIDs.Add(NVSCOT, "NOVASCSTR");
				m_provNameStringIDs.Add(ONT, "ONTARIOSTR");
				m_provNameStringIDs.Add(PEI, "PEISLESTR");
				m_provNameStringIDs.Add(QUE, "QUEBECSTR");
				m_provNameStringIDs.Add(SASK, "SASKATSTR");
				m_provNameStringIDs.Add(YUKON, "YUKONSTR");
				m_provNameStringIDs.Add(NNVT, "NUNAVUTSTR");
			}

			// Choosing the cache on every call means that after a language switch, names come from
			// the other dictionary. Texts resolved under the earlier language are not returned.
			Dictionary<int, string> provNameByNumber;
			if (SimplyLanguage.Instance.UseEnglish())
			{
				provNameByNumber = m_provNameByNumber;
			}
			else
			{
				provNameByNumber = m_provNameByNumberFr;
			}
			// Example: the first English request for code 7 finds no entry, so it fetches the
			// string for ONT's resource ID and stores it. A second request for 7 under English
			// returns the stored text without calling SimplyLanguage again.
			if (!provNameByNumber.ContainsKey(number))
			{
				provNameByNumber.Add(number, SimplyLanguage.Instance.GetString("Prov", m_provNameStringIDs[number]));
			}
			return provNameByNumber[number];
	}

		/// <summary>
		/// Sums the year-to-date amounts of benefit incomes for one employee. incomeSums must keep
		/// each employee's entries next to each other, and start must point at this employee's
		/// first entry. The loop stops at the first entry with another EmpId, so entries for the
		/// same employee after a gap are never counted. Every element must be an IEmpIncomeSum; any
		/// other type becomes null through the as cast and throws on EmpId.
		/// </summary>
		public static double CalcBenefitsYtd(IList incomeSums, int start, int employeeID)
		{
			double dBenefits = 0.0;
			int i = start;
			// If start is at or past Count, or the entry at start belongs to another employee, the
			// body never runs and the result is 0.
			while (i < incomeSums.Count && (incomeSums[i] as IEmpIncomeSum).EmpId == employeeID)
			{
				IEmpIncomeSum incomeSum = incomeSums[i++] as IEmpIncomeSum;
				// && binds tighter than ||, so an entry counts if it is the built-in benefit
				// income, or a user-defined income whose class is BENEFITS. Example: for employee
				// 5, benefit 120.00, regular 900.00 and a user-defined BENEFITS income 30.00,
				// followed by an entry for employee 6, give 150.00.
				if (incomeSum.IncomeID == (int)SimplyIncomeID.IID_BENEFIT ||
					IncomePrlSettings.Instance.IsUserDefinedIncome(incomeSum.IncomeID) &&
					IncomePrlSettings.Instance.GetIncomeClassTypeByID(incomeSum.IncomeID) ==
						INCOME_CLASS.BENEFITS)
				{
					dBenefits += incomeSum.AmountYTD;
				}
			}
			// The total is passed through MiscDll.DiscardDecs with 2 before it is returned. Every
			// calculation helper in this class does the same with its result.
			return MiscDll.DiscardDecs(dBenefits, 2);
		}

		/// <summary>
		/// Runs the same contiguous scan as CalcBenefitsYtd, but over deduction sums, so the same
		/// grouping and start-index rules apply. Example: CPP 50, EMPLOYERMATCH1 20 and any other
		/// deduction of 35 for the same employee give 35, because only the last passes
		/// IsWithHeldDeduct.
		/// </summary>
		public static double CalcHeldYtd(IList deductSums, int start, int employeeID)
		{
			double dHeld = 0.0;
			int i = start;
			while (i < deductSums.Count && (deductSums[i] as IEmpDeductSum).EmpId == employeeID)
			{
				IEmpDeductSum deductSum = deductSums[i++] as IEmpDeductSum;
				if (IsWithHeldDeduct(deductSum.DeductID))
				{
					dHeld += deductSum.AmountYTD;
				}
			}
			return MiscDll.DiscardDecs(dHeld, 2);
		}

		/// <summary>
		/// Rejects exactly three IDs: the two employer match deductions and CPP. It accepts every
		/// other ID, including values that match no known deduction.
		/// </summary>
		public static bool IsWithHeldDeduct(int deductID)
		{
			if (deductID == (int)SimplyDeductID.DID_EMPLOYERMATCH1 ||
				deductID == (int)SimplyDeductID.DID_EMPLOYERMATCH2 ||
				deductID == (int)SimplyDeductID.DID_CPP)
				return false;

			return true;
		}

		/// <summary>
		/// Computes the year-to-date gross from this employee's contiguous run in incomeSums. It
		/// counts only IDs accepted by IncludeInGross whose income class is not REIMBURSEMENT. The
		/// built-in regular income is not in IncludeInGross, so it never adds to this total. sum is
		/// read only for the tip addition below.
		/// </summary>
		public static double CalcGrossYtd(int empID, short provNum, IList incomeSums, PayrollSumBase sum, int start)
		{
			double dGross = 0d;

			int i = start;
			while (i < incomeSums.Count && (incomeSums[i] as IEmpIncomeSum).EmpId == empID)
			{
				IEmpIncomeSum incomeSum = incomeSums[i++] as IEmpIncomeSum;
				// Example: benefit 100, vacation 200, regular 1000 and a user-defined
				// REIMBURSEMENT income 50 give 300. The regular income fails IncludeInGross, and
				// the reimbursement passes IncludeInGross but fails the class test.
				if (IncludeInGross(incomeSum.IncomeID) &&
					IncomePrlSettings.Instance.GetIncomeClassTypeByID(incomeSum.IncomeID) !=
					INCOME_CLASS.REIMBURSEMENT)
				{
					dGross += incomeSum.AmountYTD;
				}
			}

			// QTipFederalTaxTip is added only when the company tracks these tips and provNum is
			// QUE. For any other code, or with tracking off, sum is not touched at all.
			if (TrackQTips(provNum))
			{
				dGross += sum.QTipFederalTaxTip;
			}
			return MiscDll.DiscardDecs(dGross, 2);
		}

		/// <summary>
		/// Derives the paid amount from the gross. It takes CalcGrossYtd, removes the benefits
		/// found by CalcBenefitsYtd, and removes sum.CalcQueTipsYtd when tracking is on. It then
		/// adds back the regular income and the user-defined reimbursements that the gross leaves
		/// out. The income list is walked three times from the same start, so the grouping rules of
		/// the helpers apply to each pass.
		/// </summary>
		public static double CalcGrossPaidYtd(int empID, short provNum, IList incomeSums, PayrollSumBase sum, int start)
		{
			double dGross = 0d;
			double dGrossCompared = 0d;
			double dGrossPaid = 0d;

			// Both helper results have already been passed through DiscardDecs, so the subtraction
			// works on those values, and the final result is passed through it again.
			dGrossCompared = CalcGrossYtd(empID, provNum, incomeSums, sum, start);
			dGross = CalcBenefitsYtd(incomeSums, start, empID);
			dGrossPaid = dGrossCompared - dGross;

			// This test reads only the company setting, not provNum. When tracking is on, the tip
			// subtraction applies for every province code. The tip addition inside CalcGrossYtd,
			// by contrast, also needs QUE.
			if (CompPayroll.Instance.TrackQTip)
			{
				dGrossPaid -= sum.CalcQueTipsYtd();
			}

			int i = start;
			while (i < incomeSums.Count && (incomeSums[i] as IEmpIncomeSum).EmpId == empID)
			{
				IEmpIncomeSum incomeSum = incomeSums[i++] as IEmpIncomeSum;
				// Regular income counts only when sum is the PayrollSum subtype; for any other
				// PayrollSumBase it is left out. Using the entries from CalcGrossYtd's example
				// with a PayrollSum and tracking off: gross 300 minus benefits 100 gives 200, then
				// adding regular 1000 and reimbursement 50 gives 1250.
				if ((incomeSum.IncomeID == (int)SimplyIncomeID.IID_REGULAR && sum is PayrollSum) ||
					(IncomePrlSettings.Instance.IsUserDefinedIncome(incomeSum.IncomeID) &&
					IncomePrlSettings.Instance.GetIncomeClassTypeByID(incomeSum.IncomeID) ==
						INCOME_CLASS.REIMBURSEMENT))
				{
					dGrossPaid += incomeSum.AmountYTD;
				}
			}
			return MiscDll.DiscardDecs(dGrossPaid, 2);
		}

		/// <summary>
		/// Hands the base class the employee list-record manager singleton.
		/// </summary>
		protected override ListRecMgr ListRecManager
		{
			get { return EmployeeListRecMgr.Instance; }
		}

		/// <summary>
		/// True only when the company setting is on and the code equals QUE (9). For example,
		/// provNum 7 gives false whatever the setting.
		/// </summary>
		public static bool TrackQTips(short provNum)
		{
			return CompPayroll.Instance.TrackQTip && provNum == QUE;
		}

		/// <summary>
		/// Instance forms of the two gross calculations. They pass this entity's ID and ProvNum to
		/// the static versions, so incomeSums must hold this employee's run starting at start, and
		/// a ProvNum change changes the tip handling.
		/// </summary>
		public double CalcGrossYtd(IList incomeSums, PayrollSumBase sum, int start)
		{
			return CalcGrossYtd(this.ID, this.ProvNum, incomeSums, sum, start);
		}

		public double CalcGrossPaidYtd(IList incomeSums, PayrollSumBase sum, int start)
		{
			return CalcGrossPaidYtd(this.ID, this.ProvNum, incomeSums, sum, start);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// An employee counts as terminated from the Term date itself: Term equal to the session
		/// date already returns true, and a later date returns false. With a null Term the null
		/// check returns false; the lifted &lt;= on DateTime? would give the same result.
		/// </summary>
		public bool IsTerminated()
		{
			return
				Term != null && Term <= CompShared.Instance.SessionDate;
		}

		/// <summary>
		/// Accepts five built-in income IDs plus every user-defined income, whatever its class. The
		/// class filter is applied by the callers. The built-in regular income is not in this set,
		/// which is why CalcGrossPaidYtd adds it separately.
		/// </summary>
		private static bool IncludeInGross(int incID)
		{
			return (incID == (int)SimplyIncomeID.IID_FEDTAXTIP ||
				incID == (int)SimplyIncomeID.IID_PROVTAXTIP ||
				incID == (int)SimplyIncomeID.IID_QUEBEC_TIPS ||
				incID == (int)SimplyIncomeID.IID_BENEFIT ||
				incID == (int)SimplyIncomeID.IID_VACATION ||
				IncomePrlSettings.Instance.IsUserDefinedIncome(incID));
		}
		#endregion Private Methods

		#region ctors

		/// <summary>
		/// Every constructor sets MergeRule to TableMergeRule.Reject after the base constructor has
		/// run, so no construction path leaves a different merge rule in place.
		/// </summary>
		public Employee()
			: base()
		{
            MergeRule = TableMergeRule.Reject;
        }

		public Employee(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.Reject;
		}

		/// <summary>
		/// Attaches the caller's EmployeeDHO before MergeRule is set. The object must be an
		/// EmployeeDHO, because MyDHO casts DHO to that type on every property access.
		/// </summary>
		public Employee(ITracksChanges parent, string parentPropertyName, EmployeeDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
            MergeRule = TableMergeRule.Reject;
		}

		/// <summary>
		/// Implicitly calls the parameterless base constructor and writes id straight into the DHO,
		/// with no PrePropertySet or PostPropertySet. Nothing is loaded here. The other fields keep
		/// whatever a new DHO holds until Load() reads the record for MyDHO.ID.
		/// </summary>
		public Employee(int id)
		{
			MyDHO.ID = id;
            MergeRule = TableMergeRule.Reject;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Typed view of the inherited DHO. If the DHO is some other type, this cast throws
		/// InvalidCastException, and every property getter and setter raises it.
		/// </summary>
		protected EmployeeDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (EmployeeDHO)DHO; }
		}

		/// <summary>
		/// Reads the DHO key as an integer key. The explicit cast throws InvalidCastException if
		/// the DHO holds a key of another type.
		/// </summary>
		public KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (KeyInfo<int>)MyDHO.Key; }
		}

		/// <summary>
		/// Returns the EmployeeDLO singleton, the same object that the static query and delete
		/// methods below call directly.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return EmployeeDLO.Instance; }
		}

		/// <summary>
		/// Overridden only to attach the 52-character limit. Both accessors defer to the base
		/// property, so Name's change tracking is whatever the base setter does.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_NAME)]
		public override string Name
		{
			get
			{
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

		/// <summary>
		/// Each persisted field uses this setter pattern. An equal value returns at once with no
		/// notifications. Otherwise PrePropertySet receives the name, old value and new value, then
		/// the DHO is updated. PostPropertySet sits in a finally block, so it runs even when the
		/// DHO assignment throws, and the exception still propagates afterwards.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_STREET1)]
		public virtual string Street1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Street1; }
			set
			{
				// For strings, != compares values ordinally, so a change in letter case alone
				// counts as a change and raises both notifications.
				if (Street1 != value)
				{
					// The old value is read through the getter before the DHO is written, so
					// PrePropertySet sees the value from before the change.
					PrePropertySet("Street1", Street1, value);
					try
					{
						MyDHO.Street1 = value;
					}
					finally
					{
						PostPropertySet("Street1", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_STREET2)]
		public virtual string Street2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Street2; }
			set
			{
				if (Street2 != value)
				{
					PrePropertySet("Street2", Street2, value);
					try
					{
						MyDHO.Street2 = value;
					}
					finally
					{
						PostPropertySet("Street2", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_CITY)]
		public virtual string City
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.City; }
			set
			{
				if (City != value)
				{
					PrePropertySet("City", City, value);
					try
					{
						MyDHO.City = value;
					}
					finally
					{
						PostPropertySet("City", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_PROV_STATE)]
		public virtual string ProvState
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ProvState; }
			set
			{
				if (ProvState != value)
				{
					PrePropertySet("ProvState", ProvState, value);
					try
					{
						MyDHO.ProvState = value;
					}
					finally
					{
						PostPropertySet("ProvState", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_COUNTRY)]
		public virtual string Country
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Country; }
			set
			{
				if (Country != value)
				{
					PrePropertySet("Country", Country, value);
					try
					{
						MyDHO.Country = value;
					}
					finally
					{
						PostPropertySet("Country", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_POSTAL_ZIP)]
		public virtual string PostalZip
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.PostalZip; }
			set
			{
				if (PostalZip != value)
				{
					PrePropertySet("PostalZip", PostalZip, value);
					try
					{
						MyDHO.PostalZip = value;
					}
					finally
					{
						PostPropertySet("PostalZip", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_PHONE1)]
		public virtual string Phone1
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Phone1; }
			set
			{
				if (Phone1 != value)
				{
					PrePropertySet("Phone1", Phone1, value);
					try
					{
						MyDHO.Phone1 = value;
					}
					finally
					{
						PostPropertySet("Phone1", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_PHONE2)]
		public virtual string Phone2
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Phone2; }
			set
			{
				if (Phone2 != value)
				{
					PrePropertySet("Phone2", Phone2, value);
					try
					{
						MyDHO.Phone2 = value;
					}
					finally
					{
						PostPropertySet("Phone2", value);
					}
				}
			}
		}

		/// <summary>
		/// DateTime? comparison is lifted. Two nulls are equal and raise nothing, while null
		/// against any date, or two different dates, counts as a change.
		/// </summary>
		public virtual DateTime? Birth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Birth; }
			set
			{
				if (Birth != value)
				{
					PrePropertySet("Birth", Birth, value);
					try
					{
						MyDHO.Birth = value;
					}
					finally
					{
						PostPropertySet("Birth", value);
					}
				}
			}
		}

		/// <summary>
		/// The setter accepts any date or null. It does not check the date against Birth or Term.
		/// </summary>
		public virtual DateTime? Hire
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Hire; }
			set
			{
				if (Hire != value)
				{
					PrePropertySet("Hire", Hire, value);
					try
					{
						MyDHO.Hire = value;
					}
					finally
					{
						PostPropertySet("Hire", value);
					}
				}
			}
		}

		/// <summary>
		/// Setting an empty string where null was stored counts as a change, because != tells null
		/// apart from an empty string. The declared limit is 9 characters.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SIN)]
		public virtual string SIN
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.SIN; }
			set
			{
				if (SIN != value)
				{
					PrePropertySet("SIN", SIN, value);
					try
					{
						MyDHO.SIN = value;
					}
					finally
					{
						PostPropertySet("SIN", value);
					}
				}
			}
		}

		/// <summary>
		/// Expected to hold one of the codes 0–12 declared above, although this setter accepts any
		/// short. TrackQTips and both instance gross calculations read it, and
		/// GetProvNameByTaxNumber throws for any value outside that range.
		/// </summary>
		public virtual short ProvNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ProvNum; }
			set
			{
				if (ProvNum != value)
				{
					PrePropertySet("ProvNum", ProvNum, value);
					try
					{
						MyDHO.ProvNum = value;
					}
					finally
					{
						PostPropertySet("ProvNum", value);
					}
				}
			}
		}

		/// <summary>
		/// double equality is exact. Assigning 0.1 + 0.2 over a stored 0.3 counts as a change,
		/// because the two doubles differ in their last bits. A NaN value never equals itself, so
		/// each assignment of NaN raises the notifications again.
		/// </summary>
		public virtual double TD1Amt
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TD1Amt; }
			set
			{
				if (TD1Amt != value)
				{
					PrePropertySet("TD1Amt", TD1Amt, value);
					try
					{
						MyDHO.TD1Amt = value;
					}
					finally
					{
						PostPropertySet("TD1Amt", value);
					}
				}
			}
		}

		public virtual double ProvClaim
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ProvClaim; }
			set
			{
				if (ProvClaim != value)
				{
					PrePropertySet("ProvClaim", ProvClaim, value);
					try
					{
						MyDHO.ProvClaim = value;
					}
					finally
					{
						PostPropertySet("ProvClaim", value);
					}
				}
			}
		}

		public virtual double ExtraTax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ExtraTax; }
			set
			{
				if (ExtraTax != value)
				{
					PrePropertySet("ExtraTax", ExtraTax, value);
					try
					{
						MyDHO.ExtraTax = value;
					}
					finally
					{
						PostPropertySet("ExtraTax", value);
					}
				}
			}
		}

		public virtual double EIRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EIRate; }
			set
			{
				if (EIRate != value)
				{
					PrePropertySet("EIRate", EIRate, value);
					try
					{
						MyDHO.EIRate = value;
					}
					finally
					{
						PostPropertySet("EIRate", value);
					}
				}
			}
		}

		/// <summary>
		/// bool fields skip the notifications whenever the same value is assigned again, so
		/// toggling a flag twice raises two pairs of calls.
		/// </summary>
		public virtual bool Insure
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Insure; }
			set
			{
				if (Insure != value)
				{
					PrePropertySet("Insure", Insure, value);
					try
					{
						MyDHO.Insure = value;
					}
					finally
					{
						PostPropertySet("Insure", value);
					}
				}
			}
		}

		public virtual bool Retain
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Retain; }
			set
			{
				if (Retain != value)
				{
					PrePropertySet("Retain", Retain, value);
					try
					{
						MyDHO.Retain = value;
					}
					finally
					{
						PostPropertySet("Retain", value);
					}
				}
			}
		}

		public virtual bool MemInTodo
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.MemInTodo; }
			set
			{
				if (MemInTodo != value)
				{
					PrePropertySet("MemInTodo", MemInTodo, value);
					try
					{
						MyDHO.MemInTodo = value;
					}
					finally
					{
						PostPropertySet("MemInTodo", value);
					}
				}
			}
		}

		/// <summary>
		/// Stored as a short with no range check in the setter. Any value, including negatives,
		/// reaches the DHO.
		/// </summary>
		public virtual short PayPeriod
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.PayPeriod; }
			set
			{
				if (PayPeriod != value)
				{
					PrePropertySet("PayPeriod", PayPeriod, value);
					try
					{
						MyDHO.PayPeriod = value;
					}
					finally
					{
						PostPropertySet("PayPeriod", value);
					}
				}
			}
		}

		public virtual DateTime? LastPaid
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LastPaid; }
			set
			{
				if (LastPaid != value)
				{
					PrePropertySet("LastPaid", LastPaid, value);
					try
					{
						MyDHO.LastPaid = value;
					}
					finally
					{
						PostPropertySet("LastPaid", value);
					}
				}
			}
		}

		public virtual double FedIndex
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.FedIndex; }
			set
			{
				if (FedIndex != value)
				{
					PrePropertySet("FedIndex", FedIndex, value);
					try
					{
						MyDHO.FedIndex = value;
					}
					finally
					{
						PostPropertySet("FedIndex", value);
					}
				}
			}
		}

		public virtual double ProvIndex
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ProvIndex; }
			set
			{
				if (ProvIndex != value)
				{
					PrePropertySet("ProvIndex", ProvIndex, value);
					try
					{
						MyDHO.ProvIndex = value;
					}
					finally
					{
						PostPropertySet("ProvIndex", value);
					}
				}
			}
		}

		public virtual bool WageExp
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.WageExp; }
			set
			{
				if (WageExp != value)
				{
					PrePropertySet("WageExp", WageExp, value);
					try
					{
						MyDHO.WageExp = value;
					}
					finally
					{
						PostPropertySet("WageExp", value);
					}
				}
			}
		}

		public virtual int AcWageExp
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.AcWageExp; }
			set
			{
				if (AcWageExp != value)
				{
					PrePropertySet("AcWageExp", AcWageExp, value);
					try
					{
						MyDHO.AcWageExp = value;
					}
					finally
					{
						PostPropertySet("AcWageExp", value);
					}
				}
			}
		}

		/// <summary>
		/// IsTerminated compares this date with the session date from CompShared. Setting it to
		/// null makes IsTerminated return false, and setting it to the session date makes it return
		/// true.
		/// </summary>
		public virtual DateTime? Term
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Term; }
			set
			{
				if (Term != value)
				{
					PrePropertySet("Term", Term, value);
					try
					{
						MyDHO.Term = value;
					}
					finally
					{
						PostPropertySet("Term", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_ROE_CODE)]
		public virtual string ROECode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ROECode; }
			set
			{
				if (ROECode != value)
				{
					PrePropertySet("ROECode", ROECode, value);
					try
					{
						MyDHO.ROECode = value;
					}
					finally
					{
						PostPropertySet("ROECode", value);
					}
				}
			}
		}

		public virtual int DpWageExp
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DpWageExp; }
			set
			{
				if (DpWageExp != value)
				{
					PrePropertySet("DpWageExp", DpWageExp, value);
					try
					{
						MyDHO.DpWageExp = value;
					}
					finally
					{
						PostPropertySet("DpWageExp", value);
					}
				}
			}
		}

		public virtual int DfltDptId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DfltDptId; }
			set
			{
				if (DfltDptId != value)
				{
					PrePropertySet("DfltDptId", DfltDptId, value);
					try
					{
						MyDHO.DfltDptId = value;
					}
					finally
					{
						PostPropertySet("DfltDptId", value);
					}
				}
			}
		}

		public virtual int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CompId; }
			set
			{
				if (CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						PostPropertySet("CompId", value);
					}
				}
			}
		}

		public virtual bool DirectDep
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DirectDep; }
			set
			{
				if (DirectDep != value)
				{
					PrePropertySet("DirectDep", DirectDep, value);
					try
					{
						MyDHO.DirectDep = value;
					}
					finally
					{
						PostPropertySet("DirectDep", value);
					}
				}
			}
		}

		/// <summary>
		/// The groups A through E each have a Trk, Max and Clr member using the same setter
		/// pattern. Each member is stored on its own; no setter here relates a Trk value to its
		/// Max.
		/// </summary>
		public virtual double EmpEtHrs
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtHrs; }
			set
			{
				if (EmpEtHrs != value)
				{
					PrePropertySet("EmpEtHrs", EmpEtHrs, value);
					try
					{
						MyDHO.EmpEtHrs = value;
					}
					finally
					{
						PostPropertySet("EmpEtHrs", value);
					}
				}
			}
		}

		public virtual double EmpEtATrk
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtATrk; }
			set
			{
				if (EmpEtATrk != value)
				{
					PrePropertySet("EmpEtATrk", EmpEtATrk, value);
					try
					{
						MyDHO.EmpEtATrk = value;
					}
					finally
					{
						PostPropertySet("EmpEtATrk", value);
					}
				}
			}
		}

		public virtual double EmpEtAMax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtAMax; }
			set
			{
				if (EmpEtAMax != value)
				{
					PrePropertySet("EmpEtAMax", EmpEtAMax, value);
					try
					{
						MyDHO.EmpEtAMax = value;
					}
					finally
					{
						PostPropertySet("EmpEtAMax", value);
					}
				}
			}
		}

		public virtual bool EmpEtAClr
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtAClr; }
			set
			{
				if (EmpEtAClr != value)
				{
					PrePropertySet("EmpEtAClr", EmpEtAClr, value);
					try
					{
						MyDHO.EmpEtAClr = value;
					}
					finally
					{
						PostPropertySet("EmpEtAClr", value);
					}
				}
			}
		}

		public virtual double EmpEtBTrk
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtBTrk; }
			set
			{
				if (EmpEtBTrk != value)
				{
					PrePropertySet("EmpEtBTrk", EmpEtBTrk, value);
					try
					{
						MyDHO.EmpEtBTrk = value;
					}
					finally
					{
						PostPropertySet("EmpEtBTrk", value);
					}
				}
			}
		}

		public virtual double EmpEtBMax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtBMax; }
			set
			{
				if (EmpEtBMax != value)
				{
					PrePropertySet("EmpEtBMax", EmpEtBMax, value);
					try
					{
						MyDHO.EmpEtBMax = value;
					}
					finally
					{
						PostPropertySet("EmpEtBMax", value);
					}
				}
			}
		}

		public virtual bool EmpEtBClr
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtBClr; }
			set
			{
				if (EmpEtBClr != value)
				{
					PrePropertySet("EmpEtBClr", EmpEtBClr, value);
					try
					{
						MyDHO.EmpEtBClr = value;
					}
					finally
					{
						PostPropertySet("EmpEtBClr", value);
					}
				}
			}
		}

		public virtual double EmpEtCTrk
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtCTrk; }
			set
			{
				if (EmpEtCTrk != value)
				{
					PrePropertySet("EmpEtCTrk", EmpEtCTrk, value);
					try
					{
						MyDHO.EmpEtCTrk = value;
					}
					finally
					{
						PostPropertySet("EmpEtCTrk", value);
					}
				}
			}
		}

		public virtual double EmpEtCMax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtCMax; }
			set
			{
				if (EmpEtCMax != value)
				{
					PrePropertySet("EmpEtCMax", EmpEtCMax, value);
					try
					{
						MyDHO.EmpEtCMax = value;
					}
					finally
					{
						PostPropertySet("EmpEtCMax", value);
					}
				}
			}
		}

		public virtual bool EmpEtCClr
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtCClr; }
			set
			{
				if (EmpEtCClr != value)
				{
					PrePropertySet("EmpEtCClr", EmpEtCClr, value);
					try
					{
						MyDHO.EmpEtCClr = value;
					}
					finally
					{
						PostPropertySet("EmpEtCClr", value);
					}
				}
			}
		}

		public virtual double EmpEtDTrk
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtDTrk; }
			set
			{
				if (EmpEtDTrk != value)
				{
					PrePropertySet("EmpEtDTrk", EmpEtDTrk, value);
					try
					{
						MyDHO.EmpEtDTrk = value;
					}
					finally
					{
						PostPropertySet("EmpEtDTrk", value);
					}
				}
			}
		}

		public virtual double EmpEtDMax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtDMax; }
			set
			{
				if (EmpEtDMax != value)
				{
					PrePropertySet("EmpEtDMax", EmpEtDMax, value);
					try
					{
						MyDHO.EmpEtDMax = value;
					}
					finally
					{
						PostPropertySet("EmpEtDMax", value);
					}
				}
			}
		}

		public virtual bool EmpEtDClr
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtDClr; }
			set
			{
				if (EmpEtDClr != value)
				{
					PrePropertySet("EmpEtDClr", EmpEtDClr, value);
					try
					{
						MyDHO.EmpEtDClr = value;
					}
					finally
					{
						PostPropertySet("EmpEtDClr", value);
					}
				}
			}
		}

		public virtual double EmpEtETrk
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtETrk; }
			set
			{
				if (EmpEtETrk != value)
				{
					PrePropertySet("EmpEtETrk", EmpEtETrk, value);
					try
					{
						MyDHO.EmpEtETrk = value;
					}
					finally
					{
						PostPropertySet("EmpEtETrk", value);
					}
				}
			}
		}

		public virtual double EmpEtEMax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtEMax; }
			set
			{
				if (EmpEtEMax != value)
				{
					PrePropertySet("EmpEtEMax", EmpEtEMax, value);
					try
					{
						MyDHO.EmpEtEMax = value;
					}
					finally
					{
						PostPropertySet("EmpEtEMax", value);
					}
				}
			}
		}

		public virtual bool EmpEtEClr
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpEtEClr; }
			set
			{
				if (EmpEtEClr != value)
				{
					PrePropertySet("EmpEtEClr", EmpEtEClr, value);
					try
					{
						MyDHO.EmpEtEClr = value;
					}
					finally
					{
						PostPropertySet("EmpEtEClr", value);
					}
				}
			}
		}

		/// <summary>
		/// Five parallel values, A through E, each stored independently with the exact double
		/// comparison described for TD1Amt.
		/// </summary>
		public virtual double DefUDExpA
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DefUDExpA; }
			set
			{
				if (DefUDExpA != value)
				{
					PrePropertySet("DefUDExpA", DefUDExpA, value);
					try
					{
						MyDHO.DefUDExpA = value;
					}
					finally
					{
						PostPropertySet("DefUDExpA", value);
					}
				}
			}
		}

		public virtual double DefUDExpB
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DefUDExpB; }
			set
			{
				if (DefUDExpB != value)
				{
					PrePropertySet("DefUDExpB", DefUDExpB, value);
					try
					{
						MyDHO.DefUDExpB = value;
					}
					finally
					{
						PostPropertySet("DefUDExpB", value);
					}
				}
			}
		}

		public virtual double DefUDExpC
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DefUDExpC; }
			set
			{
				if (DefUDExpC != value)
				{
					PrePropertySet("DefUDExpC", DefUDExpC, value);
					try
					{
						MyDHO.DefUDExpC = value;
					}
					finally
					{
						PostPropertySet("DefUDExpC", value);
					}
				}
			}
		}

		public virtual double DefUDExpD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DefUDExpD; }
			set
			{
				if (DefUDExpD != value)
				{
					PrePropertySet("DefUDExpD", DefUDExpD, value);
					try
					{
						MyDHO.DefUDExpD = value;
					}
					finally
					{
						PostPropertySet("DefUDExpD", value);
					}
				}
			}
		}

		public virtual double DefUDExpE
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DefUDExpE; }
			set
			{
				if (DefUDExpE != value)
				{
					PrePropertySet("DefUDExpE", DefUDExpE, value);
					try
					{
						MyDHO.DefUDExpE = value;
					}
					finally
					{
						PostPropertySet("DefUDExpE", value);
					}
				}
			}
		}

		public virtual bool CPPExempt
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CPPExempt; }
			set
			{
				if (CPPExempt != value)
				{
					PrePropertySet("CPPExempt", CPPExempt, value);
					try
					{
						MyDHO.CPPExempt = value;
					}
					finally
					{
						PostPropertySet("CPPExempt", value);
					}
				}
			}
		}

		public virtual int JobCatId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.JobCatId; }
			set
			{
				if (JobCatId != value)
				{
					PrePropertySet("JobCatId", JobCatId, value);
					try
					{
						MyDHO.JobCatId = value;
					}
					finally
					{
						PostPropertySet("JobCatId", value);
					}
				}
			}
		}

		public virtual short LangPref
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LangPref; }
			set
			{
				if (LangPref != value)
				{
					PrePropertySet("LangPref", LangPref, value);
					try
					{
						MyDHO.LangPref = value;
					}
					finally
					{
						PostPropertySet("LangPref", value);
					}
				}
			}
		}

		/// <summary>
		/// This is an ordinary tracked field here. Merge compares it like every other field, so it
		/// can raise a conflict if it was changed both locally and on disk.
		/// </summary>
		public virtual int ModVer
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ModVer; }
			set
			{
				if (ModVer != value)
				{
					PrePropertySet("ModVer", ModVer, value);
					try
					{
						MyDHO.ModVer = value;
					}
					finally
					{
						PostPropertySet("ModVer", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_RPP_REG_NO)]
		public virtual string RPPRegNo
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.RPPRegNo; }
			set
			{
				if (RPPRegNo != value)
				{
					PrePropertySet("RPPRegNo", RPPRegNo, value);
					try
					{
						MyDHO.RPPRegNo = value;
					}
					finally
					{
						PostPropertySet("RPPRegNo", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_EMP_CODE)]
		public virtual string EmpCode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpCode; }
			set
			{
				if (EmpCode != value)
				{
					PrePropertySet("EmpCode", EmpCode, value);
					try
					{
						MyDHO.EmpCode = value;
					}
					finally
					{
						PostPropertySet("EmpCode", value);
					}
				}
			}
		}

		public virtual double PenAdj
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.PenAdj; }
			set
			{
				if (PenAdj != value)
				{
					PrePropertySet("PenAdj", PenAdj, value);
					try
					{
						MyDHO.PenAdj = value;
					}
					finally
					{
						PostPropertySet("PenAdj", value);
					}
				}
			}
		}

		public virtual short AdrProvCD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.AdrProvCD; }
			set
			{
				if (AdrProvCD != value)
				{
					PrePropertySet("AdrProvCD", AdrProvCD, value);
					try
					{
						MyDHO.AdrProvCD = value;
					}
					finally
					{
						PostPropertySet("AdrProvCD", value);
					}
				}
			}
		}

		public virtual int ExpGrpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ExpGrpId; }
			set
			{
				if (ExpGrpId != value)
				{
					PrePropertySet("ExpGrpId", ExpGrpId, value);
					try
					{
						MyDHO.ExpGrpId = value;
					}
					finally
					{
						PostPropertySet("ExpGrpId", value);
					}
				}
			}
		}

		public virtual bool QpipIns
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.QpipIns; }
			set
			{
				if (QpipIns != value)
				{
					PrePropertySet("QpipIns", QpipIns, value);
					try
					{
						MyDHO.QpipIns = value;
					}
					finally
					{
						PostPropertySet("QpipIns", value);
					}
				}
			}
		}

		public virtual bool VacOnVac
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.VacOnVac; }
			set
			{
				if (VacOnVac != value)
				{
					PrePropertySet("VacOnVac", VacOnVac, value);
					try
					{
						MyDHO.VacOnVac = value;
					}
					finally
					{
						PostPropertySet("VacOnVac", value);
					}
				}
			}
		}

		public virtual double AdditionalQueTax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.AdditionalQueTax; }
			set
			{
				if (AdditionalQueTax != value)
				{
					PrePropertySet("AdditionalQueTax", AdditionalQueTax, value);
					try
					{
						MyDHO.AdditionalQueTax = value;
					}
					finally
					{
						PostPropertySet("AdditionalQueTax", value);
					}
				}
			}
		}

        /// <summary>
        /// Declared limit of 50 characters. It is the last field that Merge compares before
        /// PerformSpecialMerging.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_EMAIL)]
        public virtual string Email
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Email; }
            set
            {
                if (Email != value)
                {
                    PrePropertySet("Email", Email, value);
                    try
                    {
                        MyDHO.Email = value;
                    }
                    finally
                    {
                        PostPropertySet("Email", value);
                    }
                }
            }
        }
        #endregion Public Properties

        #region EntityDLO Overrides

        /// <summary>
        /// These three overrides call EmployeeDLO directly on the global operation. Unlike the
        /// static query methods, they do not catch DatabaseException, so database errors reach the
        /// caller whether or not a transaction is open.
        /// </summary>
        public override int LockNextPID()
        {
            return EmployeeDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return EmployeeDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return EmployeeDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        #region Entity Overrides

        /// <summary>
        /// Returns a new, unloaded Employee; no field of this instance is copied into it.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new Employee();
        }

        /// <summary>
        /// This must stay an EmployeeDHO, since MyDHO casts DHO to that type and would otherwise
        /// throw on the first property access.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new EmployeeDHO();
        }

		#region Loading/Deleting Overrides
		/// <summary>
		/// Reloads using the id already in the DHO, as set by Employee(int) or a previous load.
		/// </summary>
		public override bool Load()
		{
			bool result = Load(MyDHO.ID);
			if (result)
			{
				// Load(int) already makes this empty-name PostPropertySet call on success, so a
				// successful Load() makes it twice.
				PostPropertySet("", null);
			}
			return result;
		}

		/// <summary>
		/// Wraps the id in an integer key and hands it to the inherited key-based overload.
		/// </summary>
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}
		#endregion Loading/Deleting Overrides

		#region Internal Logic Methods

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// After the base reset, sets ID to 0 and Name to empty by writing the DHO directly. This
		/// bypasses the property setters, so neither PrePropertySet nor PostPropertySet fires for
		/// these two fields.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.ID = 0;
			MyDHO.Name = string.Empty;
		}

		/// <summary>
		/// Reconciles this entity with a copy read from disk, one field at a time in a fixed order.
		/// For each field, the original value is the one recorded before local edits; if none is
		/// recorded, the current value stands in, so the field is treated as locally unchanged.
		/// When disk differs from the original: if an original was recorded and the current value
		/// also differs from disk, both sides changed and MergePropertyException is thrown.
		/// Otherwise the disk value is assigned.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{

			Employee otherEntity = fromDisk as Employee;
			// Anything that is not an Employee, including null, is rejected before any field is
			// read or written.
			if (otherEntity == null)
			{
				throw new MergePropertyException("Employee", "none", this, null);
			}

			object originalFieldValue;
			bool hasOriginal;

			// Worked cases for ID: original 5, current 5, disk 7 takes 7. Original 5, current 6,
			// disk 7 throws. Original 5, current 7, disk 7 reassigns 7. Original and disk both 5
			// leave the current value as it is, whatever it holds.
			hasOriginal = GetOriginalFieldValue("ID", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ID;
			}
			// Object.Equals compares boxed values by type and value, so a boxed int 5 equals
			// another boxed int 5, and two nulls count as equal.
			if (!Object.Equals(originalFieldValue, otherEntity.ID))
			{
				if (hasOriginal && !Object.Equals(ID, otherEntity.ID))
				{
					throw new MergePropertyException("Employee", "ID", ID, otherEntity.ID);
				}
				// The assignment goes through the property setter, so PrePropertySet and
				// PostPropertySet fire for every field taken from disk. When the current value
				// already equals the disk value, the setter's equality check turns the assignment
				// into a no-op.
				ID = otherEntity.ID;
			}

			hasOriginal = GetOriginalFieldValue("Name", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Name;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Name))
			{
				if (hasOriginal && !Object.Equals(Name, otherEntity.Name))
				{
					throw new MergePropertyException("Employee", "Name", Name, otherEntity.Name);
				}
				Name = otherEntity.Name;
			}

			hasOriginal = GetOriginalFieldValue("Street1", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Street1;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Street1))
			{
				if (hasOriginal && !Object.Equals(Street1, otherEntity.Street1))
				{
					throw new MergePropertyException("Employee", "Street1", Street1, otherEntity.Street1);
				}
				Street1 = otherEntity.Street1;
			}

			hasOriginal = GetOriginalFieldValue("Street2", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Street2;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Street2))
			{
				if (hasOriginal && !Object.Equals(Street2, otherEntity.Street2))
				{
					throw new MergePropertyException("Employee", "Street2", Street2, otherEntity.Street2);
				}
				Street2 = otherEntity.Street2;
			}

			hasOriginal = GetOriginalFieldValue("City", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = City;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.City))
			{
				if (hasOriginal && !Object.Equals(City, otherEntity.City))
				{
					throw new MergePropertyException("Employee", "City", City, otherEntity.City);
				}
				City = otherEntity.City;
			}

			hasOriginal = GetOriginalFieldValue("ProvState", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ProvState;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ProvState))
			{
				if (hasOriginal && !Object.Equals(ProvState, otherEntity.ProvState))
				{
					throw new MergePropertyException("Employee", "ProvState", ProvState, otherEntity.ProvState);
				}
				ProvState = otherEntity.ProvState;
			}

			hasOriginal = GetOriginalFieldValue("Country", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Country;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Country))
			{
				if (hasOriginal && !Object.Equals(Country, otherEntity.Country))
				{
					throw new MergePropertyException("Employee", "Country", Country, otherEntity.Country);
				}
				Country = otherEntity.Country;
			}

			hasOriginal = GetOriginalFieldValue("PostalZip", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = PostalZip;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.PostalZip))
			{
				if (hasOriginal && !Object.Equals(PostalZip, otherEntity.PostalZip))
				{
					throw new MergePropertyException("Employee", "PostalZip", PostalZip, otherEntity.PostalZip);
				}
				PostalZip = otherEntity.PostalZip;
			}

			hasOriginal = GetOriginalFieldValue("Phone1", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Phone1;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Phone1))
			{
				if (hasOriginal && !Object.Equals(Phone1, otherEntity.Phone1))
				{
					throw new MergePropertyException("Employee", "Phone1", Phone1, otherEntity.Phone1);
				}
				Phone1 = otherEntity.Phone1;
			}

			hasOriginal = GetOriginalFieldValue("Phone2", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Phone2;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Phone2))
			{
				if (hasOriginal && !Object.Equals(Phone2, otherEntity.Phone2))
				{
					throw new MergePropertyException("Employee", "Phone2", Phone2, otherEntity.Phone2);
				}
				Phone2 = otherEntity.Phone2;
			}

			// A null original against a dated disk value counts as a difference. The disk date is
			// then taken, unless a recorded original exists and the current value also differs
			// from disk.
			hasOriginal = GetOriginalFieldValue("Birth", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Birth;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Birth))
			{
				if (hasOriginal && !Object.Equals(Birth, otherEntity.Birth))
				{
					throw new MergePropertyException("Employee", "Birth", Birth, otherEntity.Birth);
				}
				Birth = otherEntity.Birth;
			}

			hasOriginal = GetOriginalFieldValue("Hire", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Hire;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Hire))
			{
				if (hasOriginal && !Object.Equals(Hire, otherEntity.Hire))
				{
					throw new MergePropertyException("Employee", "Hire", Hire, otherEntity.Hire);
				}
				Hire = otherEntity.Hire;
			}

			hasOriginal = GetOriginalFieldValue("SIN", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = SIN;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.SIN))
			{
				if (hasOriginal && !Object.Equals(SIN, otherEntity.SIN))
				{
					throw new MergePropertyException("Employee", "SIN", SIN, otherEntity.SIN);
				}
				SIN = otherEntity.SIN;
			}

			// ProvNum is compared as a boxed short. Taking a new code from disk also changes what
			// TrackQTips and the province name lookup give for this employee.
			hasOriginal = GetOriginalFieldValue("ProvNum", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ProvNum;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ProvNum))
			{
				if (hasOriginal && !Object.Equals(ProvNum, otherEntity.ProvNum))
				{
					throw new MergePropertyException("Employee", "ProvNum", ProvNum, otherEntity.ProvNum);
				}
				ProvNum = otherEntity.ProvNum;
			}

			// Boxed doubles compare exactly, so even the smallest floating-point difference
			// between the original and disk counts as a change.
			hasOriginal = GetOriginalFieldValue("TD1Amt", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = TD1Amt;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.TD1Amt))
			{
				if (hasOriginal && !Object.Equals(TD1Amt, otherEntity.TD1Amt))
				{
					throw new MergePropertyException("Employee", "TD1Amt", TD1Amt, otherEntity.TD1Amt);
				}
				TD1Amt = otherEntity.TD1Amt;
			}

			hasOriginal = GetOriginalFieldValue("ProvClaim", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ProvClaim;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ProvClaim))
			{
				if (hasOriginal && !Object.Equals(ProvClaim, otherEntity.ProvClaim))
				{
					throw new MergePropertyException("Employee", "ProvClaim", ProvClaim, otherEntity.ProvClaim);
				}
				ProvClaim = otherEntity.ProvClaim;
			}

			hasOriginal = GetOriginalFieldValue("ExtraTax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ExtraTax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ExtraTax))
			{
				if (hasOriginal && !Object.Equals(ExtraTax, otherEntity.ExtraTax))
				{
					throw new MergePropertyException("Employee", "ExtraTax", ExtraTax, otherEntity.ExtraTax);
				}
				ExtraTax = otherEntity.ExtraTax;
			}

			hasOriginal = GetOriginalFieldValue("EIRate", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EIRate;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EIRate))
			{
				if (hasOriginal && !Object.Equals(EIRate, otherEntity.EIRate))
				{
					throw new MergePropertyException("Employee", "EIRate", EIRate, otherEntity.EIRate);
				}
				EIRate = otherEntity.EIRate;
			}

			hasOriginal = GetOriginalFieldValue("Insure", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Insure;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Insure))
			{
				if (hasOriginal && !Object.Equals(Insure, otherEntity.Insure))
				{
					throw new MergePropertyException("Employee", "Insure", Insure, otherEntity.Insure);
				}
				Insure = otherEntity.Insure;
			}

			hasOriginal = GetOriginalFieldValue("Retain", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Retain;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Retain))
			{
				if (hasOriginal && !Object.Equals(Retain, otherEntity.Retain))
				{
					throw new MergePropertyException("Employee", "Retain", Retain, otherEntity.Retain);
				}
				Retain = otherEntity.Retain;
			}

			hasOriginal = GetOriginalFieldValue("MemInTodo", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = MemInTodo;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.MemInTodo))
			{
				if (hasOriginal && !Object.Equals(MemInTodo, otherEntity.MemInTodo))
				{
					throw new MergePropertyException("Employee", "MemInTodo", MemInTodo, otherEntity.MemInTodo);
				}
				MemInTodo = otherEntity.MemInTodo;
			}

			hasOriginal = GetOriginalFieldValue("PayPeriod", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = PayPeriod;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.PayPeriod))
			{
				if (hasOriginal && !Object.Equals(PayPeriod, otherEntity.PayPeriod))
				{
					throw new MergePropertyException("Employee", "PayPeriod", PayPeriod, otherEntity.PayPeriod);
				}
				PayPeriod = otherEntity.PayPeriod;
			}

			hasOriginal = GetOriginalFieldValue("LastPaid", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = LastPaid;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.LastPaid))
			{
				if (hasOriginal && !Object.Equals(LastPaid, otherEntity.LastPaid))
				{
					throw new MergePropertyException("Employee", "LastPaid", LastPaid, otherEntity.LastPaid);
				}
				LastPaid = otherEntity.LastPaid;
			}

			// Inactive is not declared in this class, but it is merged in the same sequence as the
			// fields declared here, using the same conflict rule.
			hasOriginal = GetOriginalFieldValue("Inactive", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Inactive;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Inactive))
			{
				if (hasOriginal && !Object.Equals(Inactive, otherEntity.Inactive))
				{
					throw new MergePropertyException("Employee", "Inactive", Inactive, otherEntity.Inactive);
				}
				Inactive = otherEntity.Inactive;
			}

			hasOriginal = GetOriginalFieldValue("FedIndex", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = FedIndex;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.FedIndex))
			{
				if (hasOriginal && !Object.Equals(FedIndex, otherEntity.FedIndex))
				{
					throw new MergePropertyException("Employee", "FedIndex", FedIndex, otherEntity.FedIndex);
				}
				FedIndex = otherEntity.FedIndex;
			}

			hasOriginal = GetOriginalFieldValue("ProvIndex", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ProvIndex;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ProvIndex))
			{
				if (hasOriginal && !Object.Equals(ProvIndex, otherEntity.ProvIndex))
				{
					throw new MergePropertyException("Employee", "ProvIndex", ProvIndex, otherEntity.ProvIndex);
				}
				ProvIndex = otherEntity.ProvIndex;
			}

			hasOriginal = GetOriginalFieldValue("WageExp", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = WageExp;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.WageExp))
			{
				if (hasOriginal && !Object.Equals(WageExp, otherEntity.WageExp))
				{
					throw new MergePropertyException("Employee", "WageExp", WageExp, otherEntity.WageExp);
				}
				WageExp = otherEntity.WageExp;
			}

			hasOriginal = GetOriginalFieldValue("AcWageExp", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = AcWageExp;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.AcWageExp))
			{
				if (hasOriginal && !Object.Equals(AcWageExp, otherEntity.AcWageExp))
				{
					throw new MergePropertyException("Employee", "AcWageExp", AcWageExp, otherEntity.AcWageExp);
				}
				AcWageExp = otherEntity.AcWageExp;
			}

			// Taking a new Term from disk can change what IsTerminated returns as soon as the
			// merge finishes.
			hasOriginal = GetOriginalFieldValue("Term", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = Term;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.Term))
			{
				if (hasOriginal && !Object.Equals(Term, otherEntity.Term))
				{
					throw new MergePropertyException("Employee", "Term", Term, otherEntity.Term);
				}
				Term = otherEntity.Term;
			}

			hasOriginal = GetOriginalFieldValue("ROECode", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ROECode;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ROECode))
			{
				if (hasOriginal && !Object.Equals(ROECode, otherEntity.ROECode))
				{
					throw new MergePropertyException("Employee", "ROECode", ROECode, otherEntity.ROECode);
				}
				ROECode = otherEntity.ROECode;
			}

			hasOriginal = GetOriginalFieldValue("DpWageExp", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DpWageExp;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DpWageExp))
			{
				if (hasOriginal && !Object.Equals(DpWageExp, otherEntity.DpWageExp))
				{
					throw new MergePropertyException("Employee", "DpWageExp", DpWageExp, otherEntity.DpWageExp);
				}
				DpWageExp = otherEntity.DpWageExp;
			}

			hasOriginal = GetOriginalFieldValue("DfltDptId", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DfltDptId;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DfltDptId))
			{
				if (hasOriginal && !Object.Equals(DfltDptId, otherEntity.DfltDptId))
				{
					throw new MergePropertyException("Employee", "DfltDptId", DfltDptId, otherEntity.DfltDptId);
				}
				DfltDptId = otherEntity.DfltDptId;
			}

			hasOriginal = GetOriginalFieldValue("CompId", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = CompId;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.CompId))
			{
				if (hasOriginal && !Object.Equals(CompId, otherEntity.CompId))
				{
					throw new MergePropertyException("Employee", "CompId", CompId, otherEntity.CompId);
				}
				CompId = otherEntity.CompId;
			}

			hasOriginal = GetOriginalFieldValue("DirectDep", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DirectDep;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DirectDep))
			{
				if (hasOriginal && !Object.Equals(DirectDep, otherEntity.DirectDep))
				{
					throw new MergePropertyException("Employee", "DirectDep", DirectDep, otherEntity.DirectDep);
				}
				DirectDep = otherEntity.DirectDep;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtHrs", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtHrs;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtHrs))
			{
				if (hasOriginal && !Object.Equals(EmpEtHrs, otherEntity.EmpEtHrs))
				{
					throw new MergePropertyException("Employee", "EmpEtHrs", EmpEtHrs, otherEntity.EmpEtHrs);
				}
				EmpEtHrs = otherEntity.EmpEtHrs;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtATrk", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtATrk;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtATrk))
			{
				if (hasOriginal && !Object.Equals(EmpEtATrk, otherEntity.EmpEtATrk))
				{
					throw new MergePropertyException("Employee", "EmpEtATrk", EmpEtATrk, otherEntity.EmpEtATrk);
				}
				EmpEtATrk = otherEntity.EmpEtATrk;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtAMax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtAMax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtAMax))
			{
				if (hasOriginal && !Object.Equals(EmpEtAMax, otherEntity.EmpEtAMax))
				{
					throw new MergePropertyException("Employee", "EmpEtAMax", EmpEtAMax, otherEntity.EmpEtAMax);
				}
				EmpEtAMax = otherEntity.EmpEtAMax;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtAClr", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtAClr;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtAClr))
			{
				if (hasOriginal && !Object.Equals(EmpEtAClr, otherEntity.EmpEtAClr))
				{
					throw new MergePropertyException("Employee", "EmpEtAClr", EmpEtAClr, otherEntity.EmpEtAClr);
				}
				EmpEtAClr = otherEntity.EmpEtAClr;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtBTrk", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtBTrk;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtBTrk))
			{
				if (hasOriginal && !Object.Equals(EmpEtBTrk, otherEntity.EmpEtBTrk))
				{
					throw new MergePropertyException("Employee", "EmpEtBTrk", EmpEtBTrk, otherEntity.EmpEtBTrk);
				}
				EmpEtBTrk = otherEntity.EmpEtBTrk;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtBMax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtBMax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtBMax))
			{
				if (hasOriginal && !Object.Equals(EmpEtBMax, otherEntity.EmpEtBMax))
				{
					throw new MergePropertyException("Employee", "EmpEtBMax", EmpEtBMax, otherEntity.EmpEtBMax);
				}
				EmpEtBMax = otherEntity.EmpEtBMax;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtBClr", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtBClr;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtBClr))
			{
				if (hasOriginal && !Object.Equals(EmpEtBClr, otherEntity.EmpEtBClr))
				{
					throw new MergePropertyException("Employee", "EmpEtBClr", EmpEtBClr, otherEntity.EmpEtBClr);
				}
				EmpEtBClr = otherEntity.EmpEtBClr;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtCTrk", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtCTrk;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtCTrk))
			{
				if (hasOriginal && !Object.Equals(EmpEtCTrk, otherEntity.EmpEtCTrk))
				{
					throw new MergePropertyException("Employee", "EmpEtCTrk", EmpEtCTrk, otherEntity.EmpEtCTrk);
				}
				EmpEtCTrk = otherEntity.EmpEtCTrk;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtCMax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtCMax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtCMax))
			{
				if (hasOriginal && !Object.Equals(EmpEtCMax, otherEntity.EmpEtCMax))
				{
					throw new MergePropertyException("Employee", "EmpEtCMax", EmpEtCMax, otherEntity.EmpEtCMax);
				}
				EmpEtCMax = otherEntity.EmpEtCMax;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtCClr", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtCClr;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtCClr))
			{
				if (hasOriginal && !Object.Equals(EmpEtCClr, otherEntity.EmpEtCClr))
				{
					throw new MergePropertyException("Employee", "EmpEtCClr", EmpEtCClr, otherEntity.EmpEtCClr);
				}
				EmpEtCClr = otherEntity.EmpEtCClr;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtDTrk", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtDTrk;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtDTrk))
			{
				if (hasOriginal && !Object.Equals(EmpEtDTrk, otherEntity.EmpEtDTrk))
				{
					throw new MergePropertyException("Employee", "EmpEtDTrk", EmpEtDTrk, otherEntity.EmpEtDTrk);
				}
				EmpEtDTrk = otherEntity.EmpEtDTrk;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtDMax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtDMax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtDMax))
			{
				if (hasOriginal && !Object.Equals(EmpEtDMax, otherEntity.EmpEtDMax))
				{
					throw new MergePropertyException("Employee", "EmpEtDMax", EmpEtDMax, otherEntity.EmpEtDMax);
				}
				EmpEtDMax = otherEntity.EmpEtDMax;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtDClr", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtDClr;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtDClr))
			{
				if (hasOriginal && !Object.Equals(EmpEtDClr, otherEntity.EmpEtDClr))
				{
					throw new MergePropertyException("Employee", "EmpEtDClr", EmpEtDClr, otherEntity.EmpEtDClr);
				}
				EmpEtDClr = otherEntity.EmpEtDClr;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtETrk", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtETrk;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtETrk))
			{
				if (hasOriginal && !Object.Equals(EmpEtETrk, otherEntity.EmpEtETrk))
				{
					throw new MergePropertyException("Employee", "EmpEtETrk", EmpEtETrk, otherEntity.EmpEtETrk);
				}
				EmpEtETrk = otherEntity.EmpEtETrk;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtEMax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtEMax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtEMax))
			{
				if (hasOriginal && !Object.Equals(EmpEtEMax, otherEntity.EmpEtEMax))
				{
					throw new MergePropertyException("Employee", "EmpEtEMax", EmpEtEMax, otherEntity.EmpEtEMax);
				}
				EmpEtEMax = otherEntity.EmpEtEMax;
			}

			hasOriginal = GetOriginalFieldValue("EmpEtEClr", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpEtEClr;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpEtEClr))
			{
				if (hasOriginal && !Object.Equals(EmpEtEClr, otherEntity.EmpEtEClr))
				{
					throw new MergePropertyException("Employee", "EmpEtEClr", EmpEtEClr, otherEntity.EmpEtEClr);
				}
				EmpEtEClr = otherEntity.EmpEtEClr;
			}

			hasOriginal = GetOriginalFieldValue("DefUDExpA", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DefUDExpA;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DefUDExpA))
			{
				if (hasOriginal && !Object.Equals(DefUDExpA, otherEntity.DefUDExpA))
				{
					throw new MergePropertyException("Employee", "DefUDExpA", DefUDExpA, otherEntity.DefUDExpA);
				}
				DefUDExpA = otherEntity.DefUDExpA;
			}

			hasOriginal = GetOriginalFieldValue("DefUDExpB", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DefUDExpB;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DefUDExpB))
			{
				if (hasOriginal && !Object.Equals(DefUDExpB, otherEntity.DefUDExpB))
				{
					throw new MergePropertyException("Employee", "DefUDExpB", DefUDExpB, otherEntity.DefUDExpB);
				}
				DefUDExpB = otherEntity.DefUDExpB;
			}

			hasOriginal = GetOriginalFieldValue("DefUDExpC", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DefUDExpC;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DefUDExpC))
			{
				if (hasOriginal && !Object.Equals(DefUDExpC, otherEntity.DefUDExpC))
				{
					throw new MergePropertyException("Employee", "DefUDExpC", DefUDExpC, otherEntity.DefUDExpC);
				}
				DefUDExpC = otherEntity.DefUDExpC;
			}

			hasOriginal = GetOriginalFieldValue("DefUDExpD", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DefUDExpD;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DefUDExpD))
			{
				if (hasOriginal && !Object.Equals(DefUDExpD, otherEntity.DefUDExpD))
				{
					throw new MergePropertyException("Employee", "DefUDExpD", DefUDExpD, otherEntity.DefUDExpD);
				}
				DefUDExpD = otherEntity.DefUDExpD;
			}

			hasOriginal = GetOriginalFieldValue("DefUDExpE", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = DefUDExpE;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.DefUDExpE))
			{
				if (hasOriginal && !Object.Equals(DefUDExpE, otherEntity.DefUDExpE))
				{
					throw new MergePropertyException("Employee", "DefUDExpE", DefUDExpE, otherEntity.DefUDExpE);
				}
				DefUDExpE = otherEntity.DefUDExpE;
			}

			hasOriginal = GetOriginalFieldValue("CPPExempt", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = CPPExempt;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.CPPExempt))
			{
				if (hasOriginal && !Object.Equals(CPPExempt, otherEntity.CPPExempt))
				{
					throw new MergePropertyException("Employee", "CPPExempt", CPPExempt, otherEntity.CPPExempt);
				}
				CPPExempt = otherEntity.CPPExempt;
			}

			hasOriginal = GetOriginalFieldValue("JobCatId", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = JobCatId;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.JobCatId))
			{
				if (hasOriginal && !Object.Equals(JobCatId, otherEntity.JobCatId))
				{
					throw new MergePropertyException("Employee", "JobCatId", JobCatId, otherEntity.JobCatId);
				}
				JobCatId = otherEntity.JobCatId;
			}

			hasOriginal = GetOriginalFieldValue("LangPref", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = LangPref;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.LangPref))
			{
				if (hasOriginal && !Object.Equals(LangPref, otherEntity.LangPref))
				{
					throw new MergePropertyException("Employee", "LangPref", LangPref, otherEntity.LangPref);
				}
				LangPref = otherEntity.LangPref;
			}

			hasOriginal = GetOriginalFieldValue("ModVer", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ModVer;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ModVer))
			{
				if (hasOriginal && !Object.Equals(ModVer, otherEntity.ModVer))
				{
					throw new MergePropertyException("Employee", "ModVer", ModVer, otherEntity.ModVer);
				}
				ModVer = otherEntity.ModVer;
			}

			hasOriginal = GetOriginalFieldValue("RPPRegNo", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = RPPRegNo;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.RPPRegNo))
			{
				if (hasOriginal && !Object.Equals(RPPRegNo, otherEntity.RPPRegNo))
				{
					throw new MergePropertyException("Employee", "RPPRegNo", RPPRegNo, otherEntity.RPPRegNo);
				}
				RPPRegNo = otherEntity.RPPRegNo;
			}

			hasOriginal = GetOriginalFieldValue("EmpCode", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = EmpCode;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.EmpCode))
			{
				if (hasOriginal && !Object.Equals(EmpCode, otherEntity.EmpCode))
				{
					throw new MergePropertyException("Employee", "EmpCode", EmpCode, otherEntity.EmpCode);
				}
				EmpCode = otherEntity.EmpCode;
			}

			hasOriginal = GetOriginalFieldValue("PenAdj", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = PenAdj;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.PenAdj))
			{
				if (hasOriginal && !Object.Equals(PenAdj, otherEntity.PenAdj))
				{
					throw new MergePropertyException("Employee", "PenAdj", PenAdj, otherEntity.PenAdj);
				}
				PenAdj = otherEntity.PenAdj;
			}

			hasOriginal = GetOriginalFieldValue("AdrProvCD", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = AdrProvCD;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.AdrProvCD))
			{
				if (hasOriginal && !Object.Equals(AdrProvCD, otherEntity.AdrProvCD))
				{
					throw new MergePropertyException("Employee", "AdrProvCD", AdrProvCD, otherEntity.AdrProvCD);
				}
				AdrProvCD = otherEntity.AdrProvCD;
			}

			hasOriginal = GetOriginalFieldValue("ExpGrpId", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = ExpGrpId;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.ExpGrpId))
			{
				if (hasOriginal && !Object.Equals(ExpGrpId, otherEntity.ExpGrpId))
				{
					throw new MergePropertyException("Employee", "ExpGrpId", ExpGrpId, otherEntity.ExpGrpId);
				}
				ExpGrpId = otherEntity.ExpGrpId;
			}

			hasOriginal = GetOriginalFieldValue("QpipIns", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = QpipIns;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.QpipIns))
			{
				if (hasOriginal && !Object.Equals(QpipIns, otherEntity.QpipIns))
				{
					throw new MergePropertyException("Employee", "QpipIns", QpipIns, otherEntity.QpipIns);
				}
				QpipIns = otherEntity.QpipIns;
			}

			hasOriginal = GetOriginalFieldValue("VacOnVac", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = VacOnVac;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.VacOnVac))
			{
				if (hasOriginal && !Object.Equals(VacOnVac, otherEntity.VacOnVac))
				{
					throw new MergePropertyException("Employee", "VacOnVac", VacOnVac, otherEntity.VacOnVac);
				}
				VacOnVac = otherEntity.VacOnVac;
			}

			hasOriginal = GetOriginalFieldValue("AdditionalQueTax", out originalFieldValue);
			if (!hasOriginal)
			{
				originalFieldValue = AdditionalQueTax;
			}
			if (!Object.Equals(originalFieldValue, otherEntity.AdditionalQueTax))
			{
				if (hasOriginal && !Object.Equals(AdditionalQueTax, otherEntity.AdditionalQueTax))
				{
					throw new MergePropertyException("Employee", "AdditionalQueTax", AdditionalQueTax, otherEntity.AdditionalQueTax);
				}
				AdditionalQueTax = otherEntity.AdditionalQueTax;
			}

            hasOriginal = GetOriginalFieldValue("Email", out originalFieldValue);
            if (!hasOriginal)
            {
                originalFieldValue = Email;
            }
            if (!Object.Equals(originalFieldValue, otherEntity.Email))
            {
                if (hasOriginal && !Object.Equals(Email, otherEntity.Email))
                {
                    throw new MergePropertyException("Employee", "Email", Email, otherEntity.Email);
                }
                Email = otherEntity.Email;
            }
			// Reached only if no field above threw. A throw partway through leaves the fields
			// merged before it already assigned, since this method does not undo them.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		/// <summary>
		/// Builds a second Employee filled by the inherited key-based Load from this entity's key,
		/// rather than by copying this instance's field values.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			Employee sameEntity = new Employee();
			sameEntity.LoadByKey(this.DHO.Key);
			return sameEntity;
		}

		/// <summary>
		/// Calls base.Load explicitly, so only the inherited key overload runs, without the
		/// empty-name PostPropertySet that this class's own Load overloads add.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion Internal Logic Methods
		#endregion Entity Overrides
	
		#region Public Static Methods

		/// <summary>
		/// Inside a transaction, the DatabaseException is rethrown with throw;, which keeps the
		/// original stack trace. Outside one, it goes to DomainExceptionHandler, and if that
		/// returns, the method returns 0.
		/// </summary>
		public static int DeleteAll()
		{
			int retVal = 0;
			try
			{
				retVal = EmployeeDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}

		/// <summary>
		/// Same error handling as DeleteAll. A handled failure returns 0, the same value as an
		/// empty table.
		/// </summary>
		public static long CountAll()
		{
			long retVal = 0;
			try
			{
				retVal = EmployeeDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}

		/// <summary>
		/// Same error handling. A handled failure returns false, the same value as when no record
		/// exists.
		/// </summary>
		public static bool DoesAnyExist()
		{
			Boolean retVal = false;
			try
			{
				retVal = EmployeeDLO.Instance.DoesAnyExist(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}
		#endregion
	
		#region Predefined Query Methods

		/// <summary>
		/// Deletes the record with this integer key. Nothing is returned, so a failure handled
		/// outside a transaction leaves the caller only what DomainExceptionHandler itself reports.
		/// </summary>
		public static void Delete(Int32 id)
		{
			try
			{
				EmployeeDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns whatever TryLoad returns. The empty-name PostPropertySet runs only on success,
		/// so a failed load raises no notification.
		/// </summary>
		public bool Load(Int32 id)
		{
			bool success = TryLoad(new KeyInfo<int>(id));
			if (success)
			{
				PostPropertySet("", null);
			}
			return success;
		}

		/// <summary>
		/// Uses the inherited non-Try Load and raises the empty-name notification whenever that
		/// call returns. It gives no result, so any failure can only come out of the base Load
		/// itself.
		/// </summary>
		public void LoadExists(Int32 id)
		{
			Load(new KeyInfo<int>(id));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Checks through DoesEntityExist with the EmployeeDLO singleton. A failure handled outside
		/// a transaction reports false.
		/// </summary>
		public static Boolean DoesExist(Int32 id)
		{
			Boolean retVal = false;
			try
			{
				retVal = DoesEntityExist(new KeyInfo<int>(id), EmployeeDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}

		#endregion Predefined Query Methods

		#region Fetch By Indices Operations

		/// <summary>
		/// Same delete path and error handling as the integer overload, but with a string key
		/// holding name.
		/// </summary>
		public static void Delete(string name)
		{
			try
			{
				EmployeeDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<string>(name) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Name-key counterpart of Load(int), with the same rule that only success raises the
		/// notification.
		/// </summary>
		public bool Load(string name)
		{
			bool success = TryLoad(new KeyInfo<string>(name));
			if (success)
			{
				PostPropertySet("", null);
			}
			return success;
		}

		public void LoadExists(string name)
		{
			Load(new KeyInfo<string>(name));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Name-key counterpart of DoesExist(int). A handled failure reports false, the same as an
		/// unknown name.
		/// </summary>
		public static Boolean DoesExist(string name)
		{
			Boolean retVal = false;
			try
			{
				retVal = DoesEntityExist(new KeyInfo<string>(name), EmployeeDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}
		#endregion

		#region Dynamic Finder Methods
		/// <summary>
		/// Deletes every record the filter matches in one DLO call, with the same
		/// transaction-dependent error handling as the other delete methods.
		/// </summary>
		public static void Delete(EntityFilter filter

		)
		{
			try
			{
				EmployeeDLO.Instance.Delete(filter,
				  ConnectionManager.Instance.GlobalOperation
				);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion
	
		#region Entity Events

		/// <summary>
		/// Subscriptions are stored through the base class's static handler methods, keyed by
		/// typeof(Employee). They are not held on an instance, so a subscription is not tied to any
		/// one Employee object.
		/// </summary>
		public static event SavedEventHandler EmployeeSaved
		{
			add { AddStaticSavedEventHandler(value, typeof(Employee)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(Employee)); }
		}

		/// <summary>
		/// Deletion handlers are registered the same way as EmployeeSaved, keyed by
		/// typeof(Employee).
		/// </summary>
		public static event DeletedEventHandler EmployeeDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(Employee)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(Employee)); }
		}
		#endregion

	}
}
