using System;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// A simple interface for attributes that can have either a method name on an object
  /// or a Type / Method name pairing.
  /// </summary>
  public abstract class MethodBaseAttribute
    : SageAttribute
  {
    #region Protected Fields

    /// <summary>
    /// Resolved by name at binding time, not checked here.
    /// </summary>
    protected string _methodName;

    /// <summary>
    /// Null means an instance method on the validated class.
    /// </summary>
    protected Type _classType;

    #endregion

    #region Constructors

    /// <summary>
    /// MethodBase constructor.
    /// </summary>
    /// <param name="methodName"></param>
    protected MethodBaseAttribute(string methodName)
    {
      _methodName = methodName;
    }

    /// <summary>
    /// MethodBase constructor.
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="classType"></param>
    protected MethodBaseAttribute(string methodName, Type classType)
    {
      _methodName = methodName;
      _classType = classType;
    }
    #endregion

    #region Public Properties

    public bool IsStaticMethod
    {
      // Setting ClassType after construction changes this result.
      get { return ( null != _classType ); }
    }

    public string MethodName
    {
      get { return _methodName; }
      set { _methodName = value; }
    }

    public Type ClassType
    {
      get { return _classType; }
      set { _classType = value; }
    }

    #endregion

  }
}
