/*
 * Holds one ledger account's data as a serializable object that extends LedgerDHO: numbering and
 * classification, bank and cheque settings, notes, flags and a set of balance amounts with Frgn
 * and LY variants. Each property is a plain read/write pass-through to one private field, with no
 * validation or change tracking. Identity comes from the inherited ID through Key. Equals checks
 * the base state first and then every field declared here, while hashing and cloning are left to
 * the base class and revisions are built as AuditStampRevision.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using KeyInfo = Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>;
using Revision = Sage.DALRONO.RALNONO.Framework.Common.Revision;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Runtime binary serialization writes the private fields by name, so renaming or retyping a
    /// field here changes the serialized form that earlier data was written with.
    /// </summary>
    [Serializable]
    public class AccountDHO : LedgerDHO
    {
        /// <summary>
        /// Several fields are exposed under different property names, so search by property when
        /// tracing use; this one backs AcctClass.
        /// </summary>
        private short m_acctClass;

        private int m_acctMapId;

        /// <summary>
        /// String fields start as string.Empty, so a fresh object returns empty text rather than
        /// null; the setters do no null check, so null can still be stored.
        /// </summary>
        private string m_acctNotes = string.Empty;

        /// <summary>
        /// Exposed as AcctNum, not AcctNumber.
        /// </summary>
        private int m_acctNumber;

        /// <summary>
        /// Exposed as BankAccountType, which is separate from AcctClass.
        /// </summary>
        private short m_acctType;

        private bool m_allocate;

        private string m_bankAcctNumber = string.Empty;

        private string m_bankName = string.Empty;

        /// <summary>
        /// Exposed as OnLineBankingURL.
        /// </summary>
        private string m_bnkingURL = string.Empty;

        private short m_bnkSelect;

        private string m_brnchName = string.Empty;

        private bool m_bRSetOStd;

        private int m_compId;

        private bool m_credit;

        /// <summary>
        /// Exposed as Currency; it holds an int id, not a currency object.
        /// </summary>
        private int m_currncyId;

        private bool m_dispNotes;

        private bool m_doBRec;

        private bool m_doBudget;

        /// <summary>
        /// Exposed as NextDSNum.
        /// </summary>
        private int m_dSNum;

        /// <summary>
        /// Exposed as FrgnCurrentBalance; the other three m_forYt* fields back
        /// FrgnCurrentBalanceLY, FrgnStartBalance and FrgnStartBalanceLY in the same pattern.
        /// </summary>
        private double m_forYtc;

        private double m_forYtcLY;

        private double m_forYts;

        private double m_forYtsLY;

        private string m_func = string.Empty;

        private string m_gifiCode = string.Empty;

        private bool m_invBld;

        private bool m_invent;

        private string m_nameAlt = string.Empty;

        /// <summary>
        /// Exposed as NextChequeNum, while m_nxtPrlChk keeps its short name as NxtPrlChk.
        /// </summary>
        private int m_nxtPayChk;

        private int m_nxtPrlChk;

        /// <summary>
        /// Exposed as ChequeDateFormatPayment, and m_prlDtFmt as ChequeDateFormatPayroll.
        /// </summary>
        private short m_pmtDtFmt;

        private short m_prlDtFmt;

        private bool m_readyBR;

        /// <summary>
        /// Exposed as SamePmtPrlCheque.
        /// </summary>
        private bool m_smPmtPrl;

        private bool m_suppress;

        /// <summary>
        /// Exposed as BankTransitNumber, a string so leading zeros survive.
        /// </summary>
        private string m_tranNum = string.Empty;

        private bool m_used;

        private bool m_usedLY;

        private bool m_useOLB;

        private bool m_wageExp;

        private string m_webSite = string.Empty;

        /// <summary>
        /// Exposed as CurrentBalance; m_ytcLY, m_yts and m_ytsLY back CurrentBalanceLY,
        /// StartBalance and StartBalanceLY.
        /// </summary>
        private double m_ytc;

        private double m_ytcLY;

        private double m_yts;

        private double m_ytsLY;

        /// <summary>
        /// Fields keep their declared defaults: strings empty, numbers zero and flags false, on top
        /// of whatever the base constructor sets.
        /// </summary>
        public AccountDHO()
        {
        }

        public AccountDHO(int id)
        {
        }

        /// <summary>
        /// Exposes m_acctClass as a raw short; no range is enforced here, so any short value is
        /// accepted.
        /// </summary>
        public short AcctClass
        {
            // DebuggerStepThrough makes the debugger step over these one-line accessors; the same
            // attribute is on every accessor in this class.
            [DebuggerStepThrough]
            get { return m_acctClass; }
            [DebuggerStepThrough]
            set { m_acctClass = value; }
        }

        public int AcctMapId
        {
            [DebuggerStepThrough]
            get { return m_acctMapId; }
            [DebuggerStepThrough]
            set { m_acctMapId = value; }
        }

        /// <summary>
        /// Accepts any string, including null, which then replaces the empty default.
        /// </summary>
        public string AcctNotes
        {
            [DebuggerStepThrough]
            get { return m_acctNotes; }
            [DebuggerStepThrough]
            set { m_acctNotes = value; }
        }

        public int AcctNum
        {
            [DebuggerStepThrough]
            get { return m_acctNumber; }
            [DebuggerStepThrough]
            set { m_acctNumber = value; }
        }

        public short BankAccountType
        {
            [DebuggerStepThrough]
            get { return m_acctType; }
            [DebuggerStepThrough]
            set { m_acctType = value; }
        }

        public bool Allocate
        {
            [DebuggerStepThrough]
            get { return m_allocate; }
            [DebuggerStepThrough]
            set { m_allocate = value; }
        }

        public string BankAcctNumber
        {
            [DebuggerStepThrough]
            get { return m_bankAcctNumber; }
            [DebuggerStepThrough]
            set { m_bankAcctNumber = value; }
        }

        public string BankName
        {
            [DebuggerStepThrough]
            get { return m_bankName; }
            [DebuggerStepThrough]
            set { m_bankName = value; }
        }

        public string OnLineBankingURL
        {
            [DebuggerStepThrough]
            get { return m_bnkingURL; }
            [DebuggerStepThrough]
            set { m_bnkingURL = value; }
        }

        public short BankSelect
        {
            [DebuggerStepThrough]
            get { return m_bnkSelect; }
            [DebuggerStepThrough]
            set { m_bnkSelect = value; }
        }

        public string BranchName
        {
            [DebuggerStepThrough]
            get { return m_brnchName; }
            [DebuggerStepThrough]
            set { m_brnchName = value; }
        }

        public bool BRSetOStd
        {
            [DebuggerStepThrough]
            get { return m_bRSetOStd; }
            [DebuggerStepThrough]
            set { m_bRSetOStd = value; }
        }

        public int CompId
        {
            [DebuggerStepThrough]
            get { return m_compId; }
            [DebuggerStepThrough]
            set { m_compId = value; }
        }

        public bool Credit
        {
            [DebuggerStepThrough]
            get { return m_credit; }
            [DebuggerStepThrough]
            set { m_credit = value; }
        }

        public int Currency
        {
            [DebuggerStepThrough]
            get { return m_currncyId; }
            [DebuggerStepThrough]
            set { m_currncyId = value; }
        }

        public bool DisplayNotes
        {
            [DebuggerStepThrough]
            get { return m_dispNotes; }
            [DebuggerStepThrough]
            set { m_dispNotes = value; }
        }

        public bool DoBRec
        {
            [DebuggerStepThrough]
            get { return m_doBRec; }
            [DebuggerStepThrough]
            set { m_doBRec = value; }
        }

        public bool DoBudget
        {
            [DebuggerStepThrough]
            get { return m_doBudget; }
            [DebuggerStepThrough]
            set { m_doBudget = value; }
        }

        public int NextDSNum
        {
            [DebuggerStepThrough]
            get { return m_dSNum; }
            [DebuggerStepThrough]
            set { m_dSNum = value; }
        }

        /// <summary>
        /// The balance properties are doubles and take any value, including negative amounts, with
        /// no rounding.
        /// </summary>
        public double FrgnCurrentBalance
        {
            [DebuggerStepThrough]
            get { return m_forYtc; }
            [DebuggerStepThrough]
            set { m_forYtc = value; }
        }

        public double FrgnCurrentBalanceLY
        {
            [DebuggerStepThrough]
            get { return m_forYtcLY; }
            [DebuggerStepThrough]
            set { m_forYtcLY = value; }
        }

        public double FrgnStartBalance
        {
            [DebuggerStepThrough]
            get { return m_forYts; }
            [DebuggerStepThrough]
            set { m_forYts = value; }
        }

        public double FrgnStartBalanceLY
        {
            [DebuggerStepThrough]
            get { return m_forYtsLY; }
            [DebuggerStepThrough]
            set { m_forYtsLY = value; }
        }

        public string Func
        {
            [DebuggerStepThrough]
            get { return m_func; }
            [DebuggerStepThrough]
            set { m_func = value; }
        }

        public string GifiCode
        {
            [DebuggerStepThrough]
            get { return m_gifiCode; }
            [DebuggerStepThrough]
            set { m_gifiCode = value; }
        }

        public bool InvBld
        {
            [DebuggerStepThrough]
            get { return m_invBld; }
            [DebuggerStepThrough]
            set { m_invBld = value; }
        }

        public bool Invent
        {
            [DebuggerStepThrough]
            get { return m_invent; }
            [DebuggerStepThrough]
            set { m_invent = value; }
        }

        public string NameAlt
        {
            [DebuggerStepThrough]
            get { return m_nameAlt; }
            [DebuggerStepThrough]
            set { m_nameAlt = value; }
        }

        public int NextChequeNum
        {
            [DebuggerStepThrough]
            get { return m_nxtPayChk; }
            [DebuggerStepThrough]
            set { m_nxtPayChk = value; }
        }

        public int NxtPrlChk
        {
            [DebuggerStepThrough]
            get { return m_nxtPrlChk; }
            [DebuggerStepThrough]
            set { m_nxtPrlChk = value; }
        }

        public short ChequeDateFormatPayment
        {
            [DebuggerStepThrough]
            get { return m_pmtDtFmt; }
            [DebuggerStepThrough]
            set { m_pmtDtFmt = value; }
        }

        public short ChequeDateFormatPayroll
        {
            [DebuggerStepThrough]
            get { return m_prlDtFmt; }
            [DebuggerStepThrough]
            set { m_prlDtFmt = value; }
        }

        public bool ReadyBR
        {
            [DebuggerStepThrough]
            get { return m_readyBR; }
            [DebuggerStepThrough]
            set { m_readyBR = value; }
        }

        public bool SamePmtPrlCheque
        {
            [DebuggerStepThrough]
            get { return m_smPmtPrl; }
            [DebuggerStepThrough]
            set { m_smPmtPrl = value; }
        }

        public bool Suppress
        {
            [DebuggerStepThrough]
            get { return m_suppress; }
            [DebuggerStepThrough]
            set { m_suppress = value; }
        }

        public string BankTransitNumber
        {
            [DebuggerStepThrough]
            get { return m_tranNum; }
            [DebuggerStepThrough]
            set { m_tranNum = value; }
        }

        public bool Used
        {
            [DebuggerStepThrough]
            get { return m_used; }
            [DebuggerStepThrough]
            set { m_used = value; }
        }

        public bool UsedLY
        {
            [DebuggerStepThrough]
            get { return m_usedLY; }
            [DebuggerStepThrough]
            set { m_usedLY = value; }
        }

        public bool UseOnLineBanking
        {
            [DebuggerStepThrough]
            get { return m_useOLB; }
            [DebuggerStepThrough]
            set { m_useOLB = value; }
        }

        public bool WageExp
        {
            [DebuggerStepThrough]
            get { return m_wageExp; }
            [DebuggerStepThrough]
            set { m_wageExp = value; }
        }

        public string BankWebSite
        {
            [DebuggerStepThrough]
            get { return m_webSite; }
            [DebuggerStepThrough]
            set { m_webSite = value; }
        }

        public double CurrentBalance
        {
            [DebuggerStepThrough]
            get { return m_ytc; }
            [DebuggerStepThrough]
            set { m_ytc = value; }
        }

        public double CurrentBalanceLY
        {
            [DebuggerStepThrough]
            get { return m_ytcLY; }
            [DebuggerStepThrough]
            set { m_ytcLY = value; }
        }

        public double StartBalance
        {
            [DebuggerStepThrough]
            get { return m_yts; }
            [DebuggerStepThrough]
            set { m_yts = value; }
        }

        public double StartBalanceLY
        {
            [DebuggerStepThrough]
            get { return m_ytsLY; }
            [DebuggerStepThrough]
            set { m_ytsLY = value; }
        }

        /// <summary>
        /// Builds a new KeyInfo&lt;int&gt; (through the alias at the top) from the inherited ID on
        /// every read, so two reads give separate key objects with the same id.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo(ID); }
        }

        /// <summary>
        /// Two accounts are equal only when the base class says so and then every field declared in
        /// this class matches. Balances are compared as exact doubles: a CurrentBalance of 100.0
        /// against 100.00000000001 makes the objects unequal. Object.Equals on boxed doubles treats
        /// NaN as equal to NaN, unlike the == operator.
        /// </summary>
        public override bool Equals(object o)
        {
            // The base check runs first and short-circuits, so the cast below only runs once the
            // base has accepted o.
            if (!base.Equals(o))
            {
                return false;
            }

            // A direct cast rather than 'as': if the base accepts an object that is not an
            // AccountDHO, this throws InvalidCastException instead of returning false.
            AccountDHO acctDHO = (AccountDHO)o;

            // Each pair goes through static Object.Equals, which handles null strings on either
            // side and compares boxed numbers by type and value. The || chain stops at the first
            // mismatch, so the order affects only speed, not the result.
            if (!Object.Equals(m_acctClass, acctDHO.m_acctClass)
                || !Object.Equals(m_acctMapId, acctDHO.m_acctMapId)
                || !Object.Equals(m_acctNotes, acctDHO.m_acctNotes)
                || !Object.Equals(m_acctNumber, acctDHO.m_acctNumber)
                || !Object.Equals(m_acctType, acctDHO.m_acctType) 
                || !Object.Equals(m_allocate, acctDHO.m_allocate)
                || !Object.Equals(m_bankAcctNumber, acctDHO.m_bankAcctNumber)
                || !Object.Equals(m_bankName, acctDHO.m_bankName)
                || !Object.Equals(m_bnkingURL, acctDHO.m_bnkingURL)
                || !Object.Equals(m_bnkSelect, acctDHO.m_bnkSelect) 
                || !Object.Equals(m_brnchName, acctDHO.m_brnchName)
                || !Object.Equals(m_bRSetOStd, acctDHO.m_bRSetOStd)
                || !Object.Equals(m_compId, acctDHO.m_compId) 
                || !Object.Equals(m_credit, acctDHO.m_credit)
                || !Object.Equals(m_currncyId, acctDHO.m_currncyId) 
                || !Object.Equals(m_dispNotes, acctDHO.m_dispNotes)
                || !Object.Equals(m_doBRec, acctDHO.m_doBRec)
                || !Object.Equals(m_doBudget, acctDHO.m_doBudget)
                || !Object.Equals(m_dSNum, acctDHO.m_dSNum) 
                || !Object.Equals(m_forYtc, acctDHO.m_forYtc)
                || !Object.Equals(m_forYtcLY, acctDHO.m_forYtcLY)
                || !Object.Equals(m_forYts, acctDHO.m_forYts)
                || !Object.Equals(m_forYtsLY, acctDHO.m_forYtsLY)
                || !Object.Equals(m_func, acctDHO.m_func)
                || !Object.Equals(m_gifiCode, acctDHO.m_gifiCode)
                || !Object.Equals(m_invBld, acctDHO.m_invBld)
                || !Object.Equals(m_invent, acctDHO.m_invent)
                || !Object.Equals(m_nameAlt, acctDHO.m_nameAlt) 
                || !Object.Equals(m_nxtPayChk, acctDHO.m_nxtPayChk)
                || !Object.Equals(m_nxtPrlChk, acctDHO.m_nxtPrlChk) 
                || !Object.Equals(m_pmtDtFmt, acctDHO.m_pmtDtFmt)
                || !Object.Equals(m_prlDtFmt, acctDHO.m_prlDtFmt)
                || !Object.Equals(m_readyBR, acctDHO.m_readyBR)
                || !Object.Equals(m_smPmtPrl, acctDHO.m_smPmtPrl)
                || !Object.Equals(m_suppress, acctDHO.m_suppress)
                || !Object.Equals(m_tranNum, acctDHO.m_tranNum)
                || !Object.Equals(m_used, acctDHO.m_used)
                || !Object.Equals(m_usedLY, acctDHO.m_usedLY)
                || !Object.Equals(m_useOLB, acctDHO.m_useOLB)
                || !Object.Equals(m_wageExp, acctDHO.m_wageExp)
                || !Object.Equals(m_webSite, acctDHO.m_webSite) 
                || !Object.Equals(m_ytc, acctDHO.m_ytc)
                || !Object.Equals(m_ytcLY, acctDHO.m_ytcLY)
                || !Object.Equals(m_yts, acctDHO.m_yts)
                || !Object.Equals(m_ytsLY, acctDHO.m_ytsLY))
            {
                // Reached on the first field that differs.
                return false;
            }

            // Reached only when the base state and all fields declared here match.
            return true;
        }

        /// <summary>
        /// Hashing is left to the base class and does not read the private fields compared in
        /// Equals. Two accounts that differ only in those fields can share a hash, which is
        /// allowed. Equal objects still hash alike as long as the base hash follows base equality.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Nothing here copies this class's fields: the copy relies entirely on base.Clone
        /// returning an AccountDHO that already carries them. The cast throws InvalidCastException
        /// if the base returns any other type. Adding a field that needs special copying means
        /// extending this method.
        /// </summary>
        public override object Clone()
        {
            AccountDHO acctDHO = (AccountDHO)base.Clone();
            return acctDHO;
        }

        /// <summary>
        /// Each call returns a fresh AuditStampRevision, typed as the Revision alias from the top
        /// of the file. Callers get a new instance every time, never a shared one.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
    }
}
