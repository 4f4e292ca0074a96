/*
 * Holds one customer row for the customer product analysis report. Every property except
 * InTransaction reads and writes straight through to a CustProdAnalysisCustomerRptDataDHO, so the
 * entity keeps no copy of those values. Rows are built either empty, with a fresh DHO, or by the
 * partner list wrapping each DHO its data-access load returns. The one value stored on the entity
 * itself is the in-transaction flag. For that reason Equals and Clone are overridden to compare
 * and copy it alongside the base data.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// A report-only entity with no persistence of its own. The DHO supplied at construction is the
    /// single backing store for all mapped values.
    /// </summary>
    public class CustProdAnalysisCustomerRptData : TransientEntity
    {
        /*
        * Private member fields
        */

        /// <summary>
        /// Flag used by reporting to indicate data comes from transaction tables.
        /// </summary>
        private bool m_inTransaction;
        #region Constructors
        /// <summary>
        /// Constructor to create a new empty object
        /// </summary>
        public CustProdAnalysisCustomerRptData() : base()
        {
            // The empty constructor makes its own DHO because every mapped property dereferences
            // MyTransientDHO. Without a DHO of this exact type, the first property access would
            // throw NullReferenceException.
            CustProdAnalysisCustomerRptDataDHO dho = new CustProdAnalysisCustomerRptDataDHO();
            // This assignment must run before any property is touched. Only then does
            // MyTransientDHO's cast find a CustProdAnalysisCustomerRptDataDHO.
            TransientDHO = dho;
        }


        /// <summary>
        /// Constructor called from DataList constructors only
        /// </summary>
        /// <param name="dho">DHO</param>
        public CustProdAnalysisCustomerRptData(CustProdAnalysisCustomerRptDataDHO dho) : base(dho) { }

        #endregion



        #region Public Properties

        /// <summary>
        /// Like every mapped property in this class, this writes directly into the DHO field. A
        /// change is therefore visible to any other holder of the same DHO instance.
        /// </summary>
        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        /// <summary>
        /// Exposes the DHO's fDiscPay field as a double. The value comes back exactly as loaded
        /// into the DHO.
        /// </summary>
        public double DiscPay
        {
            get { return MyTransientDHO.fDiscPay; }
            set { MyTransientDHO.fDiscPay = value; }
        }

        public short DiscDay
        {
            get { return MyTransientDHO.nDiscDay; }
            set { MyTransientDHO.nDiscDay = value; }
        }

        public short NetDay
        {
            get { return MyTransientDHO.nNetDay; }
            set { MyTransientDHO.nNetDay = value; }
        }



        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        public string CntcName
        {
            get { return MyTransientDHO.sCntcName; }
            set { MyTransientDHO.sCntcName = value; }
        }

        public string Street1
        {
            get { return MyTransientDHO.sStreet1; }
            set { MyTransientDHO.sStreet1 = value; }
        }

        public string Street2
        {
            get { return MyTransientDHO.sStreet2; }
            set { MyTransientDHO.sStreet2 = value; }
        }

        public string City
        {
            get { return MyTransientDHO.sCity; }
            set { MyTransientDHO.sCity = value; }
        }

        public string ProvState
        {
            get { return MyTransientDHO.sProvState; }
            set { MyTransientDHO.sProvState = value; }
        }

        public string Country
        {
            get { return MyTransientDHO.sCountry; }
            set { MyTransientDHO.sCountry = value; }
        }

        public string PostalZip
        {
            get { return MyTransientDHO.sPostalZip; }
            set { MyTransientDHO.sPostalZip = value; }
        }

        public string Phone1
        {
            get { return MyTransientDHO.sPhone1; }
            set { MyTransientDHO.sPhone1 = value; }
        }

        public string Phone2
        {
            get { return MyTransientDHO.sPhone2; }
            set { MyTransientDHO.sPhone2 = value; }
        }

        public string Fax
        {
            get { return MyTransientDHO.sFax; }
            set { MyTransientDHO.sFax = value; }
        }

        public string Email
        {
            get { return MyTransientDHO.sEmail; }
            set { MyTransientDHO.sEmail = value; }
        }

        public string WebSite
        {
            get { return MyTransientDHO.sWebSite; }
            set { MyTransientDHO.sWebSite = value; }
        }

        /// <summary>
        /// A null date in the DHO passes through unchanged, so readers must handle a missing value.
        /// </summary>
        public Nullable<DateTime> Since
        {
            get { return MyTransientDHO.dtSince; }
            set { MyTransientDHO.dtSince = value; }
        }

        /// <summary>
        /// Nullable like Since, so a customer row can carry no LastSal date.
        /// </summary>
        public Nullable<DateTime> LastSal
        {
            get { return MyTransientDHO.dtLastSal; }
            set { MyTransientDHO.dtLastSal = value; }
        }

        public bool Inactive
        {
            get { return MyTransientDHO.bInactive; }
            set { MyTransientDHO.bInactive = value; }
        }

        public bool IntCust
        {
            get { return MyTransientDHO.bIntCust; }
            set { MyTransientDHO.bIntCust = value; }
        }

        /// <summary>
        /// Read from lCurrncyId exactly as loaded; no conversion or validation happens here.
        /// </summary>
        public int CurrncyId
        {
            get { return MyTransientDHO.lCurrncyId; }
            set { MyTransientDHO.lCurrncyId = value; }
        }

        public double AmtYtd
        {
            get { return MyTransientDHO.dAmtYtd; }
            set { MyTransientDHO.dAmtYtd = value; }
        }

        public double CrLimit
        {
            get { return MyTransientDHO.dCrLimit; }
            set { MyTransientDHO.dCrLimit = value; }
        }

        public int TaxCode
        {
            get { return MyTransientDHO.lTaxCode; }
            set { MyTransientDHO.lTaxCode = value; }
        }

        public int DfltDptId
        {
            get { return MyTransientDHO.lDfltDptId; }
            set { MyTransientDHO.lDfltDptId = value; }
        }

        public string UsrDfnd1
        {
            get { return MyTransientDHO.sUsrDfnd1; }
            set { MyTransientDHO.sUsrDfnd1 = value; }
        }

        public string UsrDfnd2
        {
            get { return MyTransientDHO.sUsrDfnd2; }
            set { MyTransientDHO.sUsrDfnd2 = value; }
        }

        public string UsrDfnd3
        {
            get { return MyTransientDHO.sUsrDfnd3; }
            set { MyTransientDHO.sUsrDfnd3 = value; }
        }

        public string UsrDfnd4
        {
            get { return MyTransientDHO.sUsrDfnd4; }
            set { MyTransientDHO.sUsrDfnd4 = value; }
        }

        public string UsrDfnd5
        {
            get { return MyTransientDHO.sUsrDfnd5; }
            set { MyTransientDHO.sUsrDfnd5 = value; }
        }

        /// <summary>
        /// The property name differs from the field it maps to. PricelistDesc reads and writes the
        /// DHO's sDesc.
        /// </summary>
        public string PricelistDesc
        {
            get { return MyTransientDHO.sDesc; }
            set { MyTransientDHO.sDesc = value; }
        }

        /// <summary>
        /// Paired with PricelistDesc, this maps to the DHO's sDescF field.
        /// </summary>
        public string PricelistDescF
        {
            get { return MyTransientDHO.sDescF; }
            set { MyTransientDHO.sDescF = value; }
        }

        /// <summary>
        /// Name1 is backed by sName1, a separate field from Name's sName. Setting one does not
        /// change the other.
        /// </summary>
        public string Name1
        {
            get { return MyTransientDHO.sName1; }
            set { MyTransientDHO.sName1 = value; }
        }

        /// <summary>
        /// Backed by m_inTransaction on the entity rather than by the DHO. Rows created by the
        /// list's TransformDHO therefore start at false until a caller sets it.
        /// </summary>
        public bool InTransaction
        {
            get { return m_inTransaction; }
            set { m_inTransaction = value; }
        }

        /// <summary>
        /// Utility method give direct access to the TransientDHO property<br/>as its concrete DHO type.
        /// </summary>
        /// <example>This method saves you from having to recast the TransientDHO property like this: <code>((MyDHO)this.TransientDHO).MyPropertyOrMethod</code>
        /// With this method you can simply write: <code>this.MyTransientDHO.MyPropertyOrMethod</code></example>
        public CustProdAnalysisCustomerRptDataDHO MyTransientDHO
        {
            // The as cast yields null when TransientDHO holds some other type or nothing at all.
            // In that case every mapped property above throws NullReferenceException.
            get { return this.TransientDHO as CustProdAnalysisCustomerRptDataDHO; }
        }

        #endregion	// Public Props

        #region Object Overrides
        /// <summary>
        /// Two rows are equal only if the base comparison passes and both carry the same
        /// InTransaction flag. Rows with identical DHO data but different flags compare unequal.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base check runs first. The later cast to this class is reached only after it
            // returns true.
            bool baseOK = base.Equals(o); // do base class compare
            if (!baseOK)
                return false;

            // for correct clone operation, compare local data in the entity
            CustProdAnalysisCustomerRptData x = (CustProdAnalysisCustomerRptData)o;
            // Compared here because the flag lives outside the DHO and so outside the base
            // comparison.
            if (m_inTransaction != x.m_inTransaction)
                return false;

            return true;
        }

        /// <summary>
        /// The hash uses base state only and leaves the flag out. Rows that differ only in the flag
        /// therefore share a hash but compare unequal, which the hash contract allows.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clone the entity and all attendant mapped data.
        /// Upon return the cloned object will contain an exact copy of the data in the
        /// original object, including the local transaction flag.
        /// </summary>
        /// <returns>Copy of object passed in</returns>
        public override object Clone()
        {
            // The cast assumes base.Clone produced an object of this class. The flag on that copy
            // still holds its default until it is set below.
            CustProdAnalysisCustomerRptData retVal = (CustProdAnalysisCustomerRptData)base.Clone();

            // for correct clone operation, do a copy of local data in the entity
            retVal.m_inTransaction = m_inTransaction;

            // The returned copy carries the base-cloned data plus the copied InTransaction value,
            // so it is Equal to the original.
            return retVal;
        }

        #endregion	// Object Overrides

    }	// End of class CustProdAnalysisCustomerRptData
}	// End of namespace
