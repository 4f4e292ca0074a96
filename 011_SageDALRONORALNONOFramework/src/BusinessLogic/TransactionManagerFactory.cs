using System;
using System.Collections;
using System.Threading;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  /// <summary>
  /// A factory for creating application specific instances 
  /// of Sage.DALRONO.ACS.Framework.BusinessLogic.TransactionManager
  /// </summary>
  public class TransactionManagerFactory
  {
    /// <summary>
    /// Set lazily by Instance, or replaced by a subclass through SetSingleton.
    /// </summary>
    private static TransactionManagerFactory s_Instance;

    /// <summary>
    /// Maps a managed thread id to its TransactionManager. Access is serialised by locking the
    /// Hashtable itself.
    /// </summary>
    private Hashtable m_ThreadSpecificManagers;

    /// <summary>
    /// Constructs a new TransactionManagerFactory.  This is only called by inherited classes.
    /// </summary>
    protected TransactionManagerFactory( )
    {
      m_ThreadSpecificManagers = new Hashtable( );
    }

    /// <summary>
    /// Returns a TransactionManager unique to the currently executing thread.
    /// </summary>
    /// <returns>TransactionManager unique to the currently executing thread.</returns>
    public virtual TransactionManager ThreadSpecificTransactionManager( )
    {
      TransactionManager mgr = null;
      // Keyed by thread id, so a manager is reused by any later thread that gets the same id.
      // Entries are never removed.
      int threadId = Thread.CurrentThread.ManagedThreadId;
      lock ( m_ThreadSpecificManagers )
      {
      if ( m_ThreadSpecificManagers.Contains( threadId ) )
      {
        mgr = m_ThreadSpecificManagers[ threadId ] as TransactionManager;
      }
      else
      {
        mgr = CreateTransactionManager( );
        m_ThreadSpecificManagers.Add( threadId, mgr );
      }
      }
      return mgr;
    }

    /// <summary>
    /// Returns a TransactionManager unique to the currently executing thread using the explicit DbOperation.
    /// </summary>
    /// <param name="dbOperation">The DbOperation to be used in the TransactionManager</param>
    /// <returns>TransactionManager unique to the currently executing thread.</returns>
    public virtual TransactionManager ThreadSpecificTransactionManager( DbOperationContext dbOperation )
    {
      TransactionManager mgr = null;
      int threadId = Thread.CurrentThread.ManagedThreadId;
      lock ( m_ThreadSpecificManagers )
      {
      if ( m_ThreadSpecificManagers.Contains( threadId ) )
      {
        mgr = m_ThreadSpecificManagers[ threadId ] as TransactionManager;
        // Swapping the operation context mid-transaction would detach the open transaction, so
        // this is refused.
        if ( mgr.InTransaction )
        {
          throw new System.InvalidOperationException( "The current transaction manager is in a transaction and cannot be supplied a DbOperationContext" );
        }
        // Passing null here drops the external context, and the next BeginTransaction then opens a
        // default one.
        mgr.AssignDbOperation( dbOperation );
      }
      else
      {
        mgr = CreateTransactionManager( );
        mgr.AssignDbOperation( dbOperation );
        m_ThreadSpecificManagers.Add( threadId, mgr );
      }
      }
      return mgr;
    }

    /// <summary>
    /// Factory method for the creation of Sage.DALRONO.ACS.Framework.BusinessLogic.TransactionManager or
    /// an inherited class.
    /// </summary>
    /// <returns></returns>
    public virtual TransactionManager CreateTransactionManager( )
    {
      // Subclasses override this to supply an application-specific manager.
      return new TransactionManager( );
    }

    /// <summary>
    /// Retrieves a thread specific transaction manager configured with the provided DbOperation.
    /// </summary>
    /// <param name="dbOperation"></param>
    /// <returns>The current transaction manager as a TransactionManager</returns>
    public static TransactionManager TransactionManagerWithExternalDbOperation( Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation )
    {
      return Instance.ThreadSpecificTransactionManager( dbOperation );
    }

    /// <summary>
    /// Call before first use of Instance; otherwise a default factory is created and cached.
    /// </summary>
    protected static void SetSingleton( TransactionManagerFactory instance )
    {
      s_Instance = instance;
    }

    /// <summary>
    /// Resets the singleton by clearing the current reference.
    /// </summary>
    public static void ClearSingleton( )
    {
      // Existing per-thread managers are held by the old factory and are lost along with it.
      s_Instance = null;
    }

    /// <summary>
    /// Instance acts as a singleton for Sage.DALRONO.ACS.Framework.BusinessLogic.TransactionManagerFactory instances.
    /// </summary>
    public static Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionManagerFactory Instance
    {
      get
      {
        if ( s_Instance == null )
        {
          // Not thread-safe; two threads can each create a factory and one will be discarded.
          s_Instance = new TransactionManagerFactory( );
        }
        return s_Instance;
      }
    }

    /// <summary>
    /// Whether a Singleton instance has been set.
    /// </summary>
    public static bool HasInstanceBeenSet
    {
      get { return !( s_Instance == null ); }
    }

    /// <summary>
    /// The current thread specific transaction manager as a TransactionManager
    /// </summary>
    public static Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionManager TransactionManager
    {
      get { return Instance.ThreadSpecificTransactionManager( ); }
    }

    /// <summary>
    /// Returns true if the current thread has a transaction manager and it is in a transaction.
    /// </summary>
    public static bool InTransaction
    {
      get
      {
        bool retVal = false;
        // TransactionManager always creates a manager, so the null check never fails. Reading this
        // property registers a manager for the calling thread.
        TransactionManager mgr = TransactionManager;
        if ( mgr != null )
        {
          retVal = mgr.InTransaction;
        }
        return retVal;
      }
    }
  }
}
