/*
 * Holds one property's name with its reflected getter and setter, plus an optional array of
 * validation entries for it. All fields are readonly and fixed by internal constructors, so only
 * code in this assembly builds these.
 */
using System.Reflection;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  public class PropertyBindingInfo
  {
    private readonly string m_propertyName;
    private readonly MethodInfo m_getter;
    private readonly MethodInfo m_setter;
    private readonly PropertyValidationInfo[] m_validationInfo;

    /// <summary>
    /// Instances made through this form return null from ValidationInfo, not an empty array.
    /// </summary>
    internal PropertyBindingInfo(string propertyName, MethodInfo getter, MethodInfo setter)
    {
      m_propertyName = propertyName;
      m_getter = getter;
      m_setter = setter;
    }

    internal PropertyBindingInfo(
      string propertyName,
      MethodInfo getter,
      MethodInfo setter,
      PropertyValidationInfo[] validationInfo)
      : this(propertyName, getter, setter)
    {
      m_validationInfo = validationInfo;
    }

    public string PropertyName
    {
      get { return m_propertyName; }
    }

    public MethodInfo Getter
    {
      get { return m_getter; }
    }

    public MethodInfo Setter
    {
      get { return m_setter; }
    }

    public PropertyValidationInfo[] ValidationInfo
    {
      get { return m_validationInfo; }
    }
  }
}
