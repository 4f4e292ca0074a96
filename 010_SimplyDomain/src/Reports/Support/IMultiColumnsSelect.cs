/*
 * Exposes tab stop positions and a name-to-number map of columns for multi-column selection.
 */
using System.Collections.Generic;

namespace Simply.Domain.Reports.Support
{
    public interface IMultiColumnsSelect
    {
        int[] TabStops { get; }
        Dictionary<string, int> Columns { get;  }
    }
}
