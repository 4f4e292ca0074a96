using System;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Handler for a DAL Exception
    /// </summary>
    public delegate void DALExceptionHandler(Exception e, DALExceptionEventArgs args);
}
