/*
 * Abstract base for the framework's custom attributes; it adds no members, only a protected
 * constructor for subclasses.
 */
using System;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  public abstract class SageAttribute
    : Attribute
  {
    #region Constructors

    /// <summary>
    /// SageAttribute constructor.
    /// </summary>
    protected SageAttribute()
    { }

    #endregion
  }
}
