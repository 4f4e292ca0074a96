using Simply.Domain.Reports.InventoryReports;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Item kinds an inventory selection's type (InvtSelectFrom.InventoryType) can name, as the
	/// item list filters by them: kits show every item, products the stock items, services the
	/// services without activity, disbursements the activities, promotions and kits all services.
	/// </summary>
	public enum InventorySelect
	{
		KIT = InvtSelectFrom.INVENTTYPE_ALL,
		PRODUCTS = InvtSelectFrom.INVENTTYPE_INVENTORY,
		SERVICES = InvtSelectFrom.INVENTTYPE_SERVICE,
		DISBURSEMENTS = InvtSelectFrom.INVENTTYPE_ACTIVITY,
		PROMOTIONS_KITS = InvtSelectFrom.INVENTTYPE_SERVICE_INCLUDING_ACTIVITY
	}
}
