/*
 * Declares how account columns build report cells per department index; the foreign variant adds
 * cells indexed by foreign currency, with or without a department.
 */
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public interface IAccountColumn
    {
        CellComponent CreateCell(object obj, int deptIndex);
    }

    public interface IForeignAccountColumn : IAccountColumn
    {
        CellComponent CreateForeignCell(object obj, int foreignIndex);
        CellComponent CreateForeignCell(object obj, int foreignIndex, int deptIndex);
    }
}
