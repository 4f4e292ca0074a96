using System;
using System.Collections;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  /// <summary>
  /// A base transaction manager capable of performing the basic services needed for a single thread transaction with or without Entities.
  /// Application specfic targets should inherit from this class.
  /// </summary>
  public class TransactionManager 
    : IDisposable
  {
    /// <summary>
    /// Null outside a transaction once Close has run.
    /// </summary>
    private DataAccess.DbOperationContext m_dbOperation;
    /// <summary>
    /// When true, Close leaves the context open because its owner is outside this manager.
    /// </summary>
    private bool m_useExternalDbOperation;
    /// <summary>
    /// Entities and lists enlisted in the current transaction. They are notified to accept or
    /// reject changes when it ends.
    /// </summary>
    private ArrayList m_subscribers = new ArrayList( );

    /// <summary>
    /// This constructor is protected, because users should not create instances of
    /// TransactionManager directly.  They should access instances of 
    /// TransactionManager by using TransactionManagerFactory.TransactionManager or
    /// TransactionManagerFactory.ThreadSpecificTransactionManager().
    /// </summary>
    protected internal TransactionManager( )
    {}

    /// <summary>
    /// Destructor
    /// </summary>
    ~TransactionManager( )
    {
      // The finalizer may run on another thread, and the context it closes may already be
      // finalized.
      Close( );
    }

    /// <summary>
    /// Assigns an external DbOperation to the current instance.  This method will generate an exception
    /// if called during a transaction.
    /// </summary>
    /// <param name="dbOperation">The new external DbOperation instance to use with the current TransactionManager.</param>
    /// <exception cref="System.InvalidOperationException">
    /// Thrown when attempting to change the external operation context during a transaction.
    /// </exception>
    public virtual void AssignDbOperation( DataAccess.DbOperationContext dbOperation )
    {
      // The check is done on the current context, so a null context is always replaceable.
      if ( ( m_dbOperation != null ) && ( m_dbOperation.IsInATransaction ) )
      {
        throw new System.InvalidOperationException( "Cannot assign a DbOperation when in a transacation." );
      }
      m_dbOperation = dbOperation;
      m_useExternalDbOperation = ( dbOperation != null );
    }

    /// <summary>
    /// Returns the context and enlists the caller, so a subscriber must be an Entity or EntityList
    /// or AcceptChanges/RejectChanges will throw. A duplicate subscriber is ignored. Nothing is
    /// enlisted while no context exists.
    /// </summary>
    public virtual DataAccess.DbOperationContext CurrentDBOperation( object subscriber )
    {
      DataAccess.DbOperationContext operationContext = m_dbOperation;
      if ( ( operationContext != null ) && ( subscriber != null ) && !m_subscribers.Contains( subscriber ) )
      {
        m_subscribers.Add( subscriber );
      }
      return operationContext;
    }

    /// <summary>
    /// Order matters: commit, then close, then accept. Changes are accepted only after the database
    /// commit succeeds. On failure the database is rolled back and the in-memory state rejected
    /// before rethrowing.
    /// </summary>
    public virtual void DoTransaction( TransactionMethodWithParam method, object param )
    {
      this.BeginTransaction( );
      try
      {
        try
        {
          method( param );
          Commit( );
        }
        catch
        {
          Rollback( );
          RejectChanges( );
          throw;
        }
        finally
        {
          // This runs before AcceptChanges, so a commit that succeeds has its connection released
          // even if accepting throws.
          Close( );
        }
        AcceptChanges( );
      }
      finally
      {
        // Always runs, so subscribers never carry over to the next transaction.
        m_subscribers.Clear( );
      }
    }

    public virtual void DoTransaction( TransactionMethod method )
    {
      this.DoTransaction( new TransactionMethodWithParam( DoTransactionNoParam ), method );
    }

    /// <summary>
    /// A false return is treated like failure: it rolls back and rejects without raising an
    /// exception.
    /// </summary>
    public virtual bool DoTransaction( BoolTransactionMethodWithParam method, object param )
    {
      bool retVal = false;
      this.BeginTransaction( );
      try
      {
        try
        {
          retVal = method( param );
          if ( retVal )
          {
            Commit( );
          }
        }
        catch
        {
          // Forces the finally block to take the rollback path.
          retVal = false;
          throw;
        }
        finally
        {
          if ( !retVal )
          {
            Rollback( );
            RejectChanges( );
          }
          Close( );
        }
        if ( retVal )
        {
          AcceptChanges( );
        }
      }
      finally
      {
        m_subscribers.Clear( );
      }
      return retVal;
    }

    public virtual bool DoTransaction( BoolTransactionMethod method )
    {
      return this.DoTransaction( new BoolTransactionMethodWithParam( BoolDoTransactionNoParam ), method );
    }

    public virtual void BeginTransaction( )
    {
      /// If this hasn't used external DbOperation, and a external db operation hasn't been supplied,
      /// create the DbOperation from the default DbManager
      if ( ( m_dbOperation == null ) && ( !m_useExternalDbOperation ) )
      {
        // Opens a default context owned by this manager; Close will close it.
        m_dbOperation = DataAccess.DbManager.Instance.GetOperationContext( true );
      }
        /// Or if a DbOperation hasn't been supplied, and we are using an external DbOperation, throw an exception.
      else if ( m_dbOperation == null )
      {
        // An external context was expected here but Close or a null assignment had already cleared
        // it.
        throw new System.InvalidOperationException( "BeginTransaction called without a valid DbOperationContext" );
      }

      m_dbOperation.BeginTransaction( );
      // Drops any subscribers that enlisted before the transaction began.
      m_subscribers.Clear( );
    }

    public virtual void Commit( )
    {
      // Has no effect when no transaction is open, so it is harmless after a failed begin.
      if ( m_dbOperation != null && m_dbOperation.IsInATransaction )
      {
        m_dbOperation.Commit( );
      }
    }

    public virtual void Rollback( )
    {
      if ( m_dbOperation != null && m_dbOperation.IsInATransaction )
      {
        m_dbOperation.Rollback( );
      }
    }

    public virtual void AcceptChanges( )
    {
      // A non-entity subscriber throws partway through, so earlier subscribers are accepted and
      // later ones are not.
      foreach ( Object subscriber in m_subscribers )
      {
        Entity entity = subscriber as Entity;
        if ( entity != null )
        {
          entity.AcceptChanges( );
        }
        Collections.EntityList entityList = subscriber as Collections.EntityList;
        if ( entityList != null )
        {
          entityList.AcceptChanges( );
        }
        if ( ( entity == null ) && ( entityList == null ) )
        {
          throw new System.InvalidOperationException( "Subscribers of TransactionManager is neither an Entity nor an EntityList" );
        }
      }
    }

    public virtual void RejectChanges( )
    {
      foreach ( object subscriber in m_subscribers )
      {
        Entity entity = subscriber as Entity;
        if ( entity != null )
        {
          entity.RejectChanges( );
        }
        Collections.EntityList entityList = subscriber as Collections.EntityList;
        if ( entityList != null )
        {
          entityList.RejectChanges( );
        }
        if ( ( entity == null ) && ( entityList == null ) )
        {
          throw new System.InvalidOperationException( "Subscribers of TransactionManager is neither an Entity nor an EntityList" );
        }
      }
    }

    /// <summary>
    /// Also resets the external flag, so each transaction on an external context needs
    /// AssignDbOperation again.
    /// </summary>
    public virtual void Close( )
    {
      if ( m_dbOperation != null
           && !m_useExternalDbOperation
           && m_dbOperation.IsOpen )
      {
        m_dbOperation.Close( );
      }
      m_dbOperation = null;
      m_useExternalDbOperation = false;
      /// We do not clear m_subscribers here, because TransactionManager is single threaded.
      /// They are cleared when a transaction begins and when DoTransaction completes.
    }

    private void DoTransactionNoParam( object methodAsParam )
    {
      // The parameter must be a TransactionMethod; anything else gives a null delegate and the
      // call throws.
      TransactionMethod method = methodAsParam as TransactionMethod;
      method( );
    }

    private bool BoolDoTransactionNoParam( object methodAsParam )
    {
      BoolTransactionMethod method = methodAsParam as BoolTransactionMethod;
      return method( );
    }

    public bool InTransaction
    {
      get { return ( m_dbOperation != null ) && ( m_dbOperation.IsInATransaction ); }
    }

    public bool ExternalDbOperation
    {
      get { return m_useExternalDbOperation; }
    }

    #region IDisposable Members

    public void Dispose( )
    {
      this.Close( );
    }

    #endregion
  }
}
