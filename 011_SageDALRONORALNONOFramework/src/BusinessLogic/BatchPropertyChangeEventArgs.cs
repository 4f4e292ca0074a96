/*
 * Carries a batch's changed property names to event handlers; the constructor keeps the caller's
 * list reference, so later edits to that list show through ChangedPropertyList.
 */
using System.Collections.Generic;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
  public class BatchPropertyChangeEventArgs
  {
    private List<string> m_changes;

    public BatchPropertyChangeEventArgs(List<string> changes)
    {
      m_changes = changes;
    }

    public List<string> ChangedPropertyList
    {
      [ System.Diagnostics.DebuggerStepThrough ]
      get { return m_changes; }
    }
  }
}
