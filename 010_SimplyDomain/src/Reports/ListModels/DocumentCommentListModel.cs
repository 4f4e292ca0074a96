namespace Simply.Domain.Reports.ListModels
{
    /// <summary>
    /// The comment choices of a ledger report (the options' CommentType; the values of
    /// GeneralLedgerOptionsModel.SHOWTRANSCOMMENT and SHOWLINECOMMENT).
    /// </summary>
    public class DocumentCommentListModel
    {
        public enum Options : short
        {
            ShowTransaction = 1,
            ShowLine = 2
        }
    }
}
