/*
 * Empty view model with only a parameterless constructor and no state.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Domain.Security
{
    public class ReportRightsGridViewModel
    {
        public ReportRightsGridViewModel()
        {            
        }      
    }
}
