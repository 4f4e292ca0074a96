using System;
using System.Collections.Generic;

namespace Simply.Domain.QBConversion
{
  /// <summary>
  /// The tax names the export's PAYITEMTAX rows give one payroll item.
  /// </summary>
  public class PayrollItemTax
  {
    private string m_name = "";
    private List<string> m_taxes = new List<string>();

    public PayrollItemTax() { }

    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public List<string> Taxes
    {
      get { return m_taxes; }
    }
  }
}
