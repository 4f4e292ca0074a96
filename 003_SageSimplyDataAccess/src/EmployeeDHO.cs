/*
 * Holds one employee record as a serializable set of plain fields on top of LedgerDHO. Each
 * property only reads and writes its own backing field, with no validation or side effects.
 * Strings start as String.Empty, dates as null, numbers as zero and flags as false, so two freshly
 * built objects agree on every field declared here. Equality first defers to the base class and
 * then compares every field declared here. The key is built from the inherited ID, the hash code
 * and clone come from the base, and each revision request yields a new AuditStampRevision.
 */
using System;
using System.Diagnostics;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Marked Serializable. Every field declared here is a string, a numeric primitive, a Boolean
	/// or a nullable DateTime, all serializable types, so none of this class's own state stands in
	/// the way of serialization.
	/// </summary>
	[Serializable]
    public class EmployeeDHO : LedgerDHO

    {
        #region Constructors
 
        /// <summary>
        /// Does no work of its own. Every field keeps its initializer (String.Empty, null, 0 or
        /// false), and the implicit base() call sets up the inherited state.
        /// </summary>
        public EmployeeDHO()
        {
        }

        public EmployeeDHO(Int32 id)
        {
        }


        #endregion
        #region Data Handling
        #region Address Stuff

        /// <summary>
        /// Address strings start as String.Empty rather than null. The setters do not reject null,
        /// so a caller can still store it, and Equals then treats null and String.Empty as
        /// different values.
        /// </summary>
        private String m_street1 = String.Empty;

        public String Street1
        {
            // DebuggerStepThrough makes the debugger step over this accessor rather than into it.
            // Every accessor in the class carries it, so stepping through code that touches many
            // fields stays in the caller.
            [DebuggerStepThrough]
            get { return m_street1; }
            [DebuggerStepThrough]
            set { m_street1 = value; }
        }

        private String m_street2 = String.Empty;

        public String Street2
        {
            [DebuggerStepThrough]
            get { return m_street2; }
            [DebuggerStepThrough]
            set { m_street2 = value; }
        }

        private String m_city = String.Empty;

        public String City
        {
            [DebuggerStepThrough]
            get { return m_city; }
            [DebuggerStepThrough]
            set { m_city = value; }
        }

        private String m_provState = String.Empty;

        public String ProvState
        {
            [DebuggerStepThrough]
            get { return m_provState; }
            [DebuggerStepThrough]
            set { m_provState = value; }
        }

        private String m_country = String.Empty;

        public String Country
        {
            [DebuggerStepThrough]
            get { return m_country; }
            [DebuggerStepThrough]
            set { m_country = value; }
        }

        /// <summary>
        /// Stored as free text with no length, format or country-specific check.
        /// </summary>
        private String m_postalZip = String.Empty;

        public String PostalZip
        {
            [DebuggerStepThrough]
            get { return m_postalZip; }
            [DebuggerStepThrough]
            set { m_postalZip = value; }
        }

        /// <summary>
        /// Phone numbers are kept exactly as entered, so leading zeros and punctuation survive.
        /// Equals matches them character by character: the same digits with and without a dash
        /// count as different.
        /// </summary>
        private String m_phone1 = String.Empty;

        public String Phone1
        {
            [DebuggerStepThrough]
            get { return m_phone1; }
            [DebuggerStepThrough]
            set { m_phone1 = value; }
        }

        private String m_phone2 = String.Empty;

        public String Phone2
        {
            [DebuggerStepThrough]
            get { return m_phone2; }
            [DebuggerStepThrough]
            set { m_phone2 = value; }
        }

        #endregion

        /// <summary>
        /// Null means the date is not set. Equals treats two nulls as equal and a null against any
        /// date as unequal. DateTime equality compares ticks only, so two values with the same
        /// ticks but a different Kind still match.
        /// </summary>
        private DateTime? m_birth = null;

        public DateTime? Birth
        {
            [DebuggerStepThrough]
            get { return m_birth; }
            [DebuggerStepThrough]
            set { m_birth = value; }
        }

        /// <summary>
        /// Follows the same nullable rules as Birth. Nothing here checks it against Birth or any
        /// other date.
        /// </summary>
        private DateTime? m_hire = null;

        public DateTime? Hire
        {
            [DebuggerStepThrough]
            get { return m_hire; }
            [DebuggerStepThrough]
            set { m_hire = value; }

        }

        /// <summary>
        /// A plain string with no format or length check. Like every other field, it takes part in
        /// Equals.
        /// </summary>
        private String m_sIN = String.Empty;

        public String SIN
        {
            [DebuggerStepThrough]
            get { return m_sIN; }
            [DebuggerStepThrough]
            set { m_sIN = value; }
        }

        /// <summary>
        /// Int16 holds only -32768 to 32767. The setter takes Int16 directly, so a wider value must
        /// be narrowed by the caller before it can be assigned.
        /// </summary>
        private Int16 m_provNum = 0;

        public Int16 ProvNum
        {
            [DebuggerStepThrough]
            get { return m_provNum; }
            [DebuggerStepThrough]
            set { m_provNum = value; }
        }

        /// <summary>
        /// Amounts are binary Double values and Equals compares them exactly. For example, 0.1 +
        /// 0.2 stores 0.30000000000000004, which is not equal to a stored 0.3. Double.Equals also
        /// treats NaN as equal to NaN, unlike ==.
        /// </summary>
        private Double m_tD1Amt = 0.0;

        public Double TD1Amt
        {
            [DebuggerStepThrough]
            get { return m_tD1Amt; }
            [DebuggerStepThrough]
            set { m_tD1Amt = value; }
        }

        private Double m_provClaim = 0.0;

        public Double ProvClaim
        {
            [DebuggerStepThrough]
            get { return m_provClaim; }
            [DebuggerStepThrough]
            set { m_provClaim = value; }
        }

        private Double m_extraTax = 0.0;

        public Double ExtraTax
        {
            [DebuggerStepThrough]
            get { return m_extraTax; }
            [DebuggerStepThrough]
            set { m_extraTax = value; }
        }

        private Double m_eIRate = 0.0;

        public Double EIRate
        {
            [DebuggerStepThrough]
            get { return m_eIRate; }
            [DebuggerStepThrough]
            set { m_eIRate = value; }
        }

        /// <summary>
        /// Flags default to false and have no separate unset state, unlike the nullable dates. An
        /// unassigned flag reads the same as one explicitly set to false.
        /// </summary>
        private Boolean m_insure = false;

        public Boolean Insure
        {
            [DebuggerStepThrough]
            get { return m_insure; }
            [DebuggerStepThrough]
            set { m_insure = value; }
        }

        private Boolean m_retain = false;

        public Boolean Retain
        {
            [DebuggerStepThrough]
            get { return m_retain; }
            [DebuggerStepThrough]
            set { m_retain = value; }
        }

        private Boolean m_memInTodo = false;

        public Boolean MemInTodo
        {
            [DebuggerStepThrough]
            get { return m_memInTodo; }
            [DebuggerStepThrough]
            set { m_memInTodo = value; }
        }

        /// <summary>
        /// Int16 code defaulting to 0. The setter accepts any Int16, negatives included, without a
        /// range check.
        /// </summary>
        private Int16 m_payPeriod = 0;

        public Int16 PayPeriod
        {
            [DebuggerStepThrough]
            get { return m_payPeriod; }
            [DebuggerStepThrough]
            set { m_payPeriod = value; }
        }

        /// <summary>
        /// Null when unset. It compares in Equals under the same null and tick rules as Birth.
        /// </summary>
        private DateTime? m_lastPaid = null;

        public DateTime? LastPaid
        {
            [DebuggerStepThrough]
            get { return m_lastPaid; }
            [DebuggerStepThrough]
            set { m_lastPaid = value; }
        }

        private Double m_fedIndex = 0.0;

        public Double FedIndex
        {
            [DebuggerStepThrough]
            get { return m_fedIndex; }
            [DebuggerStepThrough]
            set { m_fedIndex = value; }
        }

        private Double m_provIndex = 0.0;

        public Double ProvIndex
        {
            [DebuggerStepThrough]
            get { return m_provIndex; }
            [DebuggerStepThrough]
            set { m_provIndex = value; }
        }

        private Boolean m_wageExp = false;

        public Boolean WageExp
        {
            [DebuggerStepThrough]
            get { return m_wageExp; }
            [DebuggerStepThrough]
            set { m_wageExp = value; }
        }

        /// <summary>
        /// Zero is both the default and a storable value. From this field alone, an id that was
        /// never assigned cannot be told apart from an explicit 0.
        /// </summary>
        private Int32 m_acWageExp = 0;

        public Int32 AcWageExp
        {
            [DebuggerStepThrough]
            get { return m_acWageExp; }
            [DebuggerStepThrough]
            set { m_acWageExp = value; }
        }

        /// <summary>
        /// Nullable like the other dates. Nothing here orders it against Hire or LastPaid.
        /// </summary>
        private DateTime? m_term = null;

        public DateTime? Term
        {
            [DebuggerStepThrough]
            get { return m_term; }
            [DebuggerStepThrough]
            set { m_term = value; }
        }

        private String m_rOECode = String.Empty;

        public String ROECode
        {
            [DebuggerStepThrough]
            get { return m_rOECode; }
            [DebuggerStepThrough]
            set { m_rOECode = value; }
        }

        private Int32 m_dpWageExp = 0;

        public Int32 DpWageExp
        {
            [DebuggerStepThrough]
            get { return m_dpWageExp; }
            [DebuggerStepThrough]
            set { m_dpWageExp = value; }
        }

        private Int32 m_dfltDptId = 0;

        public Int32 DfltDptId
        {
            [DebuggerStepThrough]
            get { return m_dfltDptId; }
            [DebuggerStepThrough]
            set { m_dfltDptId = value; }
        }

        private Int32 m_compId = 0;

        public Int32 CompId
        {
            [DebuggerStepThrough]
            get { return m_compId; }
            [DebuggerStepThrough]
            set { m_compId = value; }
        }

        private Boolean m_directDep = false;

        public Boolean DirectDep
        {
            [DebuggerStepThrough]
            get { return m_directDep; }
            [DebuggerStepThrough]
            set { m_directDep = value; }
        }

        /// <summary>
        /// Begins five parallel groups, A to E, each made of a Trk double, a Max double and a Clr
        /// flag. The setters store whatever they are given, and nothing here compares a Trk value
        /// with its Max.
        /// </summary>
        private Double m_empEtHrs = 0.0;

        public Double EmpEtHrs
        {
            [DebuggerStepThrough]
            get { return m_empEtHrs; }
            [DebuggerStepThrough]
            set { m_empEtHrs = value; }
        }

        private Double m_empEtATrk = 0.0;

        public Double EmpEtATrk
        {
            [DebuggerStepThrough]
            get { return m_empEtATrk; }
            [DebuggerStepThrough]
            set { m_empEtATrk = value; }
        }

        private Double m_empEtAMax = 0.0;

        public Double EmpEtAMax
        {
            [DebuggerStepThrough]
            get { return m_empEtAMax; }
            [DebuggerStepThrough]
            set { m_empEtAMax = value; }
        }

        private Boolean m_empEtAClr = false;

        public Boolean EmpEtAClr
        {
            [DebuggerStepThrough]
            get { return m_empEtAClr; }
            [DebuggerStepThrough]
            set { m_empEtAClr = value; }
        }

        private Double m_empEtBTrk = 0.0;

        public Double EmpEtBTrk
        {
            [DebuggerStepThrough]
            get { return m_empEtBTrk; }
            [DebuggerStepThrough]
            set { m_empEtBTrk = value; }
        }

        private Double m_empEtBMax = 0.0;

        public Double EmpEtBMax
        {
            [DebuggerStepThrough]
            get { return m_empEtBMax; }
            [DebuggerStepThrough]
            set { m_empEtBMax = value; }
        }

        private Boolean m_empEtBClr = false;

        public Boolean EmpEtBClr
        {
            [DebuggerStepThrough]
            get { return m_empEtBClr; }
            [DebuggerStepThrough]
            set { m_empEtBClr = value; }
        }

        private Double m_empEtCTrk = 0.0;

        public Double EmpEtCTrk
        {
            [DebuggerStepThrough]
            get { return m_empEtCTrk; }
            [DebuggerStepThrough]
            set { m_empEtCTrk = value; }
        }

        private Double m_empEtCMax = 0.0;

        public Double EmpEtCMax
        {
            [DebuggerStepThrough]
            get { return m_empEtCMax; }
            [DebuggerStepThrough]
            set { m_empEtCMax = value; }
        }

        private Boolean m_empEtCClr = false;

        public Boolean EmpEtCClr
        {
            [DebuggerStepThrough]
            get { return m_empEtCClr; }
            [DebuggerStepThrough]
            set { m_empEtCClr = value; }
        }

        private Double m_empEtDTrk = 0.0;

        public Double EmpEtDTrk
        {
            [DebuggerStepThrough]
            get { return m_empEtDTrk; }
            [DebuggerStepThrough]
            set { m_empEtDTrk = value; }
        }

        private Double m_empEtDMax = 0.0;

        public Double EmpEtDMax
        {
            [DebuggerStepThrough]
            get { return m_empEtDMax; }
            [DebuggerStepThrough]
            set { m_empEtDMax = value; }
        }

        private Boolean m_empEtDClr = false;

        public Boolean EmpEtDClr
        {
            [DebuggerStepThrough]
            get { return m_empEtDClr; }          
            [DebuggerStepThrough]
            set { m_empEtDClr = value; }
        }

        private Double m_empEtETrk = 0.0;

        public Double EmpEtETrk
        {
            [DebuggerStepThrough]
            get { return m_empEtETrk; }
            [DebuggerStepThrough]
            set { m_empEtETrk = value; }
        }

        private Double m_empEtEMax = 0.0;

        public Double EmpEtEMax
        {
            [DebuggerStepThrough]
            get { return m_empEtEMax; }
            [DebuggerStepThrough]
            set { m_empEtEMax = value; }
        }

        private Boolean m_empEtEClr = false;

        public Boolean EmpEtEClr
        {
            [DebuggerStepThrough]
            get { return m_empEtEClr; }
            [DebuggerStepThrough]
            set { m_empEtEClr = value; }
        }

        /// <summary>
        /// Five independent doubles, A to E, each compared exactly in Equals. No total or limit
        /// links them here.
        /// </summary>
        private Double m_defUDExpA = 0.0;

        public Double DefUDExpA
        {
            [DebuggerStepThrough]
            get { return m_defUDExpA; }
            [DebuggerStepThrough]
            set { m_defUDExpA = value; }
        }

        private Double m_defUDExpB = 0.0;

        public Double DefUDExpB
        {
            [DebuggerStepThrough]
            get { return m_defUDExpB; }
            [DebuggerStepThrough]
            set { m_defUDExpB = value; }
        }

        private Double m_defUDExpC = 0.0;

        public Double DefUDExpC
        {
            [DebuggerStepThrough]
            get { return m_defUDExpC; }
            [DebuggerStepThrough]
            set { m_defUDExpC = value; }
        }

        private Double m_defUDExpD = 0.0;

        public Double DefUDExpD
        {
            [DebuggerStepThrough]
            get { return m_defUDExpD; }
            [DebuggerStepThrough]
            set { m_defUDExpD = value; }
        }

        private Double m_defUDExpE = 0.0;

        public Double DefUDExpE
        {
            [DebuggerStepThrough]
            get { return m_defUDExpE; }
            [DebuggerStepThrough]
            set { m_defUDExpE = value; }
        }

        private Boolean m_cPPExempt = false;

        public Boolean CPPExempt
        {
            [DebuggerStepThrough]
            get { return m_cPPExempt; }
            [DebuggerStepThrough]
            set { m_cPPExempt = value; }
        }

        private Int32 m_jobCatId = 0;

        public Int32 JobCatId
        {
            [DebuggerStepThrough]
            get { return m_jobCatId; }
            [DebuggerStepThrough]
            set { m_jobCatId = value; }
        }

        private Int16 m_langPref = 0;

        public Int16 LangPref
        {
            [DebuggerStepThrough]
            get { return m_langPref; }
            [DebuggerStepThrough]
            set { m_langPref = value; }
        }

        /// <summary>
        /// A plain Int32 that is stored and compared like the other fields. Nothing in this class
        /// increments or checks it.
        /// </summary>
        private Int32 m_modVer = 0;

        public Int32 ModVer
        {
            [DebuggerStepThrough]
            get { return m_modVer; }
            [DebuggerStepThrough]
            set { m_modVer = value; }
        }

        private String m_rPPRegNo = String.Empty;

        public String RPPRegNo
        {
            [DebuggerStepThrough]
            get { return m_rPPRegNo; }
            [DebuggerStepThrough]
            set { m_rPPRegNo = value; }
        }

        private String m_empCode = String.Empty;

        public String EmpCode
        {
            [DebuggerStepThrough]
            get { return m_empCode; }
            [DebuggerStepThrough]
            set { m_empCode = value; }
        }

        #region Leftover unknowns

        private Double m_penAdj = 0.0;

        public Double PenAdj
        {
            [DebuggerStepThrough]
            get { return m_penAdj; }
            [DebuggerStepThrough]
            set { m_penAdj = value; }
        }

        /// <summary>
        /// A separate Int16 code next to the ProvState string and ProvNum. Each is set
        /// independently, and nothing here keeps them consistent.
        /// </summary>
        private Int16 m_adrProvCD = 0;

        public Int16 AdrProvCD
        {
            [DebuggerStepThrough]
            get { return m_adrProvCD; }
            [DebuggerStepThrough]
            set { m_adrProvCD = value; }
        }

        private Int32 m_expGrpId = 0;

        public Int32 ExpGrpId
        {
            [DebuggerStepThrough]
            get { return m_expGrpId; }
            [DebuggerStepThrough]
            set { m_expGrpId = value; }
        }

        #region Quebec stuff

        private Boolean m_qpipIns = false;

        public Boolean QpipIns
        {
            [DebuggerStepThrough]
            get { return m_qpipIns; }
            [DebuggerStepThrough]
            set { m_qpipIns = value; }
        }

        #region Quebec Vacation stuff

        private Boolean m_vacOnVac = false;

        public Boolean VacOnVac
        {
            [DebuggerStepThrough]
            get { return m_vacOnVac; }
            [DebuggerStepThrough]
            set { m_vacOnVac = value; }
        }
        #endregion

        #region Quebec Additional Tax

        /// <summary>
        /// Like the other amounts, it defaults to 0.0 and is compared exactly in Equals.
        /// </summary>
        private Double m_AdditionalQueTax = 0.0;


        public Double AdditionalQueTax
        {
            [DebuggerStepThrough]
            get { return m_AdditionalQueTax; }
            [DebuggerStepThrough]
            set { m_AdditionalQueTax = value; }
        }
        #endregion

        #region Email Address

        /// <summary>
        /// Stored without any format check. Equals compares strings ordinally, so two addresses
        /// that differ only in letter case count as different.
        /// </summary>
        private String m_email = String.Empty;

        public String Email
        {
            [DebuggerStepThrough]
            get { return m_email; }
            [DebuggerStepThrough]
            set { m_email = value; }
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Formal DHO pattern

        /// <summary>
        /// Builds a new KeyInfo&lt;Int32&gt; around the inherited ID on every read. Callers get a
        /// fresh key object each time, and the key follows any change to ID. None of the employee
        /// fields feed it.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return (new KeyInfo<Int32>(ID)); }
        }

        /// <summary>
        /// Two-stage comparison: the base class decides first, and only when it reports equal are
        /// the employee fields checked.
        /// </summary>
        public override Boolean Equals(Object o)
        {
            // The early return means the cast below runs only for objects the base has already
            // accepted. An object the base rejects never reaches the cast.
            if (!base.Equals(o))
            {
                return (false);
            }

            // A direct cast rather than "as". If the base ever accepted an object that is not an
            // EmployeeDHO, this line would throw InvalidCastException instead of returning false.
            EmployeeDHO typedObject = (EmployeeDHO)o;

            // Static Object.Equals returns true for two nulls and false when only one side is
            // null; otherwise it calls the first value's Equals. Value-type fields are boxed, so
            // an Int16 meets an Int16 and a nullable DateTime boxes to null or a DateTime. The
            // chain stops at the first mismatch, so field order affects only speed. A field added
            // to this class must be listed here too, or a change to it alone leaves two objects
            // equal.
            if (  !Object.Equals(m_street1 , typedObject.m_street1)
                || !Object.Equals(m_street2 , typedObject.m_street2)
                || !Object.Equals(m_city ,  typedObject.m_city)
                || !Object.Equals(m_provState ,  typedObject.m_provState)
                || !Object.Equals(m_country ,  typedObject.m_country)
                || !Object.Equals(m_postalZip , typedObject.m_postalZip)
                || !Object.Equals(m_phone1 ,  typedObject.m_phone1)
                || !Object.Equals(m_phone2 ,  typedObject.m_phone2)
                || !Object.Equals(m_birth ,  typedObject.m_birth)
                || !Object.Equals(m_hire ,  typedObject.m_hire)
                || !Object.Equals(m_sIN ,  typedObject.m_sIN)
                || !Object.Equals(m_provNum ,  typedObject.m_provNum)
                || !Object.Equals(m_tD1Amt ,  typedObject.m_tD1Amt)
                || !Object.Equals(m_provClaim ,  typedObject.m_provClaim)
                || !Object.Equals(m_extraTax,  typedObject.m_extraTax)
                || !Object.Equals(m_eIRate, typedObject.m_eIRate)
                || !Object.Equals(m_insure, typedObject.m_insure)
                || !Object.Equals(m_retain,  typedObject.m_retain)
                || !Object.Equals(m_memInTodo,  typedObject.m_memInTodo)
                || !Object.Equals(m_payPeriod,  typedObject.m_payPeriod)
                || !Object.Equals(m_lastPaid,  typedObject.m_lastPaid)
                || !Object.Equals(m_fedIndex,  typedObject.m_fedIndex)
                || !Object.Equals(m_provIndex,  typedObject.m_provIndex)
                || !Object.Equals(m_wageExp,  typedObject.m_wageExp)
                || !Object.Equals(m_acWageExp,  typedObject.m_acWageExp)
                || !Object.Equals(m_term,  typedObject.m_term)
                || !Object.Equals(m_rOECode,  typedObject.m_rOECode)
                || !Object.Equals(m_dpWageExp,  typedObject.m_dpWageExp)
                || !Object.Equals(m_dfltDptId,  typedObject.m_dfltDptId)
                || !Object.Equals(m_compId,  typedObject.m_compId)
                || !Object.Equals(m_directDep,  typedObject.m_directDep)
                || !Object.Equals(m_empEtHrs,  typedObject.m_empEtHrs)
                || !Object.Equals(m_empEtATrk,  typedObject.m_empEtATrk)
                || !Object.Equals(m_empEtAMax,  typedObject.m_empEtAMax)
                || !Object.Equals(m_empEtAClr,  typedObject.m_empEtAClr)
                || !Object.Equals(m_empEtBTrk,  typedObject.m_empEtBTrk)
                || !Object.Equals(m_empEtBMax,  typedObject.m_empEtBMax)
                || !Object.Equals(m_empEtBClr,  typedObject.m_empEtBClr)
                || !Object.Equals(m_empEtCTrk,  typedObject.m_empEtCTrk)
                || !Object.Equals(m_empEtCMax,  typedObject.m_empEtCMax)
                || !Object.Equals(m_empEtCClr,  typedObject.m_empEtCClr)
                || !Object.Equals(m_empEtDTrk,  typedObject.m_empEtDTrk)
                || !Object.Equals(m_empEtDMax,  typedObject.m_empEtDMax)
                || !Object.Equals(m_empEtDClr,  typedObject.m_empEtDClr)
                || !Object.Equals(m_empEtETrk,  typedObject.m_empEtETrk)
                || !Object.Equals(m_empEtEMax,  typedObject.m_empEtEMax)
                || !Object.Equals(m_empEtEClr,  typedObject.m_empEtEClr)
                || !Object.Equals(m_defUDExpA,  typedObject.m_defUDExpA)
                || !Object.Equals(m_defUDExpB,  typedObject.m_defUDExpB)
                || !Object.Equals(m_defUDExpC,  typedObject.m_defUDExpC)
                || !Object.Equals(m_defUDExpD,  typedObject.m_defUDExpD)
                || !Object.Equals(m_defUDExpE,  typedObject.m_defUDExpE)
                || !Object.Equals(m_cPPExempt,  typedObject.m_cPPExempt)
                || !Object.Equals(m_jobCatId,  typedObject.m_jobCatId)
                || !Object.Equals(m_langPref,  typedObject.m_langPref)
                || !Object.Equals(m_modVer,  typedObject.m_modVer)
                || !Object.Equals(m_rPPRegNo,  typedObject.m_rPPRegNo)
                || !Object.Equals(m_empCode,  typedObject.m_empCode)
                || !Object.Equals(m_penAdj,  typedObject.m_penAdj)
                || !Object.Equals(m_adrProvCD,  typedObject.m_adrProvCD)
                || !Object.Equals(m_expGrpId,  typedObject.m_expGrpId)
                || !Object.Equals(m_qpipIns,  typedObject.m_qpipIns)
                || !Object.Equals(m_vacOnVac,  typedObject.m_vacOnVac)
                || !Object.Equals(m_AdditionalQueTax,  typedObject.m_AdditionalQueTax)
                || !Object.Equals(m_email,  typedObject.m_email)

                )
            {
                // One differing field is enough. For example, two records identical except for
                // Street2 being String.Empty on one and null on the other are unequal.
                return (false);
            }

            // Reached only when the base comparison passed and every listed field matched.
            return (true);
        }

        /// <summary>
        /// Returns the base hash, and this override mixes in none of the fields declared here.
        /// Editing City, for example, leaves the hash code unchanged. Records that differ only in
        /// employee fields share a hash code, and only Equals separates them in hash-based
        /// collections.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return (base.GetHashCode());
        }

        public override Object Clone()
        {
            // All copying is left to base.Clone, and this override adds no field handling of its
            // own, so how deep the copy goes depends on the base. The cast requires the base to
            // return an object whose runtime type is EmployeeDHO and throws InvalidCastException
            // otherwise.
            EmployeeDHO clone = (EmployeeDHO)(base.Clone());
            return (clone);
        }

        /// <summary>
        /// Each call creates a separate AuditStampRevision. Nothing here caches it or fills it from
        /// this object's fields.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();

        }

        #endregion
    }
}
