/*
 * Holds one payroll item as plain mutable state, with no logic of its own. Nine text fields start
 * empty and nine tax flags start set, except InsHour. Callers create the item with the empty
 * constructor and then fill it through setters, which store values unchecked.
 */
using System;
using System.Collections.Generic;

namespace Simply.Domain.QBConversion
{
  /// <summary>
  /// One payroll item of the export's PAYITEM list, with the tax flags its PAYITEMTAX rows set.
  /// </summary>
  public class PayrollItem
  {
    /// <summary>
    /// Text fields start as empty strings, so getters return non-null text until a caller assigns
    /// null; no setter rejects null.
    /// </summary>
    private string m_name = "";
    private string m_refNumber = "";
    private string m_type = "";
    /// <summary>
    /// The amount stays as raw text, and nothing here parses or checks it as a number.
    /// </summary>
    private string m_defaultAmount = "";
    private string m_expenseAccount = "";
    private string m_liabilityAccount = "";
    private string m_specialType = "";
    private string m_taxAuthority = "";
    private string m_calculateOnGross = "";
    /// <summary>
    /// Flags start true, so an item whose tax flags are never set reports every one as true except
    /// InsHour.
    /// </summary>
    private bool m_federalTax = true;
    private bool m_quebecTax = true;
    private bool m_eI = true;
    private bool m_cppQpp = true;
    private bool m_qpip = true;
    /// <summary>
    /// InsHour is the only flag that starts false, so it stays off unless a caller sets it.
    /// </summary>
    private bool m_insHour = false;
    private bool m_eht = true;
    private bool m_qhsf = true;
    private bool m_vac = true;

    /// <summary>
    /// Leaves every field at its initializer; nothing is required before the properties are read.
    /// </summary>
    public PayrollItem() { }

    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public string RefNumber
    {
      get { return m_refNumber; }
      set { m_refNumber = value; }
    }

    public string Type
    {
      get { return m_type; }
      set { m_type = value; }
    }

    public string DefaultAmount
    {
      get { return m_defaultAmount; }
      set { m_defaultAmount = value; }
    }

    public string ExpenseAccount
    {
      get { return m_expenseAccount; }
      set { m_expenseAccount = value; }
    }

    public string LiabilityAccount
    {
      get { return m_liabilityAccount; }
      set { m_liabilityAccount = value; }
    }

    public string SpecialType
    {
      get { return m_specialType; }
      set { m_specialType = value; }
    }

    public string TaxAuthority
    {
      get { return m_taxAuthority; }
      set { m_taxAuthority = value; }
    }

    public string CalculateOnGross
    {
      get { return m_calculateOnGross; }
      set { m_calculateOnGross = value; }
    }

    public bool FederalTax
    {
      get { return m_federalTax; }
      set { m_federalTax = value; }
    }

    public bool QuebecTax
    {
      get { return m_quebecTax; }
      set { m_quebecTax = value; }
    }

    public bool EI
    {
      get { return m_eI; }
      set { m_eI = value; }
    }

    public bool CppQpp
    {
      get { return m_cppQpp; }
      set { m_cppQpp = value; }
    }

    public bool Qpip
    {
      get { return m_qpip; }
      set { m_qpip = value; }
    }

    /// <summary>
    /// Unlike the other flags, a default item reads false here.
    /// </summary>
    public bool InsHour
    {
      get { return m_insHour; }
      set { m_insHour = value; }
    }

    public bool Eht
    {
      get { return m_eht; }
      set { m_eht = value; }
    }

    public bool Qhsf
    {
      get { return m_qhsf; }
      set { m_qhsf = value; }
    }

    public bool Vac
    {
      get { return m_vac; }
      set { m_vac = value; }
    }
  }
}
