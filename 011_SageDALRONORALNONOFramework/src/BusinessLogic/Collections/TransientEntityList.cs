using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections
{
  /// <summary>
  /// An Collection of Transient Entities.
  /// The list is a simple collection of objects returned from native calls to the Application Object Server.
  /// </summary>
  /// <typeparam name="T">The Entity type contained in the collection.</typeparam>
  public abstract class TransientEntityList<T> : BasicList<T>
  {
    /// <summary>
    /// The transform method should be implemented to create the requested Entity object.
    /// </summary>
    /// <param name="dho"></param>
    /// <returns></returns>
    protected abstract T TransformDHO(DataAccess.TransientDHO dho);

    /// <summary>
    /// Replaces the contents, so an empty dhoList leaves the list empty.
    /// </summary>
    protected void TransformDHOList( System.Collections.IEnumerable dhoList )
		{
			this.Clear( );
      foreach(DataAccess.TransientDHO dho in dhoList)
			{
        // The result of the subclass transform is added as is, including null.
        T tEntity = TransformDHO(dho);
				Add(tEntity);
			}
    }
  }
}
