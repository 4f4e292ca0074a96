namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  /// <summary>
  /// Usually created by the PersistenceManager's Deleted event.
  /// </summary>
  public class DeletedEventArgs
    : EntityPersistenceEventArgs
  {
    /// <summary>
    /// Creates a new instance w/ the key, className, fullClassName, and batchsequence values.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="className"></param>
    /// <param name="fullClassName"></param>
    /// <param name="sequence"></param>
    public DeletedEventArgs(DataAccess.KeyInfoBase key, string className, string fullClassName, BatchSequence sequence)
        : base(key, className, fullClassName, sequence)
    {
    }
  }
}
