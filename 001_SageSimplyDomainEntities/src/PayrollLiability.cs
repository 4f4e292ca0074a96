/*
 * Abstract base for payroll liability objects, each tied to one DeductPrlSetting entry and to the
 * LinkedAccounts passed in. The concrete subclasses differ only in which position of
 * DeductPrlSettings.Instance.DeductPrlSettingList their constructor reads, so building one touches
 * that singleton, and the list must already hold an entry at that position. Name, PayAuthId and
 * LinkedAcctNum forward straight to the chosen entry, so setting PayAuthId changes the shared
 * DeductPrlSetting itself.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	public abstract class PayrollLiability
	{
		#region Constants
		/// <summary>
		/// The Canadian positions below run from 0 to 7.
		/// </summary>
		protected const int DEDUCTION_INDEX_EI			= 0; 
		protected const int DEDUCTION_INDEX_CPP			= 1;
		protected const int DEDUCTION_INDEX_TAX			= 2;
		protected const int DEDUCTION_INDEX_WCB			= 3;
		protected const int DEDUCTION_INDEX_EHT			= 4;
		protected const int DEDUCTION_INDEX_TAXQ		= 5;
		protected const int DEDUCTION_INDEX_QPP			= 6;
		protected const int DEDUCTION_INDEX_QHSF		= 7;
		/// <summary>
		/// The US positions reuse 0 to 7, so, for example, DEDUCTION_INDEX_CPP and
		/// DEDUCTION_INDEX_USMDSIT both select position 1. The class being built therefore has to
		/// match the layout of the list that is loaded.
		/// </summary>
		protected const int DEDUCTION_INDEX_USMDFIT		= 0;
		protected const int DEDUCTION_INDEX_USMDSIT		= 1;
		protected const int DEDUCTION_INDEX_USMFICAHI	= 2;
		protected const int DEDUCTION_INDEX_USMFICAOA	= 3;
		protected const int DEDUCTION_INDEX_USMDSUTA	= 4;
		protected const int DEDUCTION_INDEX_USMDSDI		= 5;
		protected const int DEDUCTION_INDEX_USMDLOCAL	= 6;
		protected const int DEDUCTION_INDEX_USMFUTA		= 7;
		#endregion

		#region Protected Members
		protected LinkedAccounts m_linkedAccounts;
		/// <summary>
		/// The deduction entry that all three properties read through; it is not null-checked here.
		/// </summary>
		protected DeductPrlSetting m_payrollDeduction;
		#endregion

		#region Properties
		/// <summary>
		/// Virtual so that subclasses can supply another name; the base returns the entry's
		/// DisplayName.
		/// </summary>
		public virtual string Name
		{
			get {return m_payrollDeduction.DisplayName;}
		}

		public int PayAuthId
		{
			get { return m_payrollDeduction.PayAuthId;}
			// Writes through to the shared DeductPrlSetting, so every object holding the same
			// entry sees the change.
			set { m_payrollDeduction.PayAuthId = value;}
		}

		public Sage.Simply.DataTypes.IAcctNum LinkedAcctNum
		{
			get { return m_payrollDeduction.LinkedAcctNum; }
		}
		#endregion
		

		#region Constructor
		/// <summary>
		/// Stores both references as given, with no null checks.
		/// </summary>
		public PayrollLiability(LinkedAccounts linkedAccounts, DeductPrlSetting payrollDeduction)
		{
			m_linkedAccounts = linkedAccounts;
			m_payrollDeduction = payrollDeduction;
		}
		#endregion
	}

	//Canada
	class PayrollLiabilityEI : PayrollLiability
	{
		/// <summary>
		/// Reads position 0 at construction time, so that entry must already be loaded when this
		/// object is built.
		/// </summary>
		public PayrollLiabilityEI(LinkedAccounts linkedAccounts) : base(linkedAccounts,  DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_EI] )
		{
		}
	}

	class PayrollLiabilityCPP : PayrollLiability
	{
		/// <summary>
		/// Position 1 of the list, which PayrollLiabilityUSMDSIT also reads.
		/// </summary>
		public PayrollLiabilityCPP(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_CPP] )
		{
		}
	}

	class PayrollLiabilityTax : PayrollLiability
	{
		public PayrollLiabilityTax(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_TAX] )
		{
		}
	}

	class PayrollLiabilityWCB : PayrollLiability
	{
		public PayrollLiabilityWCB(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_WCB] )
		{
		}
	}
	class PayrollLiabilityEHT : PayrollLiability
	{
		public PayrollLiabilityEHT(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_EHT] )
		{
		}
	}
	class PayrollLiabilityTaxQ : PayrollLiability
	{
		public PayrollLiabilityTaxQ(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_TAXQ] )
		{
		}
	}

	class PayrollLiabilityQPP : PayrollLiability
	{
		public PayrollLiabilityQPP(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_QPP] )
		{
		}
	}
	class PayrollLiabilityQHSF : PayrollLiability
	{
		/// <summary>
		/// Reads the highest Canadian position, 7, so the list needs at least eight entries for
		/// this class.
		/// </summary>
		public PayrollLiabilityQHSF(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_QHSF] )
		{
		}
	}
	//USA
	class PayrollLiabilityUSMDFIT : PayrollLiability
	{
		/// <summary>
		/// The US classes read the same positions, 0 to 7, as the Canadian ones above.
		/// </summary>
		public PayrollLiabilityUSMDFIT(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMDFIT] )
		{
		}
	}
	class PayrollLiabilityUSMDSIT : PayrollLiability
	{
		public PayrollLiabilityUSMDSIT(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMDSIT] )
		{
		}
	}
	class PayrollLiabilityUSMFICAHI : PayrollLiability
	{
		public PayrollLiabilityUSMFICAHI(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMFICAHI] )
		{
		}
	}
	class PayrollLiabilityUSMFICAOA : PayrollLiability
	{
		public PayrollLiabilityUSMFICAOA(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMFICAOA] )
		{
		}
	}
	class PayrollLiabilityUSMDSUTA : PayrollLiability
	{
		public PayrollLiabilityUSMDSUTA(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMDSUTA] )
		{
		}
	}
	class PayrollLiabilityUSMDSDI : PayrollLiability
	{
		public PayrollLiabilityUSMDSDI(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMDSDI] )
		{
		}
	}
	class PayrollLiabilityUSMDLOCAL : PayrollLiability
	{
		public PayrollLiabilityUSMDLOCAL(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMDLOCAL] )
		{
		}
	}
	class PayrollLiabilityUSMFUTA : PayrollLiability
	{
		/// <summary>
		/// Position 7, the same one PayrollLiabilityQHSF reads.
		/// </summary>
		public PayrollLiabilityUSMFUTA(LinkedAccounts linkedAccounts) : base(linkedAccounts, DeductPrlSettings.Instance.DeductPrlSettingList[DEDUCTION_INDEX_USMFUTA] )
		{
		}
	}

}
