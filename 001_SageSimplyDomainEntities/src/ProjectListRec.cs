/*
 * Holds one project's summary row for a list manager, storing every value in a ProjectListRecDHO
 * reached through MyTransientDHO. SetFromLedgRec refreshes the row from a Project ledger, and the
 * StatusField attributes decide which properties the base NeedUpdateStatus compares between two
 * records.
 */
using System;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for ProjectListRec.
	/// </summary>
	public class ProjectListRec : ListRec
	{
		/// <summary>
		/// Creates its own empty DHO so the properties have a backing object to read and write.
		/// </summary>
		public ProjectListRec()
		{
			TransientDHO = new ProjectListRecDHO();
		}

		public ProjectListRec(ProjectListRecDHO dho) : base(dho)
		{
		}

		[StatusField(false)]
		public override int ID
		{
			get
			{
				return MyTransientDHO.lId;
			}
			set
			{
				MyTransientDHO.lId = value;
			}
		}

		[StatusField(true)]
		public override string Name // also NameE
		{
			get
			{
				return MyTransientDHO.sName;
			}
			set
			{
				MyTransientDHO.sName = value;
			}
		}

		[StatusField(true)]
		public override bool Inactive
		{
			get
			{
				return MyTransientDHO.bInactive;
			}
			set
			{
				MyTransientDHO.bInactive = value;
			}
		}

		[StatusField(false)]
		public DateTime? Start
		{
			get
			{
				return MyTransientDHO.dtStart;
			}
			set
			{
				MyTransientDHO.dtStart = value;
			}
		}

		[StatusField(true)]
		public bool Budget
		{
			get
			{
				return MyTransientDHO.bBudget;
			}
			set
			{
				MyTransientDHO.bBudget = value;
			}
		}

		[StatusField(true)]
		public DateTime? End
		{
			get
			{
				return MyTransientDHO.dtEnd;
			}
			set
			{
				MyTransientDHO.dtEnd = value;
			}
		}

		[StatusField(true)]
		public short Status
		{
			get
			{
				return MyTransientDHO.nStatus;
			}
			set
			{
				MyTransientDHO.nStatus = value;
			}
		}

		[StatusField(true)]
		public string NameF
		{
			get
			{
				return MyTransientDHO.sNameF;
			}
			set
			{
				MyTransientDHO.sNameF = value;
			}
		}

		[StatusField(false)]
		public override string DisplayString
		{
			get
			{
				// The English name is shown when English is in use; otherwise the French-side
				// NameF is shown, even if it is empty.
				if (SimplyLanguage.Instance.UseEnglish())
				{
					return MyTransientDHO.sName;
				}
				return MyTransientDHO.sNameF;
			}
		}

		public ProjectListRecDHO MyTransientDHO
		{
			get
			{
				return TransientDHO as ProjectListRecDHO;
			}
		}

		public string StatusString
		{
			get
			{
				return Project.GetStatusString(Status);
			}
		}

		/// <summary>
		/// Has no StatusField attribute, so NeedUpdateStatus still compares it, since unmarked
		/// properties default to being checked. The amount is tagged with the home currency ID.
		/// </summary>
		public Money TotalRevenueAsAt
		{
			get
			{
				return new Money(MyTransientDHO.dTotalRevenueAsAt, CompOther.Instance.HomeCurrencyID);
			}

			set
			{
				MyTransientDHO.dTotalRevenueAsAt = value.Amount;
			}
		}

		public Money TotalExpenseAsAt
		{
			get
			{
				return new Money(MyTransientDHO.dTotalExpenseAsAt, CompOther.Instance.HomeCurrencyID);
			}

			set
			{
				MyTransientDHO.dTotalExpenseAsAt = value.Amount;
			}
		}

		public override void ZeroLstRecord()
		{
			// Replacing the DHO discards every value, including the revenue and expense totals
			// that SetFromLedgRec leaves untouched.
			TransientDHO = new ProjectListRecDHO();
			base.ZeroLstRecord();
		}

		public override void SetFromLedgRec(object ledgerRec)
		{
			// The direct cast throws InvalidCastException if anything other than a Project is
			// passed.
			Project LedgRec = (Project)ledgerRec;

			ID = LedgRec.ID;
			Name = LedgRec.Name;
			Inactive = LedgRec.Inactive;
			Start = LedgRec.Start;
			Budget = LedgRec.Budget;
			End = LedgRec.End;
			NameF = LedgRec.NameF;
			// The revenue and expense totals are not copied here, so they keep their
			// previous values.
			Status = LedgRec.Status;
		}
	}
}
