/*
 * Three calculated account columns derive a value from two balance columns: one as a percentage of
 * the other, a percentage change against the second, and a plain difference. CreateFormula builds
 * the matching sheet formula. When the viewer shows each balance in two columns, it passes both
 * column IDs of each balance; otherwise it passes one ID each. Calc computes the value and returns
 * 0 instead of dividing by zero.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports.CustomFormulas;

using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class AccountPercentColumn : AccountCalculatedColumn, IAccountColumn
	{
		public AccountPercentColumn(int id, string header, int width, AccountBalanceColumn col1, AccountBalanceColumn col2)
			: base(id, header, width, col1, col2)
		{
		}

		public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
		{
			// viewer must be a FinancialStateDataViewer, or dataViewer is null and the next line
			// throws; the same holds in the other two classes.
			FinancialStateDataViewer dataViewer = viewer as FinancialStateDataViewer;
			if (dataViewer.UseTwoColumnsForBalance)
			{
				// Category (D) is not supported in percentage formula, just ignore it
				return new PercentFormula(viewer.FormulaCellMap, rowIndex,  Column2.ID - 1, Column2.ID,  Column1.ID - 1, Column1.ID);
			}
			else
			{ 
				// In both branches Column2's IDs are passed before Column1's, the reverse of the
				// order used by the other two classes.
				return new PercentFormula(viewer.FormulaCellMap, rowIndex, Column2.ID, Column1.ID);
			}
		}

		protected override double Calc(double val1, double val2)
		{
			if (val1 == 0)
			{
				return 0;
			}
			// Example: val1 of 200 and val2 of 50 give 25, and a val1 of 0 gives 0.
			return (val2*100) / val1;
		}
	}

	public class AccountPercentDiffColumn : AccountCalculatedColumn, IAccountColumn
	{
		public AccountPercentDiffColumn(int id, string header, int width, AccountBalanceColumn col1, AccountBalanceColumn col2)
			: base(id, header, width, col1, col2)
		{
		}

		public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
		{
			FinancialStateDataViewer dataViewer = viewer as FinancialStateDataViewer;
			if (dataViewer.UseTwoColumnsForBalance)
			{
				// Category (D) is not supported in percentage formula, just ignore it
				return new PercentDiffFormula(viewer.FormulaCellMap, rowIndex, Column1.ID - 1, Column1.ID, Column2.ID - 1, Column2.ID);
			}
			else
			{
				return new PercentDiffFormula(viewer.FormulaCellMap, rowIndex, Column1.ID, Column2.ID);
			}
		}

		protected override double Calc(double val1, double val2)
		{
			if (val2 == 0)
			{
				return 0;
			}
			// Example: val1 of 150 and val2 of 100 give 50, a 50 percent rise over val2; a val2 of
			// 0 gives 0.
			return ((val1 - val2) * 100) / val2;
		}
	}

	public class AccountDiffColumn : AccountCalculatedColumn, IAccountColumn
	{
		public AccountDiffColumn(int id, string header, int width, AccountBalanceColumn col1, AccountBalanceColumn col2)
			: base(id, header, width, col1, col2)
		{
		}

		public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
		{
			FinancialStateDataViewer dataViewer = viewer as FinancialStateDataViewer;
			if (dataViewer.UseTwoColumnsForBalance)
			{
				// Category (D) is not supported in percentage formula, just ignore it
				return new DiffFormula(viewer.FormulaCellMap, rowIndex, Column1.ID - 1, Column1.ID, Column2.ID - 1, Column2.ID);
			}
			else
			{
				return new DiffFormula(viewer.FormulaCellMap, rowIndex, Column1.ID, Column2.ID);
			}
		}

		protected override double Calc(double val1, double val2)
		{
			return val1 - val2;
		}
	}


}
