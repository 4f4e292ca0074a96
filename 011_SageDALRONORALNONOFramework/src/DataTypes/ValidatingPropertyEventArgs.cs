/*
 * Event data for validating one property change. It holds the object being validated, the property
 * name, a separate object showing the state after the property is set, and the problem list.
 * Handlers report problems by adding to that list.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  public sealed class ValidatingPropertyEventArgs :
    System.EventArgs
  {
    private readonly ValidatingComponent m_targetObject;
    private readonly string m_propertyName;
    /// <summary>
    /// Has no setter, but the list is shared by reference with whoever raised the event, so
    /// problems a handler adds are visible to the raiser afterwards.
    /// </summary>
    private ValidationProblemList m_problemList;
    /// <summary>
    /// Kept apart from TargetObject so handlers can compare the current state with the proposed
    /// one.
    /// </summary>
    private readonly ValidatingComponent m_objectAfterPropertyIsSet;

    public ValidatingPropertyEventArgs(
			ValidatingComponent targetObject, 
			string propertyName, 
			ValidatingComponent objectAfterPropertyIsSet, 
			ValidationProblemList problemList)
		{
			m_targetObject = targetObject;
			m_propertyName = propertyName;
      m_objectAfterPropertyIsSet = objectAfterPropertyIsSet;
      m_problemList = problemList;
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



  }
}
