/*
 * Records one validation outcome: the result kind, the object and property it concerns, a message,
 * an optional tag and a priority. Every constructor calls Initialize first, so priority is
 * 999999999 unless the six-argument form supplies one. The comparison lets ValidationProblemList
 * keep its entries ordered: errors first, then ascending priority.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Represents an object containing information about validation that occured.
  /// </summary>
  public class ValidationProblem
    : IComparable<ValidationProblem>
  {
    private string m_message = string.Empty;
    private ValidationResult m_result;
    private string m_propertyName = string.Empty;
    private ValidatingComponent m_object;
    private object m_tag;
    private int m_priority;

    public ValidationProblem( )
    {
      Initialize( );
    }

    public ValidationProblem( ValidationResult result, ValidatingComponent target,
                              string propertyName, string msg )
    {
      // Run before the assignments so the default priority is in place; this form never sets a
      // tag, leaving it null.
      Initialize( );
      m_result = result;
      m_propertyName = propertyName;
      m_object = target;
      m_message = msg;
    }

    public ValidationProblem( ValidationResult result, ValidatingComponent target,
                              string propertyName, string msg, object tag,
                              int validationPriority)
    {
      Initialize( );
      m_result = result;
      m_propertyName = propertyName;
      m_object = target;
      m_message = msg;
      m_tag = tag;
      m_priority = validationPriority;
    }

    /// <summary>
    /// Same value as ValidationMethodAttribute's default PriorityOrder, so problems without an
    /// explicit priority sort last within their error or non-error group.
    /// </summary>
    private void Initialize( )
    {
      m_priority = 999999999;
    }

    /// <summary>
    /// True if the validation resulted in an error.
    /// </summary>
    public bool HadAnError
    {
      get { return m_result == ValidationResult.Error; }
    }

    /// <summary>
    /// True if the validation resulted in a warning.
    /// </summary>
    public bool HadAWarning
    {
      get { return m_result == ValidationResult.Warning; }
    }

    public string Message
    {
      get { return m_message; }
      set { m_message = value; }
    }

    public string PropertyName
    {
      get { return m_propertyName; }
      set { m_propertyName = value; }
    }

    public ValidatingComponent Object
    {
      get { return m_object; }
      set { m_object = value; }
    }

    public ValidationResult Result
    {
      get { return m_result; }
      set { m_result = value; }
    }

    public object Tag
    {
      get { return m_tag; }
      set { m_tag = value; }
    }

    public int Priority
    {
      get { return m_priority; }
      set { m_priority = value; }
    }

    /// <summary>
    /// Explicit implementation, reached through IComparable&lt;ValidationProblem&gt; by List.Sort
    /// rather than as a public method.
    /// </summary>
    int IComparable<ValidationProblem>.CompareTo( ValidationProblem other )
    {
      /// errors sort before non-errors, then by priority
      long thisTotal = ( HadAnError ) ? 0x00000000L : 0x0000000100000000L;
      // Non-errors get 2^32 added, which is more than any gap between two int priorities, so error
      // status always outranks priority. E.g. an error with priority 5 totals 5, while a warning
      // with priority 1 totals 4294967297, so the error sorts first.
      thisTotal += Convert.ToInt64( Priority );

      long otherTotal = ( other.HadAnError ) ? 0x00000000L : 0x0000000100000000L;
      otherTotal += Convert.ToInt64( other.Priority );

      if ( thisTotal == otherTotal )
      {
        return 0;
      }
      else if ( ( thisTotal - otherTotal ) <= 0 )
      {
        return -1;
      }
      else
      {
        return 1;
      }
    }
  }
}
