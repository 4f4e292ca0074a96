/*
 * Event data raised for one validation problem on a property. It gives handlers the target, the
 * property name, the post-set object, the list collecting problems and the problem itself.
 * CancelProblem is the only value here a handler can write back to the code that raised the event.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Contains the event arguments for the Validation handler.
  /// </summary>
  public sealed class ValidationProblemEventArgs
    : System.EventArgs
  {
    private readonly ValidatingComponent m_targetObject;
    private readonly string m_propertyName;
    private readonly ValidatingComponent m_objectAfterPropertyIsSet;
    private ValidationProblemList m_problemList;
    /// <summary>
    /// Exposed read-only, but ValidationProblem has setters, so a handler can still change the
    /// problem's Message, Priority or Result through this reference.
    /// </summary>
    private ValidationProblem m_problem;
    private bool m_CancelProblem;

    public ValidationProblemEventArgs(
        ValidatingComponent targetObject,
        string propertyName, 
        ValidatingComponent objectAfterPropertyIsSet, 
        ValidationProblemList problemList, 
        ValidationProblem problem)
    {
      m_targetObject = targetObject;
      m_propertyName = propertyName;
      m_objectAfterPropertyIsSet = objectAfterPropertyIsSet;
      m_problemList = problemList;
      m_problem = problem;
      // Matches bool's default; the flag reads false until a handler sets it.
      m_CancelProblem = false;
    }

    /// <summary>
    /// The target object being validated.
    /// </summary>
    public ValidatingComponent TargetObject
    {
      get { return ( m_targetObject ); }
    }

    public string PropertyName
    {
      get { return ( m_propertyName ); }
    }

    /// <summary>
    /// The value the property will be changed to, if validation succeeds.
    /// </summary>
    public ValidatingComponent ObjectAfterPropertyIsSet
    {
      get { return ( m_objectAfterPropertyIsSet ); }
    }


    public ValidationProblemList ProblemList
    {
      get { return m_problemList; }
    }

    public ValidationProblem Problem
    {
      get { return m_problem; }
    }

    public bool CancelProblem
    {
      get { return m_CancelProblem; }
      set { m_CancelProblem = value; }
    }
  }
}
