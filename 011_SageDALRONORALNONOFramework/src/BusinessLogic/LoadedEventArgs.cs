namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  /// <summary>
  /// Usually created by either the PersistenceManager's Created, or Loaded events.
  /// </summary>
  public class LoadedEventArgs
    : EntityPersistenceEventArgs
  {
    /// <summary>
    /// Creates a new instance w/ the entity and a batchsequence of BatchSequence.None.
    /// </summary>
    /// <param name="entity"></param>
    public LoadedEventArgs(Entity entity)
        : base(entity, BatchSequence.None)
    { }

    /// <summary>
    /// Creates a new instance w/ the key, className, fullClassName, and a batchsequence of BatchSequence.None.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="className"></param>
    /// <param name="fullClassName"></param>
    public LoadedEventArgs(DataAccess.KeyInfoBase key, string className, string fullClassName)
        : base(key, className, fullClassName, BatchSequence.None)
    { }
  }
}
