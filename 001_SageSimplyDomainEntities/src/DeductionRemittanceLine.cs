using System;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Class level instance of a RemittanceLine for deduction settings
	/// </summary>
	public class DeductionRemittanceLine : RemittanceLine
	{
		/// <summary>
		/// The deduction to be configured by this line.
		/// </summary>
		private DeductPrlSetting m_setting;


		/// <summary>
		/// Create the remittance line for this deduction.
		/// </summary>
		/// <param name="setting">The setting for which this line controls the parameters</param>
		public DeductionRemittanceLine(DeductPrlSetting setting)
		{
            // The setting is kept by reference, so every setter below writes straight into the
            // shared setting object.
            m_setting = setting;
			// The sort key comes from the setting's ID at construction; a later change to that ID
			// does not update it.
			ReportInternalId = PayrollRemittanceUtil.GetPayLiabTypeTag(m_setting.ID);
        }

        /// <summary>
        ///   The unique ID for the underlying deduction.
        /// </summary>
        public override int InternalId { get { return m_setting.ID; } }

        /// <summary>
        ///   The name of the deduction.
        /// </summary>
        public override string Name { get { return m_setting.EditableName; } }
        /// <summary>
        ///   The payroll authority to pay for this deduction.
        /// </summary>
        public override int PayrollAuthority { get { return m_setting.PayAuthId; } set { m_setting.PayAuthId = value; } }

        /// <summary>
        ///   The balance forward date.
        /// </summary>
        public override DateTime? BalFwdDt { get { return m_setting.BalFwdDate; } set { m_setting.BalFwdDate = value; } }
        /// <summary>
        ///   The balance forward amount.
        /// </summary>
        public override double BalFwd { get { return m_setting.BalFwdAmount; } set { m_setting.BalFwdAmount=value; } }
        /// <summary>
        ///   If this setting has a linked expense account, it is shown here.
        /// </summary>
        public override IAcctNum LinkedAccount { get { return m_setting.LinkedAcctNum; } }

        /// <summary>
        ///   Whether the balance forward amount and/or date are in use.
        /// </summary>
        public override bool IsUsed { get { return m_setting.BalFwdIsUsed; } }
    }
}
