/*
 * Pension-earnings column that shows localized text in place of the number for rows whose
 * NoPenEarn flag is set. Rows must implement IPenEarnings.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	public class PenEarningsColumn : DoubleColumn
	{
		public PenEarningsColumn(int id, string header, string property, int width) : base(id, header, property, width)
		{
		}
		public override CellComponent CreateCell(object obj)
		{
			IPenEarnings penEarnings = obj as IPenEarnings;
			// The numeric cell is built first so a text cell can reuse its bounds and export
			// column.
			DoubleCell doubleCell = base.CreateCell(obj) as DoubleCell;
			CellComponent result;
			if (penEarnings.NoPenEarn)
			{
				result = new TextCell(null, SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"), doubleCell.Bounds, (short)doubleCell.ExportColumn);
			}
			else
			{
				result = doubleCell;
			}
			return result;
		}
	}
}
