using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Common;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Provide methods to determine the permissions to UI.
    /// </summary>
    public abstract class ReportValidationUtil
    {
        /// <summary>
        /// Determines the permission to display Financial Statements.
        /// </summary>
        /// <returns></returns>
        public abstract bool CanDisplayFinancialStatements();

        /// <summary>
        /// Derived classes decide per version whether financial statements may be displayed.
        /// </summary>
        public ReportValidationUtil()
        {
        }
    }
}
