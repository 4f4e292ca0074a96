using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Contains the event arguments for the Validating event.
  /// </summary>
  public sealed class ValidatingEventArgs :
          System.EventArgs
  {
    private readonly ValidatingComponent m_targetObject;
    private ValidationProblemList m_problemList;

    /// <summary>
    /// The list is shared, not copied, so problems added by handlers reach the caller.
    /// </summary>
    public ValidatingEventArgs(
      ValidatingComponent targetObject, ValidationProblemList problemList)
    {
      m_targetObject = targetObject;
      m_problemList = problemList;
    }

    /// <summary>
    /// The target object being validated.
    /// </summary>
    public ValidatingComponent TargetObject
    {
      get { return (m_targetObject); }
    }

    public ValidationProblemList ProblemList
    {
      get { return m_problemList; }
    }
  }
}
