/*
 * Gates the inventory sales transaction report options: OK is enabled only once at least one item
 * is selected, and the data check fails with a stop alert when no inventory records exist.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports {
	public abstract class InvtSalesTransOptionsModel : InvtLocUnitSumDetOptionsModel {
		public override bool EnableOKButton {
			get {
				return (InvtSelectWithLocUnit.ItemCategory.SelectedItemIdList.Count > 0);
			}
		}

		protected override bool HaveDataOnFile() {
			if (InventListRecMgr.Instance.Count > 0) {
				return true;
			}

			string message = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPTY");
			// The empty-records template is filled with the localized word for item.
			message = String.Format(message, SimplyLanguage.Instance.GetString("Alert", "ALRTITEM"));
			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NESSARY_RECORD_LACK, message));
			return false;
		}
	}
}
