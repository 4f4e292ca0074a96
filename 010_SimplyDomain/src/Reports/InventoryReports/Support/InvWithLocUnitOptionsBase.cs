/*
 * Base for inventory report options that use item, location and unit selection. Each subclass maps
 * the abstract members to its own option slots, which InvtSelectFromWithLocUnit reads through
 * IInvtSelectFromWithLocUnit.
 */
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Support
{
	public abstract class InvWithLocUnitOptionsBase : ReportOptionsModel, IInvtSelectFromWithLocUnit
	{
		InvtSelectFromWithLocUnit m_invtSelectFromWithLocUnit;

		public InvWithLocUnitOptionsBase() : base() 
		{
			InventorySelect = new InvtSelectFromWithLocUnit(this, false);
		}
		
		public abstract short ReportQuantitiesInUnit { get; set; }

		public abstract int ShowLocationCheckBoxIndx { get; }

		public abstract short GroupByLocationRdBtn { get; set; }

		public abstract short InventoryTypeRdBtn { get; set; }

		public abstract int IncludeInactiveChkId { get; }

		public InvtSelectFrom InventorySelect
		{
			get { return m_invtSelectFromWithLocUnit; }
			// Stored with an as-cast, so a value of another type leaves the selection null.
			protected set { m_invtSelectFromWithLocUnit = value as InvtSelectFromWithLocUnit; }
		}
	}
}
