/*
 * Describes a tax line to save: its account number, tax authority and code, tax amounts, taxable
 * amount, module type and sales-tax flag.
 */
namespace Sage.Simply.DataTypes
{
	using System;

	public interface IGJTaxLineToSave
	{
		IAcctNum AccountNumber
		{
			get;
			set;
		}
		
		int TaxAuth
		{
			get;
			set;
		}

		int TaxCode
		{
			get;
			set;
		}

		double Tax
		{
			get;
			set;
		}
		
		double OthTax
		{
			get;
			set;
		}

		double Taxable
		{
			get;
			set;
		}
		
		MODULES Type
		{
			get;
			set;
		}

		bool IsSalesTax
		{
			get;
		}
	}
}
