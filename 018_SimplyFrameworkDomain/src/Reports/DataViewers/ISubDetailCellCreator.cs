using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.CustomColumns;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility.Verticalization;

namespace Simply.Framework.Domain.Reports.DataViewers
{
    /// <summary>
    /// Builds one cell of a sub-detail row from the data object at index dataObjIdx under its
    /// parent row.
    /// </summary>
    public interface ISubDetailCellCreator
    {
        CellComponent CreateCellForColumn(
            SubDetailRowInfo parentRowInfo,
            Sage.Simply.Domain.Entities.TransientObjects.Reports.IDataWithSubDetail dataObj,
            int dataObjIdx,
            TableColumn colId);
    }
}
