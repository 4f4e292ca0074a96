using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This is a light weight entity which contains a container for work with cfms.
  /// These objects are returned by the cfml.
  /// </summary>
  public class REGLReportData : TransientEntity
  {
    #region<Constructors>
    /// <summary>
    /// Ctor
    /// </summary>
    public REGLReportData()
    {
      // Supplies an empty DHO so the accessors work on a new instance.
      REGLReportDataDHO dho = new REGLReportDataDHO();
      this.TransientDHO = dho;
    }

    /// <summary>
    /// Ctor given a DHO
    /// </summary>
    public REGLReportData(REGLReportDataDHO dho)
      : base(dho)
    {
    }
    #endregion

    /// <summary>
    /// Property for accessing the associated Name
    /// </summary>
    public string Name
    {
      get { return this.MyTransientDHO.Name; }
      set { this.MyTransientDHO.Name = value; }
    }

    /// <summary>
    /// Property for accessing the CurrencyID
    /// </summary>
    public int CurrencyID
    {
      get { return this.MyTransientDHO.CurrencyID; }
      set { this.MyTransientDHO.CurrencyID = value; }
    }

    /// <summary>
    /// Property for accessing the associated DeptID
    /// </summary>
    public int DeptID
    {
      get { return this.MyTransientDHO.DeptID; }
      set { this.MyTransientDHO.DeptID = value; }
    }

    /// <summary>
    /// Property for accessing InvoiceDate
    /// </summary>
    public DateTime? InvoiceDate
    {
      // Nullable, so a row may carry no invoice date; callers must handle null.
      get { return this.MyTransientDHO.InvoiceDate; }
      set { this.MyTransientDHO.InvoiceDate = value; }
    }

    /// <summary>
    /// Property for accessing PaymentDate
    /// </summary>
    public DateTime? PaymentDate
    {
      // Nullable, so a row may carry no payment date.
      get { return this.MyTransientDHO.PaymentDate; }
      set { this.MyTransientDHO.PaymentDate = value; }
    }

    /// <summary>
    /// Property for accessing PaymentNumber
    /// </summary>
    public string PaymentNumber
    {
      get { return this.MyTransientDHO.PaymentNumber; }
      set { this.MyTransientDHO.PaymentNumber = value; }
    }

    /// <summary>
    /// Property for accessing the InvoiceSource
    /// </summary>
    public string InvoiceSource
    {
      get { return this.MyTransientDHO.InvoiceSource; }
      set { this.MyTransientDHO.InvoiceSource = value; }
    }

    /// <summary>
    /// Property for accessing the CustomerID
    /// </summary>
    public int CustomerID
    {
      get { return this.MyTransientDHO.CustomerID; }
      set { this.MyTransientDHO.CustomerID = value; }
    }

    /// <summary>
    /// Property for accessing the Amount
    /// </summary>
    public double Amount
    {
      get { return this.MyTransientDHO.Amount; }
      set { this.MyTransientDHO.Amount = value; }
    }

    /// <summary>
    /// Property for accessing the InvoiceExchRate
    /// </summary>
    public double InvoiceExchRate
    {
      // The invoice and payment exchange rates are held separately, so the same Amount can be
      // valued at either rate.
      get { return this.MyTransientDHO.InvoiceExchRate; }
      set { this.MyTransientDHO.InvoiceExchRate = value; }
    }

    /// <summary>
    /// Property for accessing the PaymentExchRate
    /// </summary>
    public double PaymentExchRate
    {
      get { return this.MyTransientDHO.PaymentExchRate; }
      set { this.MyTransientDHO.PaymentExchRate = value; }
    }

    /// <summary>
    /// Property for accessing the ChequeID
    /// </summary>
    public int ChequeID
    {
      get { return this.MyTransientDHO.ChequeID; }
      set { this.MyTransientDHO.ChequeID = value; }
    }

    /// <summary>
    /// Property for accessing the IsReversed
    /// </summary>
    public bool IsReversed
    {
      // Reversal flag taken from the row; this entity does not filter reversed rows.
      get { return this.MyTransientDHO.IsReversed; }
      set { this.MyTransientDHO.IsReversed = value; }
    }

    /// <summary>
    /// Property for accessing the TransNumber
    /// </summary>
    public int TransNumber
    {
      get { return this.MyTransientDHO.TransNumber; }
      set { this.MyTransientDHO.TransNumber = value; }
    }

    /// <summary>
    /// Property for accessing dho as REGLReportDataDHO
    /// </summary>
    public REGLReportDataDHO MyTransientDHO
    {
      // Returns null if the DHO is of another type, which makes every accessor throw.
      get { return this.TransientDHO as REGLReportDataDHO; }
    }
  }
}
