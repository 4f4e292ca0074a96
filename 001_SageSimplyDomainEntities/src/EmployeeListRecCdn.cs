/*
 * Wraps an EmployeeListRecCdnDHO as the list record for one employee. Nearly every property reads
 * or writes a field of the holder returned by MyTransientDHO. The GrossYtd and HeldYtd aliases go
 * through Gross and Held, so the record keeps no values of its own. The Money properties build a
 * new Money in the home currency from CompOther.Instance on each read, and on write they keep only
 * the amount. SetFromLedgRec copies only the identity fields and the province number from an
 * Employee, leaving every year-to-date and as-at total as it was. ZeroLstRecord swaps in a fresh
 * holder before running the base reset.
 */
using System;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities {

	public class EmployeeListRecCdn : EmployeeListRec {

		#region ctor's & dtor

		/// <summary>
		/// Creates an empty holder of the derived type and hands it to the base, so the cast in
		/// MyTransientDHO has a holder of the right type to return.
		/// </summary>
		public EmployeeListRecCdn() {
			EmployeeListRecCdnDHO v_dho = new EmployeeListRecCdnDHO();

			base.TransientDHO = v_dho;
		}

		/// <summary>
		/// Wraps a holder the caller has already filled, so the properties read the values loaded
		/// into it.
		/// </summary>
		public EmployeeListRecCdn(EmployeeListRecCdnDHO dho) : base(dho) {
		}


		#endregion

		#region public properties & methods

		[StatusField(false)]
		public override int ID {
			get	{ return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		[StatusField(false)]
		public override string Name {
			get	{ return MyTransientDHO.sName; }
			set { MyTransientDHO.sName = value; }
		}

		[StatusField(false)]
		public override bool Inactive {
			get	{ return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		public double Gross {
			get	{ return MyTransientDHO.dGross; }
			set { MyTransientDHO.dGross = value; }
		}

		public double Held {
			get { return MyTransientDHO.dHeld; }
			set { MyTransientDHO.dHeld = value; }
		}

		public Int16 ProvNum {
			get { return MyTransientDHO.nProvNum; }
			set { MyTransientDHO.nProvNum = value; }
		}

		public double Benefits {
			get { return MyTransientDHO.dBenefits; }
			set { MyTransientDHO.dBenefits = value; }
		}

		public double QTOther {
			get { return MyTransientDHO.dQTOther; }
			set { MyTransientDHO.dQTOther = value; }
		}
		public double QTFrSales {
			get { return MyTransientDHO.dQTFrSales; }
			set { MyTransientDHO.dQTFrSales = value; }
		}
		public double QTFTaxTip {
			get { return MyTransientDHO.dQTFTaxTip; }
			set { MyTransientDHO.dQTFTaxTip = value; }
		}

		public override int JobCatId {
		  get { return MyTransientDHO.lJobCatId; }
		  set { MyTransientDHO.lJobCatId = value; }
		}

		public double ReimburseYtd {
			get { return MyTransientDHO.dReimburseYtd; }
			set { MyTransientDHO.dReimburseYtd = value; }
		}
		public double BeneIncYtd {
			get { return MyTransientDHO.dBeneIncYtd; }
			set { MyTransientDHO.dBeneIncYtd = value; }
		}
		public double AdvYtd {
			get { return MyTransientDHO.dAdvYtd; }
			set { MyTransientDHO.dAdvYtd = value; }
		}
		public double ReimburseAsAt {
			get { return MyTransientDHO.dReimburseAsAt; }
			set { MyTransientDHO.dReimburseAsAt = value; }
		}
		public double BeneIncAsAt {
			get { return MyTransientDHO.dBeneIncAsAt; }
			set { MyTransientDHO.dBeneIncAsAt = value; }
		}
		public double AdvAsAt {
			get { return MyTransientDHO.dAdvAsAt; }
			set { MyTransientDHO.dAdvAsAt = value; }
		}
		public double BenefitsAsAt {
			get { return MyTransientDHO.dBenefitsAsAt; }
			set { MyTransientDHO.dBenefitsAsAt = value; }
		}
		public double QTOtherAsAt {
			get { return MyTransientDHO.dQTOtherAsAt; }
			set { MyTransientDHO.dQTOtherAsAt = value; }
		}
		public double QTFrSalesAsAt {
			get { return MyTransientDHO.dQTFrSalesAsAt; }
			set { MyTransientDHO.dQTFrSalesAsAt = value; }
		}
		public double QTFTaxTipAsAt {
			get { return MyTransientDHO.dQTFTaxTipAsAt; }
			set { MyTransientDHO.dQTFTaxTipAsAt = value; }
		}
		public double GrossAsAt {
			get { return MyTransientDHO.dGrossAsAt; }
			set { MyTransientDHO.dGrossAsAt = value; }
		}
		public double HeldAsAt {
			get { return MyTransientDHO.dHeldAsAt; }
			set { MyTransientDHO.dHeldAsAt = value; }
		}
		/// <summary>Year-to-date gross pay (Gross), under the name the grouped employee list reads.</summary>
		public double GrossYtd {
			get { return Gross; }
			set { Gross = value; }
		}
		/// <summary>Year-to-date deductions withheld (Held), under the name the grouped employee list reads.</summary>
		public double HeldYtd {
			get { return Held; }
			set { Held = value; }
		}
		public double NetYtd {
			get { return MyTransientDHO.dNetYtd; }
			set { MyTransientDHO.dNetYtd = value; }
		}
		public double NetAsAt {
			get { return MyTransientDHO.dNetAsAt; }
			set { MyTransientDHO.dNetAsAt = value; }
		}

		/// <summary>
		/// Reads Gross again on every access and wraps it in the home currency. Setting stores only
		/// value.Amount, so the currency of the Money passed in is not kept. The five Money
		/// properties below follow the same pattern with their own fields.
		/// </summary>
		public Money GrossInc {
			get { return (new Money(Gross, CompOther.Instance.HomeCurrencyID)); }
			set { Gross = value.Amount; }
		}

		public Money GrossIncAsAt {
			get { return (new Money( GrossAsAt, CompOther.Instance.HomeCurrencyID)); }
			set { GrossAsAt = value.Amount; }
		}

		public Money HeldDed {
			get	{ return (new Money(Held, CompOther.Instance.HomeCurrencyID)); }
			set { Held = value.Amount; }
		}

		public Money HeldDedAsAt 	{
			get { return (new Money( HeldAsAt, CompOther.Instance.HomeCurrencyID)); }
			set { HeldAsAt = value.Amount; }
		}

		public Money NetYtdInc 	{
			get { return (new Money(NetYtd, CompOther.Instance.HomeCurrencyID)); }
			set { NetYtd = value.Amount; }
		}

		public Money NetIncAsAt	{
			get { return (new Money(NetAsAt, CompOther.Instance.HomeCurrencyID)); }
			set { NetAsAt = value.Amount; }
		}


		/// <summary>
		/// Uses "as", so it yields null if the base holds a holder of another type. Every property
		/// above would then throw NullReferenceException.
		/// </summary>
		public EmployeeListRecCdnDHO MyTransientDHO {
			get { return base.TransientDHO as EmployeeListRecCdnDHO; }
		}

		#endregion

		#region ListRec Overrides
		/// <summary>
		/// The order matters: the new holder must be in place before base.ZeroLstRecord runs. Every
		/// field listed here returns to its default because the old holder is dropped, not cleared.
		/// </summary>
		public override void ZeroLstRecord() {
      EmployeeListRecCdnDHO v_dho = new EmployeeListRecCdnDHO();

			base.TransientDHO = v_dho;
      base.ZeroLstRecord();

		}


		/// <summary>
		/// Uses "as", so an argument that is not an Employee gives null, and the first read throws
		/// NullReferenceException. Totals such as Gross, Held and the as-at values are left
		/// untouched.
		/// </summary>
		public override void SetFromLedgRec(object ledgerRec) {
			Employee v_employee = ledgerRec as Employee;
			ID = v_employee.ID;
			Inactive = v_employee.Inactive;
			Name = v_employee.Name;
			ProvNum = v_employee.ProvNum;
		}
		#endregion

	}
};
