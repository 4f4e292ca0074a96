using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Quantity
{
    /// <summary>
    /// Options of the stock quantity report: which items (by item, asset account or category, with
    /// locations), and the unit the quantities are shown in. The report has no date: it shows the
    /// quantities as they stand (the builder drills to the latest transaction date). The option slots
    /// are the synopsis options' (type RadioBtn1, unit RadioBtn2, group by location RadioBtn4,
    /// include inactive check box 1, show locations check box 3).
    /// </summary>
    public class InvtQtyRptOptions : ReportOptionsModel, IInvtSelectFromWithLocUnit
    {
        private InvtSelectFromWithLocUnit m_invtSelectFromWithLocUnit;

        public InvtQtyRptOptions()
        {
            m_invtSelectFromWithLocUnit = new InvtSelectFromWithLocUnit(this, false);
            m_invtSelectFromWithLocUnit.InventoryOnly = true;
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Invrep", "INVQUANT"); }
        }

        public InvtSelectFromWithLocUnit InvtSelectWithLocUnit
        {
            get { return m_invtSelectFromWithLocUnit; }
        }

        public InvtSelectFrom InventorySelect
        {
            get { return m_invtSelectFromWithLocUnit; }
        }

        public short InventoryTypeRdBtn
        {
            get { return ReportOptions.RadioBtn1; }
            set { ReportOptions.RadioBtn1 = value; ShowHideColumns(); }
        }

        public int IncludeInactiveChkId
        {
            get { return 1; }
        }

        public int ShowLocationCheckBoxIndx
        {
            get { return 3; }
        }

        public short GroupByLocationRdBtn
        {
            get { return ReportOptions.RadioBtn4; }
            set { ReportOptions.RadioBtn4 = value; ShowHideColumns(); }
        }

        public short ReportQuantitiesInUnit
        {
            get { return InventoryHelper.InvtRadioBtnToInvUnit(ReportOptions.RadioBtn2); }
            set { ReportOptions.RadioBtn2 = InventoryHelper.InvtUnitToInvtRadioBtn(value); }
        }

        public override bool EnableOKButton
        {
            get { return InventoryHelper.EnableOk(InvtSelectWithLocUnit) && base.EnableOKButton; }
        }

        /// <summary>Every inventory item in every category, no locations, quantities in the stocking unit.</summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            InvtSelectWithLocUnit.Initialize();
            InventorySelect.InventoryType = (short)InventSelectRdBtnOptions.Stock;
            InventorySelect.ItemCategory.SelectAll();
            InvtSelectWithLocUnit.ShowLocationInfo = false;
            InvtSelectWithLocUnit.ReportQuantitiesInUnit = 1;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new InvtQtyReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return ReportTypeIDs.InvtQtyReport;
        }
    }
}
