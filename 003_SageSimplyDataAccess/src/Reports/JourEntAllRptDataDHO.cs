/*
 * Holds one row of the all-journal-entries report: header values such as date, module, source,
 * currency and flags, then account-line values, then project-line values. JourEntAllRptDataDLO
 * creates one instance per record in CreateDHO. Its FillDHOFromReader then assigns these
 * properties by column position, in the order they are declared here, so the declaration order,
 * the reader calls and the query's column order must change together. Equals compares all thirty
 * backing fields by value, and GetHashCode returns the TransientDHO base value.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class JourEntAllRptDataDHO : TransientDHO
    {
        #region Properties
        /** @cond ACS_INTERNAL */
        private int m_lId;
        public  int           lId               { get { return m_lId;                }  set { m_lId = value;                }   }

        /// <summary>
        /// String fields start as String.Empty, so a new instance has no null strings until a
        /// caller assigns null. The reader also passes string.Empty as its fallback.
        /// </summary>
        private String m_sASuserId = String.Empty;
        public String sASuserId { get { return m_sASuserId; } set { m_sASuserId = value; } }

        /// <summary>
        /// This is nullable because the reader fills it with GetNullableDateTime. In Equals, two
        /// nulls are equal, and a null against any date is unequal.
        /// </summary>
        private DateTime? m_dtJourDate;
        public DateTime? dtJourDate { get { return m_dtJourDate; } set { m_dtJourDate = value; } }

        private short m_nModule;
        public short nModule { get { return m_nModule; } set { m_nModule = value; } }

        private short m_nType;
        public short nType { get { return m_nType; } set { m_nType = value; } }

        private String m_sSource = String.Empty;
        public String sSource { get { return m_sSource; } set { m_sSource = value; } }

        private String m_sComment = String.Empty;
        public String sComment { get { return m_sComment; } set { m_sComment = value; } }

        private int m_lCurrncyId;
        public int lCurrncyId { get { return m_lCurrncyId; } set { m_lCurrncyId = value; } }

        /// <summary>
        /// Equals compares this with the double != operator, which needs exact equality. An
        /// instance holding NaN here equals another object only by reference, because NaN != NaN.
        /// </summary>
        private double m_dExchRate;
        public double dExchRate { get { return m_dExchRate; } set { m_dExchRate = value; } }

        private int m_lRecId;
        public int lRecId { get { return m_lRecId; } set { m_lRecId = value; } }

        private short m_nPymtClass;
        public short nPymtClass { get { return m_nPymtClass; } set { m_nPymtClass = value; } }

        private String m_sComment2 = String.Empty;
        public String sComment2 { get { return m_sComment2; } set { m_sComment2 = value; } }

        private DateTime? m_dtCmt2Date;
        public DateTime? dtCmt2Date { get { return m_dtCmt2Date; } set { m_dtCmt2Date = value; } }

        /// <summary>
        /// The four flags bExported, bAcctEntry, bAEImport and bAftYend are read from the record
        /// through GetBooleanByte, with false as the fallback.
        /// </summary>
        private bool m_bExported;
        public bool bExported { get { return m_bExported; } set { m_bExported = value; } }

        private int m_lCompId;
        public int lCompId { get { return m_lCompId; } set { m_lCompId = value; } }

        private bool m_bAcctEntry;
        public bool bAcctEntry { get { return m_bAcctEntry; } set { m_bAcctEntry = value; } }

        private bool m_bAEImport;
        public bool bAEImport { get { return m_bAEImport; } set { m_bAEImport = value; } }

        private bool m_bAftYend;
        public bool bAftYend { get { return m_bAftYend; } set { m_bAftYend = value; } }

        /// <summary>
        /// The fields from nLineNum through lAcctDptId take record positions 18 to 24. For example,
        /// lAcctId is read at index 19.
        /// </summary>
        private short m_nLineNum;
        public short nLineNum { get { return m_nLineNum; } set { m_nLineNum = value; } }

        private int m_lAcctId;
        public int lAcctId { get { return m_lAcctId; } set { m_lAcctId = value; } }

        private int m_lPerPaid;
        public int lPerPaid { get { return m_lPerPaid; } set { m_lPerPaid = value; } }

        private double m_dAmount;
        public double dAmount { get { return m_dAmount; } set { m_dAmount = value; } }

        private double m_dAmountFor;
        public double dAmountFor { get { return m_dAmountFor; } set { m_dAmountFor = value; } }

        private String m_szCommentAcct = String.Empty;
        public String szCommentAcct { get { return m_szCommentAcct; } set { m_szCommentAcct = value; } }

        private int m_lAcctDptId;
        public int lAcctDptId { get { return m_lAcctDptId; } set { m_lAcctDptId = value; } }

        /// <summary>
        /// The last five fields take positions 25 to 29 and end the record. A column appended to
        /// the query needs a new field here and a new reader call after these.
        /// </summary>
        private short m_nLineNumPj;
        public short nLineNumPj { get { return m_nLineNumPj; } set { m_nLineNumPj = value; } }

        private int m_lPrjId;
        public int lPrjId { get { return m_lPrjId; } set { m_lPrjId = value; } }

        private int m_lPerPaidPrj;
        public int lPerPaidPrj { get { return m_lPerPaidPrj; } set { m_lPerPaidPrj = value; } }

        private double m_dAmountPrj;
        public double dAmountPrj { get { return m_dAmountPrj; } set { m_dAmountPrj = value; } }

        private double m_dAmountForPrj;
        public double dAmountForPrj { get { return m_dAmountForPrj; } set { m_dAmountForPrj = value; } }

        #endregion
        #region GetHashcode and Equals methods
        /// <summary>
        /// Returns true only for the same reference, or for an object of exactly this runtime type
        /// whose thirty fields all match.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }
            else if (Object.ReferenceEquals(this, o))
            {
                return true;
            }
            else if (this.GetType() != o.GetType())
            {
                // This compares GetType rather than using is, so an instance of a subclass never
                // equals an instance of this class, even when every field is identical.
                return false;
            }

            // This cast cannot fail, because the runtime types were just shown to be equal.
            JourEntAllRptDataDHO dho = (JourEntAllRptDataDHO)o;
            // Strings are compared by content through the string != operator, so String.Empty and
            // null differ. The first mismatching field short-circuits the whole test.
            if  ((   m_lId        != dho.m_lId
                  || m_sASuserId != dho.m_sASuserId
                  || m_dtJourDate      != dho.m_dtJourDate
                  || m_nModule         != dho.m_nModule
                  || m_nType           != dho.m_nType
                  || m_sSource         != dho.m_sSource
                  || m_sComment        != dho.m_sComment
                  || m_lCurrncyId      != dho.m_lCurrncyId
                  || m_dExchRate       != dho.m_dExchRate
                  || m_lRecId          != dho.m_lRecId
                  || m_nPymtClass      != dho.m_nPymtClass
                  || m_sComment2       != dho.m_sComment2
                  || m_dtCmt2Date      != dho.m_dtCmt2Date
                  || m_bExported       != dho.m_bExported
                  || m_lCompId         != dho.m_lCompId
                  || m_bAcctEntry      != dho.m_bAcctEntry
                  || m_bAEImport       != dho.m_bAEImport
                  || m_bAftYend        != dho.m_bAftYend
                  || m_nLineNum        != dho.m_nLineNum
                  || m_lAcctId         != dho.m_lAcctId
                  || m_lPerPaid        != dho.m_lPerPaid
                  || m_dAmount         != dho.m_dAmount
                  || m_dAmountFor      != dho.m_dAmountFor
                  || m_szCommentAcct   != dho.m_szCommentAcct
                  || m_lAcctDptId      != dho.m_lAcctDptId
                  || m_nLineNumPj      != dho.m_nLineNumPj
                  || m_lPrjId          != dho.m_lPrjId
                  || m_lPerPaidPrj     != dho.m_lPerPaidPrj
                  || m_dAmountPrj      != dho.m_dAmountPrj
                  || m_dAmountForPrj   != dho.m_dAmountForPrj))
                  return false;

            return true;
        }
        /// <summary>
        /// Returns the TransientDHO base hash; none of the fields compared in Equals are passed to
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion GetHashcode and Equals methods
    }
}
