namespace Sage.Simply.Common
{
	/// <summary>
	/// The built-in payroll deduction IDs (DeductPrlSetting.Ei ... QpipCan: 1 to 8, and 29 after the
	/// user-defined block 9 to 28). The payroll remittance report names the same IDs by the SQL it
	/// selects them with (SBL_SQLSELECT_ID_DED_CAN_*).
	/// </summary>
	public enum DEDUCTION_CLASS
	{
		EI = 1,
		CPP = 2,
		TAX_CAN = 3,
		WCB = 4,
		EHT = 5,
		TAX_Q = 6,
		QPP = 7,
		QHSF = 8,
		QPIP_CAN = 29,

		EMPLOYEE_I_TAX = EI,
		CPP_CONTRIBUTION = CPP,
		TAXABLE_BENEFITS = TAX_CAN,
		QP_ALBERTA_TAXABLE = TAX_Q,
		CPP_CONTRIBUTION_ALBERTA = QPP,
		CAN_QHSF_Health_Care = QHSF,
		QPIP = QPIP_CAN
	}

	/// <summary>
	/// A company's or employee's province as stored (the numbering of the conversion's CanProvinceEnum).
	/// </summary>
	public enum ProvinceNumericIdentifier : short
	{
		NT = 5,
		QC = 9,
		YT = 11
	}

	/// <summary>
	/// How a deduction is taken: the value of DeductPrlSetting.DeductByAmt (true: by amount).
	/// </summary>
	public enum AcThDeductBy
	{
		DEDUCTBY_RATE = 0,
		DEDUCTBY_AMT = 1
	}
}
