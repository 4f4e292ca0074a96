/*
 * Cloneable report options holding a settable fiscal year plus a read-only current-year flag.
 */
using System;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
    public interface IFiscYearOptions : ICloneable
    {
        int FiscalYear
        {
            get;
            set;
        }

        bool IsCurrentYear { get; }
    }
}
