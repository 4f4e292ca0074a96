using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
{
    /// <summary>
    /// Selection on a report's category list (accounts, departments, locations, ...) by index or
    /// name; SelectCategorySDK implements it and the report option wrappers hold it.
    /// </summary>
    public interface ICategorySDK
    {
        bool AreAllSelected(IMultiSelect category);
        bool AreNoneSelected(IMultiSelect category);
        IBasicList Selected(IMultiSelect category);
        void Select(SelectCategory category, ArrayList indexes);
        string ItemInactive(IMultiSelect category);
        bool IsSelected(SelectCategory category, int index);
        bool IsSelectedByName(SelectCategory category, String name);
        void SelectByNdx(SelectCategory category, int index);
        int SelectByName(SelectCategory category, string name);
        void ClickSelectAll(IMultiSelect category);
    }
}
