/*
 * Contract for a multi-selection list in report options. It exposes the selected ID list, the
 * display member, select and inactive texts, and a settable include-inactive flag. It builds its
 * items through CreateList and offers SelectAll beside an OnSelectAllClicked method shaped as an
 * EventHandler.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Framework.Domain.Reports
{
    public interface IMultiSelect
    {
        IBasicList SelectedItemIdList
        { get; }

        string SelectString
        { get; }
        string DisplayMember
        { get; }
        bool ShowSelectString
        { get; }
        bool IncludeInactive
        { get; set; }
        string InactiveString
        { get; }

        ListItemCollection CreateList();
        void SelectAll();
        void OnSelectAllClicked(object sender, EventArgs e);
    }
}
