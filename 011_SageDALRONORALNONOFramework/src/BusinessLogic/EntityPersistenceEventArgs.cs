using System;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  /// <summary>
  /// Base EventArg class for the various Entity notifier events in the framework.
  /// </summary>
  public abstract class EntityPersistenceEventArgs
    : EventArgs
  {
    private readonly Entity m_entity;
    private readonly string m_className;
    private readonly string m_fullClassName;
    private readonly DataAccess.KeyInfoBase m_key;
    private readonly BatchSequence m_batchSequence;

    /// <summary>
    /// Creates a new instance w/ the entity and batchsequence values.
    /// </summary>
    /// <param name="entity"></param>
    /// <param name="sequence"></param>
    protected EntityPersistenceEventArgs(Entity entity, BatchSequence sequence)
    {
      m_entity = entity;
      // The entity is dereferenced here, so a null entity throws a NullReferenceException.
      m_className = entity.GetType().Name;
      m_fullClassName = entity.GetType().FullName;
      // The key is read once at construction and is not refreshed if the entity's key changes
      // later.
      m_key = entity.KeyAsBaseType;
      m_batchSequence = sequence;
    }

    /// <summary>
    /// Creates a new instance w/ the key, className, fullClassName, and batchsequence values.
    /// </summary>
    /// <param name="key"></param>
    /// <param name="className"></param>
    /// <param name="fullClassName"></param>
    /// <param name="sequence"></param>
    protected EntityPersistenceEventArgs(DataAccess.KeyInfoBase key, string className,
                                         string fullClassName, BatchSequence sequence)
    {
      // Entity is left null with this constructor, so handlers must not assume it is set.
      m_key = key;
      m_className = className;
      m_fullClassName = fullClassName;
      m_batchSequence = sequence;
    }

    /// <summary>
    /// Class name of the entity.
    /// </summary>
    public string ClassName
    {
      get { return m_className; }
    }

    /// <summary>
    /// Full class name of the entity.
    /// </summary>
    public string FullClassName
    {
      get { return m_fullClassName; }
    }

    /// <summary>
    /// The entity object being persisted.
    /// </summary>
    public Entity Entity
    {
      // Null when the instance was built from a key and class names.
      get { return m_entity; }
    }

    /// <summary>
    /// Entity key.
    /// </summary>
    public DataAccess.KeyInfoBase Key
    {
      get { return m_key; }
    }

    /// <summary>
    /// The batch sequence type for the event.
    /// </summary>
    public BatchSequence Sequence
    {
      get { return m_batchSequence; }
    }
  }
}
