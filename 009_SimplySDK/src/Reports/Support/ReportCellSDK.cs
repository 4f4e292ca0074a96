/*
 * Gives report cells one way to read their shown text: the abstract ReportCellSDK declares
 * GetTextDisplayed, and two subclasses each wrap a framework object passed to their constructor,
 * the extra-row cell returning its Text and the column cell returning its DisplayString.
 */
namespace SimplySDK.Reports.Support
{
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;

    public abstract class ReportCellSDK
    {
        public abstract string GetTextDisplayed();
    }

    public class ReportCellExtraRowSDK : ReportCellSDK
    {
        private AdditionalRowInfo m_cell;
        public ReportCellExtraRowSDK(AdditionalRowInfo cell)
        {
            m_cell = cell;
        }
        public override string GetTextDisplayed()
        {
            return m_cell.Text;
        }
    }

    public class ReportCellColumnSDK : ReportCellSDK
    {
        private CellComponent m_cell;
        public ReportCellColumnSDK(CellComponent cell)
        {
            m_cell = cell;
        }
        public override string GetTextDisplayed()
        {
            return m_cell.DisplayString;
        }
    }
}
