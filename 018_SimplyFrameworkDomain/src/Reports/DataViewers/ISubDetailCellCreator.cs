/*
 * Contract for building one sub-detail cell: it takes the parent row info, a data object with
 * sub-detail, that object's index and a table column, and returns a CellComponent.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.DataViewers
{
    public interface ISubDetailCellCreator
    {
        CellComponent CreateCellForColumn(
            SubDetailRowInfo parentRowInfo,
            Sage.Simply.Domain.Entities.TransientObjects.Reports.IDataWithSubDetail dataObj,
            int dataObjIdx,
            TableColumn colId);
    }
}
