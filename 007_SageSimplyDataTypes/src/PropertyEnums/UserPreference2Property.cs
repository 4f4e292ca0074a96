/*
 * Declares a 47-member public enum with implicit int values in declaration order, from UserId at 0
 * to ShowAllLearnLangContents at 46.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{

  
  public enum UserPreference2Property
  {
    UserId,
    TodoTab,
    TodoAtSt,
    ClicRvLUD,
    TodoView,
    WarnT4,
    RptCenGrp,
    RptCenRpt,
    SInvPrint,
    SkpInvCat,
    AutoMnPrf,
    ClicRvLUS,
    HidePaidSalesInvoice,
    HidePaidPurchaseInvoice,
    ShowSNInv,
    ShowSNPkp,
    ShowSTSOdr,
    ShowSTSQuo,
    ShowSTPOdr,
    bShowNextAvailNumMessage,
    DateAtStrt,
    IconandTxt,
    /// <summary>
    /// ShortcutId7 to ShortcutId10 take 22 to 25 and ShortcutGroupId1 to ShortcutGroupId10 take 26
    /// to 35; each value comes from position in the list, not from the digit in the name.
    /// </summary>
    ShortcutId7,
    ShortcutId8,
    ShortcutId9,
    ShortcutId10,
    ShortcutGroupId1,
    ShortcutGroupId2,
    ShortcutGroupId3,
    ShortcutGroupId4,
    ShortcutGroupId5,
    ShortcutGroupId6,
    ShortcutGroupId7,
    ShortcutGroupId8,
    ShortcutGroupId9,
    ShortcutGroupId10,
    DefaultPaneId,
    StartClassicHW,
    RecentViewRpt1,
    RecentViewRpt2,
    RecentViewRpt3,
    RecentViewRpt4,
    Confirm,
    AutoRefreshHWList,
    ShowSecSetupAtStart,
    ExpandTextSecSetup,
    ShowAllLearnLangContents
  }
}
