using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// A deduction or benefit line to be shown on the remittance report.
	/// </summary>
	public abstract class RemittanceLine : IEmptyCheck
	{
		/// <summary>
		/// The report appearance order for this line. Lines with lower
		///   values show first, and equal lines are unspecified.
		/// </summary>
		private int m_reportInternalId;

		/// <summary>
		///   The unique ID of this deduction or benefit setting.
		/// </summary>
		public abstract int InternalId { get; }
		/// <summary>
		///   The label to print for this item.
		/// </summary>
		public abstract string Name { get; }
		/// <summary>
		///   The payroll authority ID for whom to print this item.
		/// </summary>
		public abstract int PayrollAuthority { get; set; }
		/// <summary>
		///   The date of the balance forward amount, if any.
		/// </summary>
		public abstract DateTime? BalFwdDt { get; set; }
		/// <summary>
		///   The amount of prior deductions or benefits that were
		///   owed, but not yet paid.
		/// </summary>
		public abstract double BalFwd { get; set; }
		/// <summary>
		///   Whether the balance forward values are used in calculations.
		/// </summary>
		public abstract bool IsUsed { get; }

		/// <summary>
		///   An internal value used when sorting the report lines into final
		///   display order.
		/// </summary>
		public int ReportInternalId
		{
			// Holds whatever sort key a subclass assigns; it stays 0 until set.
			get { return m_reportInternalId; }
			set { m_reportInternalId = value; }
		}

		/// <summary>
		///   If this setting has an associated GL expense account, it is shown here.
		/// </summary>
		public virtual IAcctNum LinkedAccount => Sage.Simply.Domain.Entities.VersionFactoryDomainData.Instance.CreateAccountNum(0, 0);

		/// <summary>
		///   Check whether any configuration has been done for this deduction or benefit.
		/// </summary>
		/// <returns>true if no payroll authority has been assigned</returns>
		public virtual bool IsEmpty()
		{
			// A payroll authority of 0 counts as unconfigured, even when a balance forward amount
			// or date is set.
			return PayrollAuthority == 0;
		}
	}
}
