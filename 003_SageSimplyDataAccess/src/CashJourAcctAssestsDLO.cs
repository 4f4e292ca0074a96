/*
 * Loads CashJourAcctAssests rows: Load takes a SQL template from the NET_sbl_sql resources, fills
 * its numbered placeholders with the three integer arguments and hands the finished text to
 * LoadRange from TransientDLO. CreateDHO supplies an empty CashJourAcctAssestsDHO and
 * FillDHOFromReader copies one record into it by column position.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Layer for CashJourAcctAssests
    /// </summary>
    public class CashJourAcctAssestsDLO : TransientDLO
    {
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public CashJourAcctAssestsDLO()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This is the Load method for the  CashJourAcctAssests class. It provides
        /// what is required to load one or more instances of CashJourAcctAssests.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, int assetStart, int assetEnd, int acctId)
        {
            string criteria =
                DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_CASHJOURACCTASSETBYID_NET");

            // Placeholder 0 receives assetStart, 1 assetEnd and 2 acctId; where each lands in the
            // SQL is decided by the template, not here.
            criteria = string.Format(criteria, assetStart, assetEnd, acctId);

            return LoadRange(criteria, operation);
        }
        #endregion

        #region Abstract Method Implementations

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Column ordinal counter: the nine reads below use ordinals 0 to 8 in turn, so the
            // template's SELECT list must return columns in exactly this order or values land in
            // the wrong properties.
            int inc = 0;

            CashJourAcctAssestsDHO theDHO = (CashJourAcctAssestsDHO)baseDHO;

            theDHO.lJEntId = EntityDLO.GetInt32(record, inc++, 0);
            theDHO.nLineNum = EntityDLO.GetInt16(record, inc++, 0);
            theDHO.lAcctId = EntityDLO.GetInt32(record, inc++, 0);
            theDHO.lPerPaid = EntityDLO.GetInt32(record, inc++, 0);
            theDHO.dAmount = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.dAmountFor = EntityDLO.GetDouble(record, inc++, 0.0);
            theDHO.szComment = EntityDLO.GetString(record, inc++, string.Empty);
            theDHO.lAcctDptId = EntityDLO.GetInt32(record, inc++, 0);  
            theDHO.lCompId = EntityDLO.GetInt32(record, inc++, 0);
        }
        protected override TransientDHO CreateDHO()
        {
            return new CashJourAcctAssestsDHO();
        }
        #endregion
    }
}
