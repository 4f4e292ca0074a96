/*
 * Event data for a saved entity. It adds one flag to the base persistence data, telling whether
 * the save added the entity; each constructor form sets that flag.
 */
namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  public class SavedEventArgs
    : EntityPersistenceEventArgs
  {
    /// <summary>
    /// Set only by the constructors and read through WasAdded; being protected, a subclass can also
    /// change it.
    /// </summary>
    protected bool m_wasAdded;

    public SavedEventArgs(bool wasAdded, Entity entity, BatchSequence sequence)
        : base(entity, sequence)
    {
      m_wasAdded = wasAdded;
    }

    public SavedEventArgs(bool wasAdded,
                          DataAccess.KeyInfoBase key, 
                          string className, 
                          string fullClassName, 
                          BatchSequence sequence)
        : base(key, className, fullClassName, sequence)
    {
      m_wasAdded = wasAdded;
    }

    public bool WasAdded
    {
      get { return m_wasAdded; }
    }
  }
}
