/*
 * Replaces one account number with another across the database by running many SQL updates built
 * from templates in the sbl_sql resource. The constructor fills two lists of table and column
 * names. UpdateAccountNumber walks the first list, running one statement per column. It then walks
 * the second list, running one statement per table that also carries a date column and a date from
 * startDateLY. Finally it hands off to a fixed set of keyed templates. Every statement runs on the
 * global operation in list order, and listed tables missing from the database are skipped.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Keeps no database state of its own. The two lists below are its only fields and are filled
    /// once by the constructor, so one instance can renumber any number of accounts.
    /// </summary>
    public class RenumberAcctDataService
    {
        /// <summary>
        /// Entries for the plain renumber pass. Each inner list has the table name at index 0 and
        /// one or more column names after it, and each column gets its own update statement.
        /// </summary>
        private List<List<string>> m_arrTableFields = null;
        /// <summary>
        /// Entries for the dated pass. Each inner list has exactly three items: the table name, a
        /// date column at index 1 and the account column at index 2. UpdateAccountNumber reads them
        /// by those fixed positions.
        /// </summary>
        private List<List<string>> m_arrSpecialTableFields = null;

        /// <summary>
        /// Both lists must be built here because UpdateAccountNumber iterates them without a null
        /// check, and a foreach over a null list throws NullReferenceException.
        /// </summary>
        public RenumberAcctDataService()
            : base()
        {
            // The two builders fill separate fields, so their relative order does not affect the
            // result.
            InitTableFieldNames();
            InitSpecialTableFieldNames();
        }

        /// <summary>
        /// Builds the plain renumber list. The order of entries here is the order in which the
        /// update statements are issued. To cover another table or column, add a list whose first
        /// item is the table name, followed by its column names.
        /// </summary>
        private void InitTableFieldNames()
        {
            // A new list is assigned on every call, so running the builder again replaces the
            // entries rather than appending a second copy.
            m_arrTableFields = new List<List<string>>();
            // tAccount
            List<string> arrFields = new List<string>();
            arrFields.Add("tAccount");
            arrFields.Add("lId");
            m_arrTableFields.Add(arrFields);

            // tActFBal
            arrFields = new List<string>();
            arrFields.Add("tActFBal");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tBgtAct
            arrFields = new List<string>();
            arrFields.Add("tBgtAct");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tBgtActL
            arrFields = new List<string>();
            arrFields.Add("tBgtActL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tBRInfo
            arrFields = new List<string>();
            // A table with several columns yields one statement per column: tBRInfo has eight
            // names after the table name, so eight separate updates run against it.
            arrFields.Add("tBRInfo");
            arrFields.Add("lAcctId");
            arrFields.Add("lActInc1Id");
            arrFields.Add("lActInc2Id");
            arrFields.Add("lActInc3Id");
            arrFields.Add("lActExp1Id");
            arrFields.Add("lActExp2Id");
            arrFields.Add("lActExp3Id");
            arrFields.Add("lActAdjId");
            m_arrTableFields.Add(arrFields);

            // tBRSum
            arrFields = new List<string>();
            arrFields.Add("tBRSum");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tBRSumJE
            arrFields = new List<string>();
            arrFields.Add("tBRSumJE");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tBRTr
            arrFields = new List<string>();
            arrFields.Add("tBRTr");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCompPy5
            arrFields = new List<string>();
            arrFields.Add("tCompPy5");
            arrFields.Add("lLnkAcAcc");
            m_arrTableFields.Add(arrFields);

            // tCompPy6
            arrFields = new List<string>();
            arrFields.Add("tCompPy6");
            arrFields.Add("lLnkAcAcc");
            m_arrTableFields.Add(arrFields);

            // tCompPy7
            arrFields = new List<string>();
            arrFields.Add("tCompPy7");
            arrFields.Add("lLnkAcAcc");
            m_arrTableFields.Add(arrFields);

            // tCompPy8
            arrFields = new List<string>();
            arrFields.Add("tCompPy8");
            arrFields.Add("lLnkAcAcc");
            m_arrTableFields.Add(arrFields);

            // tFrgnBnk
            arrFields = new List<string>();
            arrFields.Add("tFrgnBnk");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tLinkAct
            arrFields = new List<string>();
            // Every item after the table name is used as a column of tLinkAct, giving one update
            // statement per item in this long entry.
            arrFields.Add("tLinkAct");
            arrFields.Add("lAcNcashV");
            arrFields.Add("lAcNcashC");
            arrFields.Add("lAcNcashE");
            arrFields.Add("lAcNaccRec");
            arrFields.Add("lAcNaccPay");
            arrFields.Add("lAcNholOwe");
            arrFields.Add("lAcNqTipPy");
            arrFields.Add("lAcNretErn");
            arrFields.Add("lAcNcurErn");
            arrFields.Add("lAcNFrRev");
            arrFields.Add("lAcNsalDis");
            arrFields.Add("lAcNFrExp");
            arrFields.Add("lAcNuicExp");
            arrFields.Add("lAcNcppExp");
            arrFields.Add("lAcNqppExp");
            arrFields.Add("lAcNwcbExp");
            arrFields.Add("lAcNqHipEx");
            arrFields.Add("lAcNehtExp");
            arrFields.Add("lAcNadcExp");
            arrFields.Add("lAcNpurDis");
            arrFields.Add("lAcNinvAdj");
            arrFields.Add("lAcNTkDuty");
            arrFields.Add("lAcNActCon");
            arrFields.Add("lAcNinTran");
            arrFields.Add("tAcNPrePyC");
            arrFields.Add("tAcNPrePay");
            arrFields.Add("tAcNPrePyP");
            arrFields.Add("lAcNUExpAP");
            arrFields.Add("lAcNUExpBP");
            arrFields.Add("lAcNUExpCP");
            arrFields.Add("lAcNUExpDP");
            arrFields.Add("lAcNUExpEP");
            arrFields.Add("lAcNUExpAE");
            arrFields.Add("lAcNUExpBE");
            arrFields.Add("lAcNUExpCE");
            arrFields.Add("lAcNUExpDE");
            arrFields.Add("lAcNUExpEE");
            arrFields.Add("lAcNRQPay");
            arrFields.Add("lAcNRQBank");
            m_arrTableFields.Add(arrFields);

            // tTaxAuth
            arrFields = new List<string>();
            arrFields.Add("tTaxAuth");
            arrFields.Add("lAcSalTax");
            arrFields.Add("lAcPurTax");
            m_arrTableFields.Add(arrFields);

            // tCnAcct
            arrFields = new List<string>();
            arrFields.Add("tCnAcct");
            arrFields.Add("lActId");
            m_arrTableFields.Add(arrFields);

            // tCnAcRng
            arrFields = new List<string>();
            // The two columns of this table are handled by two separate statements, one for
            // lStartAcct and one for lEndAcct.
            arrFields.Add("tCnAcRng");
            arrFields.Add("lStartAcct");
            arrFields.Add("lEndAcct");
            m_arrTableFields.Add(arrFields);

            // tCnBgtAc
            arrFields = new List<string>();
            arrFields.Add("tCnBgtAc");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCnBgAcL
            arrFields = new List<string>();
            arrFields.Add("tCnBgAcL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCusItem
            arrFields = new List<string>();
            arrFields.Add("tCusItem");
            arrFields.Add("lMyAcctId");
            m_arrTableFields.Add(arrFields);

            // tCustomr
            arrFields = new List<string>();
            arrFields.Add("tCustomr");
            arrFields.Add("lAcDefRev");
            m_arrTableFields.Add(arrFields);

            // tEmp
            arrFields = new List<string>();
            arrFields.Add("tEmp");
            arrFields.Add("lAcWageExp");
            m_arrTableFields.Add(arrFields);

            // tEmpUS
            arrFields = new List<string>();
            arrFields.Add("tEmpUS");
            arrFields.Add("lAcWageExp");
            m_arrTableFields.Add(arrFields);

            // tInvent
            arrFields = new List<string>();
            arrFields.Add("tInvent");
            arrFields.Add("lAcNAsset");
            arrFields.Add("lAcNExp");
            arrFields.Add("lAcNRev");
            arrFields.Add("lAcNVar");
            arrFields.Add("lAcNBOM");
            m_arrTableFields.Add(arrFields);

            // tJEntAct
            arrFields = new List<string>();
            arrFields.Add("tJEntAct");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tJEntCA
            arrFields = new List<string>();
            arrFields.Add("tJEntCA");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tJEntCsh
            arrFields = new List<string>();
            arrFields.Add("tJEntCsh");
            arrFields.Add("lBankActId");
            m_arrTableFields.Add(arrFields);

            // tJEntLYA
            arrFields = new List<string>();
            arrFields.Add("tJEntLYA");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tJEntLYT
            arrFields = new List<string>();
            arrFields.Add("tJEntLYT");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tJEntTax
            arrFields = new List<string>();
            arrFields.Add("tJEntTax");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCCard
            arrFields = new List<string>();
            arrFields.Add("tCCard");
            arrFields.Add("lActExpId");
            arrFields.Add("lActAssId");
            arrFields.Add("lActPayId");
            m_arrTableFields.Add(arrFields);

            // tPjBFwd
            arrFields = new List<string>();
            arrFields.Add("tPjBFwd");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tPjBFwdL
            arrFields = new List<string>();
            arrFields.Add("tPjBFwdL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tRCAdjL
            arrFields = new List<string>();
            arrFields.Add("tRCAdjL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tRCGenL
            arrFields = new List<string>();
            arrFields.Add("tRCGenL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tRCGenLT
            arrFields = new List<string>();
            arrFields.Add("tRCGenLT");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);


            // tRCPay
            arrFields = new List<string>();
            arrFields.Add("tRCPay");
            arrFields.Add("lBankId");
            m_arrTableFields.Add(arrFields);

            // tRCPayL
            arrFields = new List<string>();
            arrFields.Add("tRCPayL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tRCPrl
            arrFields = new List<string>();
            arrFields.Add("tRCPrl");
            arrFields.Add("lBankActId");
            m_arrTableFields.Add(arrFields);

            // tRCPrlU
            arrFields = new List<string>();
            arrFields.Add("tRCPrlU");
            arrFields.Add("lBankActId");
            m_arrTableFields.Add(arrFields);

            // tRCPur
            arrFields = new List<string>();
            arrFields.Add("tRCPur");
            arrFields.Add("lBankActId");
            m_arrTableFields.Add(arrFields);

            // tRCPurL
            arrFields = new List<string>();
            arrFields.Add("tRCPurL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tRCSal
            arrFields = new List<string>();
            arrFields.Add("tRCSal");
            arrFields.Add("lBankActId");
            m_arrTableFields.Add(arrFields);

            // tRCSalL
            arrFields = new List<string>();
            arrFields.Add("tRCSalL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tVendor
            arrFields = new List<string>();
            arrFields.Add("tVendor");
            arrFields.Add("lAcDefExp");
            m_arrTableFields.Add(arrFields);

            // tVenItem
            arrFields = new List<string>();
            arrFields.Add("tVenItem");
            arrFields.Add("lMyAcctId");
            m_arrTableFields.Add(arrFields);

            // tPrjBgtA
            arrFields = new List<string>();
            arrFields.Add("tPrjBgtA");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tSDSHdr
            arrFields = new List<string>();
            arrFields.Add("tSDSHdr");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tSDSCash
            arrFields = new List<string>();
            arrFields.Add("tSDSCash");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);


            // tSDSChqs
            arrFields = new List<string>();
            arrFields.Add("tSDSChqs");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);
            // tDSCheq
            arrFields = new List<string>();
            arrFields.Add("tDSCheq");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tDSCash
            arrFields = new List<string>();
            arrFields.Add("tDSCash");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCnPBFd
            arrFields = new List<string>();
            arrFields.Add("tCnPBFd");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);

            // tCnPBFdL
            arrFields = new List<string>();
            arrFields.Add("tCnPBFdL");
            arrFields.Add("lAcctId");
            m_arrTableFields.Add(arrFields);
        }

        /// <summary>
        /// Builds the dated list. Entries must keep the order table, date column, account column,
        /// because UpdateAccountNumber formats its template with arrFields[1] as the date column
        /// and arrFields[2] as the account column.
        /// </summary>
        private void InitSpecialTableFieldNames()
        {
            m_arrSpecialTableFields = new List<List<string>>();
            // tPmtHdr
            List<string> arrFields = new List<string>();
            arrFields.Add("tPmtHdr");
            arrFields.Add("dtDate");
            arrFields.Add("lBankAcct");
            m_arrSpecialTableFields.Add(arrFields);

            // tPrlHdr
            arrFields = new List<string>();
            arrFields.Add("tPrlHdr");
            arrFields.Add("dtDate");
            arrFields.Add("lBankAcct");
            m_arrSpecialTableFields.Add(arrFields);

            // tRcptHdr
            arrFields = new List<string>();
            arrFields.Add("tRcptHdr");
            arrFields.Add("dtDate");
            arrFields.Add("lBankAcct");
            m_arrSpecialTableFields.Add(arrFields);

            // tPurOrdr
            arrFields = new List<string>();
            // Here the date column is dtPODate and the account column is lAcctNum. So the tPurOrdr
            // statement gets tPurOrdr, lAcctNum, the new number, lAcctNum, the old number,
            // dtPODate and the date string.
            arrFields.Add("tPurOrdr");
            arrFields.Add("dtPODate");
            arrFields.Add("lAcctNum");
            m_arrSpecialTableFields.Add(arrFields);

            // tSalOrdr
            arrFields = new List<string>();
            arrFields.Add("tSalOrdr");
            arrFields.Add("dtSODate");
            arrFields.Add("lAcctNum");
            m_arrSpecialTableFields.Add(arrFields);

            // tPyDet
            arrFields = new List<string>();
            arrFields.Add("tPyDet");
            arrFields.Add("dtPayDate");
            arrFields.Add("lBankActId");
            m_arrSpecialTableFields.Add(arrFields);

            // tPyDetU
            arrFields = new List<string>();
            arrFields.Add("tPyDetU");
            arrFields.Add("dtPayDate");
            arrFields.Add("lBankActId");
            m_arrSpecialTableFields.Add(arrFields);

            // tCusTrDt
            arrFields = new List<string>();
            arrFields.Add("tCusTrDt");
            arrFields.Add("dtDate");
            arrFields.Add("lBnkAcctId");
            m_arrSpecialTableFields.Add(arrFields);

            // tVenTrDt
            arrFields = new List<string>();
            arrFields.Add("tVenTrDt");
            arrFields.Add("dtDate");
            arrFields.Add("lBnkAcctId");
            m_arrSpecialTableFields.Add(arrFields);


            // tStmtDwn
            arrFields = new List<string>();
            arrFields.Add("tStmtDwn");
            arrFields.Add("dtEnd");
            arrFields.Add("lAcctId");
            m_arrSpecialTableFields.Add(arrFields);

            // tDeposit
            arrFields = new List<string>();
            arrFields.Add("tDeposit");
            arrFields.Add("dtDate");
            arrFields.Add("lAcctId");
            m_arrSpecialTableFields.Add(arrFields);
        }


        /// <summary>
        /// Runs three passes in a fixed order. First comes one statement per column in the plain
        /// list, then one statement per table in the dated list, then the extra keyed templates.
        /// Each statement is sent on its own through RunNonQuery. If one throws, the exception
        /// leaves this method and no later statement runs.
        /// </summary>
        public void UpdateAccountNumber(int origAcctNum, int newAcctNum, DateTime? startDateLY)
        {
            // Loaded once and reused for every column. Its placeholders receive, in order, the
            // table, the column, the new number, the column again and the old number.
            string strSQL = DALResourceManager.GetSQLString(
                                "sbl_sql", "SBL_SQLUPDATE_RENUMBERACCOUNT");
            string strTable = null;
            string strQueryStr = null;

            // The strTable and strQueryStr locals are overwritten on each iteration and carry
            // nothing from one table to the next.
            foreach (List<string> arrFields in m_arrTableFields)
            {
                // table-name is always the front part of the array-list
                strTable = arrFields[0];

                // A listed table missing from the current database produces no statement, instead
                // of a statement against a table that is not there.
                if (!GenericDLO.Instance.TableExist(strTable, ConnectionManager.Instance.GlobalOperation))
                {
                    continue;
                }

                // Starts at 1 because index 0 holds the table name, so an entry with only a table
                // name would run nothing.
                for (int i = 1; i < arrFields.Count; i++)
                {
                    // Example: for tCompPy5, with old number 1060 and new number 1070, the
                    // arguments are tCompPy5, lLnkAcAcc, 1070, lLnkAcAcc, 1060.
                    strQueryStr = string.Format(strSQL, strTable, arrFields[i], newAcctNum,
                                                arrFields[i], origAcctNum);

                    GenericDLO.Instance.RunNonQuery(strQueryStr, ConnectionManager.Instance.GlobalOperation);
                }
            }

            // Beware: Following tables are not early-year-history related.

            strSQL = DALResourceManager.GetSQLString(
                                "sbl_sql", "SBL_SQLUPDATE_RENUMBERACCOUNT_FOR_NONHIST");

            // Converted once from the nullable startDateLY and shared by every dated statement in
            // the loop below.
            string sqlDateParam = SimplyDLOUtilities.ConvertDateToSQLStr(startDateLY);

            // table-name is always the front part of the array-list
            foreach (List<string> arrFields in m_arrSpecialTableFields)
            {
                // Only index 0 is needed for the existence check, but indexes 1 and 2 are read
                // below without a length check. An entry shorter than three items would therefore
                // throw ArgumentOutOfRangeException.
                strTable = arrFields[0];

                if (!GenericDLO.Instance.TableExist(strTable, ConnectionManager.Instance.GlobalOperation))
                {
                    continue;
                }

                // Exactly one statement per dated table, formatted with seven arguments in this
                // order: table, account column, new number, account column, old number, date
                // column and date string.
                strQueryStr = string.Format(strSQL, strTable, arrFields[2], newAcctNum,
                                            arrFields[2], origAcctNum, arrFields[1],
                                            sqlDateParam);

                GenericDLO.Instance.RunNonQuery(strQueryStr, ConnectionManager.Instance.GlobalOperation);
            }

            // Special Table Case (tITlUse and tITLine) - Items
            UpdateSpecialTableAccountNumber(origAcctNum, newAcctNum, startDateLY);
        }

        /// <summary>
        /// Runs a fixed list of keyed templates rather than table-and-column pairs. Since only the
        /// numbers and the date are passed, the table and column names must come from the templates
        /// themselves. The int values from UpdateAccountNumber widen implicitly to long, and no
        /// table-existence check is made here.
        /// </summary>
        private void UpdateSpecialTableAccountNumber(long origAcctNum, long newAcctNum, DateTime? startDateLY)
        {
            // The order of keys added below is the order in which their statements run.
            List<string> arrSql = new List<string>();

            // tItlUse's lAcctId
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_ITLU");

            // tItLine's lAcctId
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_ITLINE");

            // tPOLine's lAcctId
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_POLINE");

            // tSOLine's lAcctId
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_SOLINE");

            // tBRSumJE
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_BRSUMJE");

            //tRptOpDt
            arrSql.Add("SBL_SQLUPDATE_RENUMBERACCOUNT_RPTOPDT");

            string strSQL = null;
            string strQueryStr = null;
            // Converted again from the same startDateLY, so it matches the value used by the dated
            // pass in UpdateAccountNumber.
            string sqlDateParam = SimplyDLOUtilities.ConvertDateToSQLStr(startDateLY);

            // Each key is looked up and formatted with the new number, old number and date string
            // as placeholders 0, 1 and 2, then run at once.
            foreach (string strSqlCmd in arrSql)
            {
                strSQL = DALResourceManager.GetSQLString("sbl_sql", strSqlCmd);
                strQueryStr = string.Format(strSQL, newAcctNum,
                                                    origAcctNum,
                                                    sqlDateParam);

                GenericDLO.Instance.RunNonQuery(strQueryStr, ConnectionManager.Instance.GlobalOperation);
            }

            // After the loop, the RPTOPDT template, already run once inside it, is formatted again
            // with only the two numbers and run a second time.
            strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_RENUMBERACCOUNT_RPTOPDT");
            strQueryStr = string.Format(strSQL, newAcctNum,
                                                origAcctNum);
            GenericDLO.Instance.RunNonQuery(strQueryStr, ConnectionManager.Instance.GlobalOperation);
        }
    }
}
