using System;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes
{
  /// <summary>
  /// Used to notify the property binder how another property is dependant on the property that has
  /// been marked with the 'DependantOn' attribute.
  /// </summary>
  [AttributeUsage( AttributeTargets.Property, Inherited = true, AllowMultiple = true )]
  public class DependsOnAttribute
    : Sage.DALRONO.RALNONO.Framework.DataTypes.SageAttribute
  {
    #region Constructors
    /// <summary>
    /// DependsOnAttribute constructor.
    /// </summary>
    public DependsOnAttribute()
    {}

    /// <summary>
    /// DependsOnAttribute constructor.
    /// </summary>
    /// <param name="propertyName"></param>
    public DependsOnAttribute(string propertyName)
    {
      // The parameterless constructor leaves this null until the named property is set in the
      // attribute usage.
      PropertyName = propertyName;
    }
    #endregion

    #region Public Properties

		/// <summary>
		/// PropertyName accessor property.
		/// </summary>
		public string PropertyName
		{
      [ System.Diagnostics.DebuggerStepThrough ]
			get { return m_propertyName; }
      [ System.Diagnostics.DebuggerStepThrough ]
			set { m_propertyName = value; }
		}

    #endregion

    #region Protected Fields

    /// <summary>
    /// Protected field, so subclasses can bypass the setter.
    /// </summary>
    protected string m_propertyName;

    #endregion
  }
}
