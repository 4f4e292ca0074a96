/*
 * Cloneable report options for an integer start-to-finish range, with methods building the
 * selectable start and end lists.
 */
using System;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Framework.Domain.Reports
{
    public interface IStartEndNumOptions : ICloneable
    {
        int StartNum { get; set; }
        int FinishNum { get; set; }
        ListItemCollection StartNumList();
        ListItemCollection EndNumList();
    }
}
