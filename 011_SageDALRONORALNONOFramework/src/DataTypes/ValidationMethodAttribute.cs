using System;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Used to mark a property as being validated by a method.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
  public class ValidationMethodAttribute
    : MethodBaseAttribute
  {
    /// <summary>
    /// The default puts unordered validators after explicitly ordered ones.
    /// </summary>
    private int m_priorityOrder = 999999999;

    /// <summary>
    /// The attribute you use to indicate that this property will be validated by
    /// a method.
    /// </summary>
    /// <param name="methodName">The method on the class to be used to validate
    /// this property.</param>
    public ValidationMethodAttribute( string methodName )
      : base( methodName )
    {
    }

    /// <summary>
    /// The attribute you use to indicate that this property will be validated by
    /// a method.
    /// </summary>
    /// <param name="methodName">The static method on the class or an inherited
    /// class to be used 
    /// to validate this property.</param>
    /// <param name="classType"></param>
    public ValidationMethodAttribute( string methodName, Type classType )
      : base( methodName, classType )
    {
    }

    /// <summary>
    /// PriorityOrder indicates the order in which validation methods will be
    /// called.  Method calling order is from lowest number to highest.  Default
    /// value is 999,999,999.
    /// </summary>
    public int PriorityOrder
    {
      // Lower values run first; equal values have no defined order.
      get { return m_priorityOrder; }
      set { m_priorityOrder = value; }
    }
  }
}
