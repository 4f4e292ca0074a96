/*
 * Describes one validation rule on a property: the property name, its accessor MethodInfos, the
 * ValidationMethodAttribute and the way to call the validator. The constructor picks between two
 * call paths from the attribute. A static validator is bound once into a ValidationHandler
 * delegate, while an instance validator is kept as a MethodInfo to invoke against a target object.
 * Instances compare by the attribute's PriorityOrder, so sorting runs lower numbers first.
 */
using System;
using System.Reflection;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// A class containing information about the the Validation for a property.
  /// </summary>
  public class PropertyValidationInfo
      : IComparable<PropertyValidationInfo>
  {
    #region Private / Protected Members
    protected readonly string m_propertyName;
    protected readonly ValidationMethodAttribute m_attribute;

    protected readonly MethodInfo m_validationMethodInfo;
    protected readonly MethodInfo m_getMethodInfo;
    protected readonly MethodInfo m_setMethodInfo;
    protected readonly ValidationHandler m_validationDelegate;
    #endregion

    public PropertyValidationInfo(string propName, ValidationMethodAttribute attribute,
                     MethodInfo getMethodInfo, MethodInfo setMethodInfo,
                     MethodInfo validationMethodInfo)
    {
      m_propertyName = propName;
      m_getMethodInfo = getMethodInfo;
      m_setMethodInfo = setMethodInfo;
      m_attribute = attribute;
      // IsStaticMethod is true when the attribute named a class type; whichever of
      // ValidationDelegate and ValidationMethod this branch does not set stays null.
      if ( attribute.IsStaticMethod )
      {
        // Delegate.CreateDelegate throws if the static method's signature does not fit
        // ValidationHandler, so such a validator fails here at construction rather than at
        // validation time.
        m_validationDelegate = ( ValidationHandler )
                               Delegate.CreateDelegate( typeof( ValidationHandler ), validationMethodInfo );
      }
      else
      {
        m_validationMethodInfo = validationMethodInfo;
      }
    }

    public string PropertyName
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_propertyName; }
    }

    public ValidationMethodAttribute ValidationAttribute
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_attribute; }
    }

    public MethodInfo ValidationMethod
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_validationMethodInfo; }
    }

    public MethodInfo Getter
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_getMethodInfo; }
    }

    public MethodInfo Setter
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_setMethodInfo; }
    }

    public ValidationHandler ValidationDelegate
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return m_validationDelegate; }
    }

    #region IComparable<PropertyValidationInfo> Members

    /// <summary>
    /// Explicitly implemented, so it is reached through IComparable&lt;PropertyValidationInfo&gt;,
    /// as List.Sort uses it, not as a public CompareTo method.
    /// </summary>
    int IComparable<PropertyValidationInfo>.CompareTo( PropertyValidationInfo other )
    {
      // Sign of the priority difference, e.g. priority 10 against the default 999999999 gives a
      // negative value, so the priority 10 entry sorts first.
      return ( ValidationAttribute.PriorityOrder - other.ValidationAttribute.PriorityOrder );
    }

    #endregion
  }
}
