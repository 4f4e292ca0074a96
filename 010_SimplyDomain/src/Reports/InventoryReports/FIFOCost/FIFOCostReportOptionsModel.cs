/*
 * Holds the FIFO cost report's options on top of the shared location-and-unit base. These are the
 * as-at date and a mapping from the framework's generic radio-button and check-box slots to unit,
 * location grouping and inventory type choices. The selection is limited to inventory items at
 * construction, and changing the location grouping reshows the columns at once.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.FIFOCost
{
	public class FIFOCostReportOptionsModel : InvWithLocUnitOptionsBase
	{
		public FIFOCostReportOptionsModel()
		{
			InventorySelect.InventoryOnly = true;
		}

		/// <summary>
		/// Created on first use. The range runs from Company.Instance.ITLstClr up to
		/// CompShared.Instance.GetLatestOfTransOrSession(), and both ends are added as choices.
		/// </summary>
		public ReportAsAtDate AsAtDate
		{
			get
			{
				if (m_asAtDate == null)
				{
					m_asAtDate = new ReportAsAtDate(this);
					m_asAtDate.MaxDate = CompShared.Instance.GetLatestOfTransOrSession();
					m_asAtDate.MinDate = Company.Instance.ITLstClr;
					m_asAtDate.AsAtDatesList.Add(m_asAtDate.MinDate);
					m_asAtDate.AsAtDatesList.Add(m_asAtDate.MaxDate);
				}
				return m_asAtDate;
			}
		}
		private const short STOCKING_UNIT = 1;
		private const short SELLING_UNIT = 2;
		private const short BUYING_UNIT = 3;

		/// <summary>
		/// RadioBtn2 stores selling and buying swapped: a stored 2 reads as 3 (BUYING_UNIT), and
		/// setting 3 stores 2. All other values pass through unchanged.
		/// </summary>
		public override short ReportQuantitiesInUnit
		{
			get
			{
				switch (ReportOptions.RadioBtn2)
				{
					case SELLING_UNIT:
						return BUYING_UNIT;
					case BUYING_UNIT:
						return SELLING_UNIT;
					default:
						return ReportOptions.RadioBtn2;
				}
			}
			set
			{
				switch (value)
				{
					case SELLING_UNIT:
						ReportOptions.RadioBtn2 = BUYING_UNIT;
						break;
					case BUYING_UNIT:
						ReportOptions.RadioBtn2 = SELLING_UNIT;
						break;
					default:
						ReportOptions.RadioBtn2 = value;
						break;
				}
			}
		}

		private ReportAsAtDate m_asAtDate;

		public override int ShowLocationCheckBoxIndx
		{
			get { return 3; }
		}

		public override short GroupByLocationRdBtn
		{
			get { return ReportOptions.RadioBtn4; }
			set
			{
				ReportOptions.RadioBtn4 = value;
				ShowHideColumns();
			}
		}

		/// <summary>
		/// A RadioBtn1 value of 3 is exposed as 5, and 5 is stored back as 3; other values pass
		/// through.
		/// </summary>
		public override short InventoryTypeRdBtn
		{
			get
			{
				if (ReportOptions.RadioBtn1 == 3)
				{
					return 5;
				}
				return ReportOptions.RadioBtn1;
			}
			set
			{
				if (value == 5)
				{
					ReportOptions.RadioBtn1 = 3;
				}
				else
				{
					ReportOptions.RadioBtn1 = value;
				}
			}
		}

		public override int IncludeInactiveChkId
		{
			get { return 1; }
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			InventorySelect.Initialize();
			AsAtDate.AsAtDate = CompShared.Instance.SessionDate;
		}

		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("InvFifoCost", "INVFIFOCOST"); }
		}

		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new FIFOCostReportInfo(this);
		}

		protected override int CreateReportTypeID()
		{
			return 440;
		}
	}
}
