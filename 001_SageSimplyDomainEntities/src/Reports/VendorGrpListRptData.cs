/*
 * Report row for a vendor group list that wraps a VendorGrpListRptDataDHO and exposes its fields
 * as properties. Nearly every property reads and writes the DHO through MyTransientDHO, which
 * casts the base TransientDHO; YTDPayments alone is stored in a field of this object.
 * GetPropertyValue resolves the vendor-only column keys itself and hands every other key to the
 * base class, so report code can fetch any column by name. The department description and the
 * early payment terms text depend on the current SimplyLanguage instance.
 */
using System;
using System.Text;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Reports {
  [Serializable]
  public class VendorGrpListRptData: VCGrpListRptData {

    #region Data members
    /// <summary>
    /// The only value kept outside the DHO; it starts at 0 and changes only through the YTDPayments
    /// setter.
    /// </summary>
    double m_ytdPayments;
    #endregion



    #region Constructor
    /// <summary>
    /// Creates a new empty DHO and installs it as the base TransientDHO, so MyTransientDHO has an
    /// object to read and write from the start.
    /// </summary>
    public VendorGrpListRptData(): base() {
      VendorGrpListRptDataDHO vendGrpListData = new VendorGrpListRptDataDHO();
      base.TransientDHO = vendGrpListData;
    }

    /// <summary>
    /// Wraps an existing DHO; the list's TransformDHO uses this for each loaded row, and the base
    /// constructor stores the DHO.
    /// </summary>
    public VendorGrpListRptData(VendorGrpListRptDataDHO dho): base(dho) {
    }
    #endregion

    #region Overrides of VCGrpListRptData
    /// <summary>
    /// This and the other plain overrides pass straight through to the matching DHO field; if the
    /// stored DHO is not a VendorGrpListRptDataDHO, MyTransientDHO is null and these accessors
    /// throw NullReferenceException.
    /// </summary>
    public override int ID {
      get { return MyTransientDHO.lId; }
      set { MyTransientDHO.lId = value; }
    }

    public override string Name {
      get { return MyTransientDHO.sName; }
      set { MyTransientDHO.sName = value; }
    }

    public override string CntcName {
      get { return MyTransientDHO.sCntcName; }
      set { MyTransientDHO.sCntcName = value; }
    }

    public override string Street1 {
      get { return MyTransientDHO.sStreet1; }
      set { MyTransientDHO.sStreet1 = value; }
    }

    public override string Street2 {
      get { return MyTransientDHO.sStreet2; }
      set { MyTransientDHO.sStreet2 = value; }
    }

    public override string City {
      get { return MyTransientDHO.sCity; }
      set { MyTransientDHO.sCity = value; }
    }

    public override string ProvState {
      get { return MyTransientDHO.sProvState; }
      set { MyTransientDHO.sProvState = value; }
    }

    public override string Country {
      get { return MyTransientDHO.sCountry; }
      set { MyTransientDHO.sCountry = value; }
    }

    public override string PostalZip {
      get { return MyTransientDHO.sPostalZip; }
      set { MyTransientDHO.sPostalZip = value; }
    }

    public override string Phone1 {
      get { return MyTransientDHO.sPhone1; }
      set { MyTransientDHO.sPhone1 = value; }
    }

    public override string Phone2 {
      get { return MyTransientDHO.sPhone2; }
      set { MyTransientDHO.sPhone2 = value; }
    }

    public override string Fax {
      get { return MyTransientDHO.sFax;  }
      set { MyTransientDHO.sFax = value; }
    }

    public override string Email {
      get { return MyTransientDHO.sEmail; }
      set { MyTransientDHO.sEmail = value; }
    }

    public override string WebSite {
      get { return MyTransientDHO.sWebSite; }
      set { MyTransientDHO.sWebSite = value; }
    }

    public override DateTime? Since {
      get { return MyTransientDHO.dtSince; }
      set { MyTransientDHO.dtSince = value; }
    }

    /// <summary>
    /// LastDate below reads and writes through this property, so both names share the single
    /// dtLastPur field.
    /// </summary>
    public DateTime? LastPur {
      get { return MyTransientDHO.dtLastPur; }
      set { MyTransientDHO.dtLastPur = value; }
    }

    public override DateTime? LastDate {
      get { return LastPur; }
      set { LastPur = value;  }
    }

    public override bool Inactive {
      get { return MyTransientDHO.bInactive; }
      set { MyTransientDHO.bInactive = value; }
    }

    public override double Total {
      get { return MyTransientDHO.dTotal; }
      set { MyTransientDHO.dTotal = value; }
    }

    public override double YTD {
      get { return MyTransientDHO.dYtd; }
      set { MyTransientDHO.dYtd = value; }
    }

    /// <summary>
    /// Not an override, so base-class code cannot reach it directly; report columns get it through
    /// the "CurrncyId" key in GetPropertyValue.
    /// </summary>
    public int CurrncyId {
      get { return MyTransientDHO.lCurrncyId; }
      set { MyTransientDHO.lCurrncyId = value; }
    }

    public override int DfltDptId {
      get { return MyTransientDHO.lDfltDptId; }
      set { MyTransientDHO.lDfltDptId = value;  }
    }

    public override string DeptCode {
      get { return MyTransientDHO.sDeptCode; }
      set { MyTransientDHO.sDeptCode = value; }
    }

    /// <summary>
    /// The two languages keep separate fields: sDeptDesc when SimplyLanguage reports English,
    /// sDeptDescF otherwise, for both get and set. A value set in one language is not what the
    /// getter returns after the language switches.
    /// </summary>
    public override string DeptDesc {
      get {
        if (SimplyLanguage.Instance.UseEnglish()) {
          return MyTransientDHO.sDeptDesc;
        } else {
          return MyTransientDHO.sDeptDescF;
        }
      }

      set {
        if (SimplyLanguage.Instance.UseEnglish()) {
          MyTransientDHO.sDeptDesc = value;
        } else {
          MyTransientDHO.sDeptDescF = value;
        }
      }
    }

    public override string UsrDfnd1 {
      get { return MyTransientDHO.sUsrDfnd1; }
      set { MyTransientDHO.sUsrDfnd1 = value; }
    }

    public override string UsrDfnd2 {
      get { return MyTransientDHO.sUsrDfnd2; }
      set { MyTransientDHO.sUsrDfnd2 = value; }
    }

    public override string UsrDfnd3 {
      get { return MyTransientDHO.sUsrDfnd3; }
      set { MyTransientDHO.sUsrDfnd3 = value; }
    }

    public override string UsrDfnd4 {
      get { return MyTransientDHO.sUsrDfnd4; }
      set { MyTransientDHO.sUsrDfnd4 = value; }
    }
    
    public override string UsrDfnd5 {
      get { return MyTransientDHO.sUsrDfnd5; }
      set { MyTransientDHO.sUsrDfnd5 = value; }
    }

    /// <summary>
    /// DiscPay, DiscDay and NetDay are the three inputs to EarlyPaymentTerms.
    /// </summary>
    public double DiscPay {
      get { return MyTransientDHO.fDiscPay; }
      set { MyTransientDHO.fDiscPay = value; }
    }

    public short DiscDay {
      get { return MyTransientDHO.nDiscDay; }
      set { MyTransientDHO.nDiscDay = value; }
    }

    public short NetDay {
      get { return MyTransientDHO.nNetDay; }
      set { MyTransientDHO.nNetDay = value; }
    }

    //statistic fields for reporting
    public double CCYrAdjPy {
      get { return MyTransientDHO.dCCYrAdjPy; }
      set { MyTransientDHO.dCCYrAdjPy = value; }
    }

    public double CCYrClrPy {
      get { return MyTransientDHO.dCCYrClrPy; }
      set { MyTransientDHO.dCCYrClrPy = value; }
    }

    public string TaxId {
      get { return MyTransientDHO.sTaxId; }
      set { MyTransientDHO.sTaxId = value; }
    }

    public double YTDPayments {
      get { return m_ytdPayments; }
      set { m_ytdPayments = value; }
    }

    /// <summary>
    /// Computed on every read and has no setter. It takes the "VENEARLYPAYMENT" format string from
    /// the "Misc" section for the current language, then fills {0} with DiscPay formatted by
    /// SimplyFormat.FormatNegFloat with arguments 2 and 4u, {1} with DiscDay and {2} with NetDay.
    /// </summary>
    public string EarlyPaymentTerms {
      get {
        string format = SimplyLanguage.Instance.GetString("Misc", "VENEARLYPAYMENT");
        string rate = SimplyFormat.FormatNegFloat(DiscPay, 2, 4u);
        return String.Format(format, rate, DiscDay, NetDay);
      }
    }

    /// <summary>
    /// The cast uses 'as', so a DHO of another type gives null instead of throwing here; the
    /// failure shows up later, in whichever accessor uses the result.
    /// </summary>
    public VendorGrpListRptDataDHO MyTransientDHO {
      get { return TransientDHO as VendorGrpListRptDataDHO; }
    }
    #endregion

    #region Overrides

    /// <summary>
    /// Gets the value of a data column using the data column's name/key.
    /// </summary>
    /// <param name="property">The name/key of the data column whose value is required.</param>
    /// <returns>Returns the value of the specified data column.</returns>
    public override object GetPropertyValue(string property) {
      // Keys must match exactly and are case-sensitive. Value-type results are boxed; for example,
      // "DiscDay" returns a boxed short. The keys for the overridden properties, such as "Name",
      // are not listed here and are handled by the base class.
      switch (property) {
        //New in addition to parent's class
        case "LastPur": return LastPur;

        case "CurrncyId": return CurrncyId;

        case "DiscPay": return DiscPay;
        case "DiscDay": return DiscDay;
        case "NetDay": return NetDay;

        //Stats Fix for displaying total YTD for adjustments and cleared payments
        case "CCYrAdjPy": return CCYrAdjPy;
        case "CCYrClrPy": return CCYrClrPy;

        case "TaxId": return TaxId;
        case "YTDPayments": return YTDPayments;

        case "EarlyPaymentTerms": return EarlyPaymentTerms;

        // Any key not matched above, including unknown ones, goes to VCGrpListRptData, and the
        // result depends on that class.
        default: return base.GetPropertyValue(property);
      }
    }
    #endregion



  } //end of class

} //end of namespace
