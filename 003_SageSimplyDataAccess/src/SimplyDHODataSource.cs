namespace Sage.Simply.DataAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;


    /// <summary>
    /// <b>SimplyDHODataSource </b> provides a base class for Simply 
    /// <see cref="EntityDHO"/> based collection classes. 
    /// </summary>
    public abstract class SimplyDHODataSource: DHODataSource
    {
        #region Constructors
        /// <summary>
        /// Initialize the collection class. This should not be used directly, it is
        /// provided to allow newly generated collection classes to inherit from 
        /// DHODataSource.
        /// </summary>
        /// <param name="async">
        /// Determines whether this DataSource allows asynchronous fetching of it's items. For more information on
        /// asynchronous fetching please see <see cref="SupportsAsyncFetch"/> and <see cref="ReleaseOperation"/>
        /// </param>
        protected SimplyDHODataSource(bool async) : base(async)
        {
        }

        /// <summary>
        /// Initialize the collection class. This should not be used
        /// directly, it is provided to allow newly generated collection classes to inherit from  DHODataSource.
        /// </summary>
        protected SimplyDHODataSource() { }
        #endregion

        #region DHODataSource members

        /// <summary>
        /// This class implements the <see cref="DHODataSource.Operation"/> by retrieving the 
        /// global DbOperation from the ConnectionManager.
        /// </summary>
        protected override DbOperationContext Operation
        {
            get
            {
                // Asynchronous sources keep the per-source operation from the base class, so a
                // background fetch never touches the operation the synchronous loads share.
                if (SupportsAsyncFetch)
                {
                    return base.Operation;
                }
                // Every synchronous source returns this one shared operation; it stays open across
                // calls, and ReleaseOperation below never closes it.
                return ConnectionManager.Instance.GlobalOperation;
            }
        }

        /// <summary>
        /// This class implements the <see cref="DHODataSource.ReleaseOperation"/> by not releasing 
        /// the global DbOperation when another thread might be using it. 
        /// This could be a performance hit, since the connection isn't returned to the pool, but it prevents
        /// the errors when multiple threads cause the 
        /// connection to be released when another thread may be using the operation. 
        /// </summary>
        public override void ReleaseOperation()
        {
            // This test must match the one in Operation. A source that releases the operation it
            // was not given would close the shared operation while another caller is still using
            // it.
            if (SupportsAsyncFetch)
            {
                base.ReleaseOperation();
            }
            else
            {
                // do nothing, by convention, a collection class will call IDataAccess.ReleaseOperation 
                // in each function it uses the operation. However, the global operation is shared,
                // so it must not be released here.
            }
        } 
        #endregion


        /// <summary>
        /// Overridden DHO method.
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override IEnumerable GetDataRange(ICollection keys)
        {
            // The four loaders below handle failures the same way: log, attach DLO details,
            // translate, then rethrow the original, throw the translation, or return an empty
            // result.
            try
            {
                return base.GetDataRange(keys);
            }
            catch (Exception e)
            {
                // The log check runs first so the exception is not formatted when error logging is
                // off.
                if (Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Error))
                Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.ErrorFormat(LogCategory.Error, "Exception caught in GetDataRange: {0}", e);
                // Extra details are added before translation so the translated exception, or the
                // rethrown original, carries the DLO context.
                DbManager.Instance.AddDatabaseExceptionExtraInfo(e, DLO);
                Exception exception = DbManager.Instance.TranslateDatabaseException(e);
                // If translation returns the same object, a bare throw keeps the original stack
                // trace.
                if (object.ReferenceEquals(e, exception)) { throw; }
                // A null translation means the error is suppressed, and callers get an empty list
                // instead of an exception.
                if (null == exception) { return new List<EntityDHO>(); }
                throw exception;
            }
        }

        /// <summary>
        /// Overridden DHO method.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public override IEnumerable GetAllData(EntitySortOrder filter)
        {
            try
            {
                return base.GetAllData(filter);
            }
            catch (Exception e)
            {
                if (Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Error))
                    Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.ErrorFormat(LogCategory.Error, "Exception caught in GetAllData: {0}", e);
                DbManager.Instance.AddDatabaseExceptionExtraInfo(e, DLO);
                Exception exception = DbManager.Instance.TranslateDatabaseException(e);
                if (object.ReferenceEquals(e, exception)) { throw; }
                // A suppressed error yields an empty list, so callers cannot tell it apart from a
                // table with no rows.
                if (null == exception) { return new List<EntityDHO>(); }
                throw exception;
            }
        }

        /// <summary>
        /// Overridden DHO method.
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="filter"></param>
        public override void LoadKeys(IList keys, EntityFilter filter)
        {
            try
            {
                base.LoadKeys(keys, filter);
            }
            catch (Exception e)
            {
                if (Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Error))
                    Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.ErrorFormat(LogCategory.Error, "Exception caught in LoadKeys: {0}", e);
                DbManager.Instance.AddDatabaseExceptionExtraInfo(e, DLO);
                Exception exception = DbManager.Instance.TranslateDatabaseException(e);
                if (object.ReferenceEquals(e, exception)) { throw; }
                // A suppressed error leaves keys with whatever the base had added before the
                // failure.
                if (null == exception) { return; }
                throw exception;
            }
        }

        /// <summary>
        /// Overridden DHO method.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public override KeyValuePairList LoadKeysAndRevisions(EntityFilter filter)
        {
            try
            {
                return base.LoadKeysAndRevisions(filter);
            }
            catch (Exception e)
            {
                if (Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Error))
                    Sage.DALRONO.RALNONO.Framework.Common.Logger.GlobalLog.ErrorFormat(LogCategory.Error, "Exception caught in LoadKeysAndRevisions: {0}", e);
                DbManager.Instance.AddDatabaseExceptionExtraInfo(e, DLO);
                Exception exception = DbManager.Instance.TranslateDatabaseException(e);
                if (object.ReferenceEquals(e, exception)) { throw; }
                // A suppressed error returns an empty pair list, not null.
                if (null == exception) { return new KeyValuePairList(); }
                throw exception;
            }
        }

    }
}
