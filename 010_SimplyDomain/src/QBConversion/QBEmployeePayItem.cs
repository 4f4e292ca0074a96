/*
 * Holds one QuickBooks employee pay item: its name, its type and its amount, kept both as text and
 * as a number; the two amount values are set separately and neither is derived from the other.
 */
using System;

namespace Simply.Domain.QBConversion
{
  public class QBEmployeePayItem
  {
    private double m_amount = 0.0;
    private string m_name = "";
    private string m_type = "";
    private string m_amountString = "";

    public QBEmployeePayItem() { }

    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public string Type
    {
      get { return m_type; }
      set { m_type = value; }
    }

    public string AmountString
    {
      get { return m_amountString; }
      set { m_amountString = value; }
    }

    public double Amount
    {
      get { return m_amount; }
      set { m_amount = value;  }
    }
  }
}
