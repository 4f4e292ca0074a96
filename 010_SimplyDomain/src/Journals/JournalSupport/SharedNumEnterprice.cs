namespace Simply.Domain.Journals.JournalSupport
{
  using Simply.Domain.Utility;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.DataTypes;

  /// <summary>
  /// Shared numbering behaviour used by this edition.
  /// </summary>
  public class SharedNumEnterprice : SharedNumVersionDiff
  {
    /// <summary>
    /// A string representing update numbering on a message.
    /// </summary>
    public override string UpdateNumString
    {
      // Uses one generic "number updated" alert text for every document type in this edition.
      get { return SimplyLanguage.Instance.GetString ("Alert", "ALRT_NUM_UPDATEDGENERIC"); }
    }

    /// <summary>
    /// A string representing update numbering on a message.
    /// </summary>
    public override string UpdateCheNumString
    {
      // Cheque numbering reuses the generic text, so cheques get no separate wording here.
      get { return UpdateNumString; }
    }

    /// <summary>
    /// Post the message
    /// </summary>
    /// <param name="message">The message to post.</param>
    public override void PostUpdateNumberMessage (string message)
    {
      // Posts a suppressible info alert; the callback records the user's choice to stop showing
      // further next-number messages.
      SimplySystem.Instance.AlertInstance.StopAlertNotShow (new SimplyMessageNotShow (SimplyMessageId.NoMessage, message, SimplyTitleString.StandardInfo.ToString (), 9066, new Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod (UserPreference2.Instance.SetNotShowNextAvailNumMessage)));
    }
  }
}
