/*
 * Cloneable report options for a string start-to-finish range, with methods building the
 * selectable start and end lists.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
    public interface IStartEndStrOptions : ICloneable
    {
        string StartStr { get; set; }
        string FinishStr { get; set; }
        ListItemCollection StartStrList();
        ListItemCollection EndStrList();
    }
}
