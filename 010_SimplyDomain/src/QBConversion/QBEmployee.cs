/*
 * Holds one employee's fields as plain get/set properties over private backing fields, for other
 * conversion code to fill and read. It has no logic of its own: nothing is parsed, checked or
 * derived here, and the only member without a setter is the pay item list.
 */
using System;
using System.Collections.Generic;

namespace Simply.Domain.QBConversion
{
  /// <summary>
  /// One employee of the export, from its EMP and QBP EMPLOYEE rows, with its pay items.
  /// </summary>
  public class QBEmployee
  {
    /// <summary>
    /// String fields start as empty strings, so an employee whose value was never set gives ""
    /// rather than null. A setter can still store null, because none of them checks its value.
    /// </summary>
    private string m_name = "";
    private string m_refNumber = "";
    private string m_address1 = "";
    private string m_address2 = "";
    private string m_sIN = "";
    private string m_payPeriod = "";
    private string m_taxProvince = "";
    private bool m_retainVac;
    /// <summary>
    /// Rates, claims, extra tax and factor are kept as text. This class never parses, rounds or
    /// range-checks them, so any format rule belongs to the code that fills or reads them.
    /// </summary>
    private string m_vacationRate = "";
    private string m_vacationAccured = "";
    /// <summary>
    /// The three dates are nullable and null means no date was given, so readers must test HasValue
    /// before using Value.
    /// </summary>
    private DateTime? m_birthDate;
    private DateTime? m_hireDate;
    private DateTime? m_releaseDate;
    private string m_tD1Claim = "";
    private string m_provTD1Claim = "";
    private string m_federalExtraTax = "";
    private string m_eIFactor = "";
    /// <summary>
    /// Deduction flags default to false, so an employee deducts nothing until a caller sets each
    /// flag.
    /// </summary>
    private bool m_deductFedTax;
    private bool m_deductCPP;
    private bool m_deductQPP;
    private bool m_deductEI;
    private bool m_deductQueTax;
    private bool m_deductQpip;
    /// <summary>
    /// The list is created with the object and its property has no setter, so it is never replaced
    /// and starts empty. Callers add pay items to this same instance.
    /// </summary>
    private List<QBEmployeePayItem> m_payItemList = new List<QBEmployeePayItem>();

    public QBEmployee() { }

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

    public string Address1
    {
      get { return m_address1; }
      set { m_address1 = value; }
    }

    public string Address2
    {
      get { return m_address2; }
      set { m_address2 = value; }
    }

    public string SIN
    {
      get { return m_sIN; }
      set { m_sIN = value; }
    }

    public string PayPeriod
    {
      get { return m_payPeriod; }
      set { m_payPeriod = value; }
    }

    public string TaxProvince
    {
      get { return m_taxProvince; }
      set { m_taxProvince = value; }
    }

    public bool RetainVac
    {
      get { return m_retainVac; }
      set { m_retainVac = value; }
    }

    public string VacationRate
    {
      get { return m_vacationRate; }
      set { m_vacationRate = value; }
    }

    public string VacationAccured
    {
      get { return m_vacationAccured; }
      set { m_vacationAccured = value; }
    }

    public DateTime? BirthDate
    {
      get { return m_birthDate; }
      set { m_birthDate = value; }
    }

    public DateTime? HireDate
    {
      get { return m_hireDate; }
      set { m_hireDate = value; }
    }

    public DateTime? ReleaseDate
    {
      get { return m_releaseDate; }
      set { m_releaseDate = value; }
    }

    public string TD1Claim
    {
      get { return m_tD1Claim; }
      set { m_tD1Claim = value; }
    }

    public string ProvTD1Claim
    {
      get { return m_provTD1Claim; }
      set { m_provTD1Claim = value; }
    }

    public string FederalExtraTax
    {
      get { return m_federalExtraTax; }
      set { m_federalExtraTax = value; }
    }

    public string EIFactor
    {
      get { return m_eIFactor; }
      set { m_eIFactor = value; }
    }

    public bool DeductFedTax
    {
      get { return m_deductFedTax; }
      set { m_deductFedTax = value; }
    }

    public bool DeductCPP
    {
      get { return m_deductCPP; }
      set { m_deductCPP = value; }
    }

    public bool DeductQPP
    {
      get { return m_deductQPP; }
      set { m_deductQPP = value; }
    }

    public bool DeductEI
    {
      get { return m_deductEI; }
      set { m_deductEI = value; }
    }

    public bool DeductQueTax
    {
      get { return m_deductQueTax; }
      set { m_deductQueTax = value; }
    }

    public bool DeductQpip
    {
      get { return m_deductQpip; }
      set { m_deductQpip = value; }
    }

    public List<QBEmployeePayItem> PayItemList
    {
      get { return m_payItemList; }
    }
  }
}
