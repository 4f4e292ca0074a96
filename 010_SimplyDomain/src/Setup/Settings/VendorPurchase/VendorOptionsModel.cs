using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Setup.Settings.VendorPurchase
{
	/// <summary>
	/// The payables Options page: the three aging periods of vendor accounts and whether discounts
	/// are calculated before tax. It edits a copy of the vendor and customer settings (tCompVC);
	/// SettingsModel saves it.
	/// </summary>
	public class VendorOptionsModel : GenericModel
	{
		private CompVC m_compVC;

		public VendorOptionsModel(CompVC compVC)
		{
			m_compVC = compVC;
		}

		public short FirstAgingPeriod
		{
			get { return m_compVC.APAgePrd1; }
			set { m_compVC.APAgePrd1 = value; }
		}

		public short SecondAgingPeriod
		{
			get { return m_compVC.APAgePrd2; }
			set { m_compVC.APAgePrd2 = value; }
		}

		public short ThirdAgingPeriod
		{
			get { return m_compVC.APAgePrd3; }
			set { m_compVC.APAgePrd3 = value; }
		}

		public bool CalcDiscountsBeforeTax
		{
			get { return m_compVC.VDiscBfTx; }
			set { m_compVC.VDiscBfTx = value; }
		}
	}
}
