/*
 * Runs one parameterized query over tTSLine joined to tTSRec for a customer and turns each result
 * row into a TimeSlipActivityDataDHO. Load binds the five parameters and reads the rows in the
 * query's order. For each row it calls CreateDHO and then FillDHOFromReader, which reads the
 * columns by position. The SELECT list and the read order in FillDHOFromReader must stay in step,
 * since nothing maps columns by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Loads the time slip activities (tTSLine with the date, employee and source of their
    /// tTSRec) that a sales invoice can bill to one customer.
    /// </summary>
    public class TimeSlipActivityDataDLO : TransientDLO
    {
        /// <summary>
        /// Lines of the customer dated in the range (an open end when null), that are on no
        /// invoice yet or on the given one; non-billable and no-charge lines only when asked for
        /// (billing status 0 is billable).
        /// </summary>
        private const string SelectForCustomer =
            "SELECT l.lTSRecId, l.lTSLineId, l.nLineNum, l.dtASDate, l.tmASTime, l.sASUserId, l.sASOrgId, " +
            "l.lCustId, l.lCurrId, r.dtDate, l.sPartCode, l.lInventId, l.lBillTime, l.sDesc, l.dPrice, " +
            "l.dFlatFee, l.dAmount, l.nInvType, l.bCanCharge, l.nStatus, l.bOnInv, r.lEmpId, r.sSource, " +
            "l.lITRecId, l.bDisted " +
            "FROM tTSLine l INNER JOIN tTSRec r ON r.lId = l.lTSRecId " +
            "WHERE l.lCustId = ?lCustId " +
            "AND (?dtStart IS NULL OR r.dtDate >= ?dtStart) AND (?dtEnd IS NULL OR r.dtDate <= ?dtEnd) " +
            "AND (l.lITRecId = 0 OR l.lITRecId = ?lITRecId) " +
            "AND (?bNonBill <> 0 OR l.nStatus = 0) " +
            "ORDER BY r.dtDate, l.lTSRecId, l.nLineNum";

        public TimeSlipActivityDataDLO() { }

        /// <summary>
        /// Returns the matching lines in date, time slip record and line number order, or an empty
        /// list when none match. The command and reader are disposed before return, even if reading
        /// throws.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, int customerId, DateTime? start, DateTime? end,
            int itRecordId, bool includeNonBillable)
        {
            List<TransientDHO> dhos = new List<TransientDHO>();
            using (IDbCommand command = operation.CreateCommand(SelectForCustomer))
            {
                EntityDLO.AddParameter(command, false, "?lCustId", DbType.Int32, customerId);
                EntityDLO.AddParameter(command, false, "?dtStart", DbType.DateTime, start);
                EntityDLO.AddParameter(command, false, "?dtEnd", DbType.DateTime, end);
                // Lines with lITRecId 0 always pass. Passing 0 here makes both tests the same, so
                // only lines on no invoice come back. Passing 57 also returns the lines already
                // tied to record 57.
                EntityDLO.AddParameter(command, false, "?lITRecId", DbType.Int32, itRecordId);
                // The bool goes in as a Byte and the query tests it with <> 0: false keeps only
                // lines with nStatus 0, and true drops that filter.
                EntityDLO.AddParameter(command, false, "?bNonBill", DbType.Byte, includeNonBillable);
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TransientDHO dho = CreateDHO();
                        FillDHOFromReader(reader, dho);
                        dhos.Add(dho);
                    }
                }
            }
            return dhos;
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            TimeSlipActivityDataDHO dho = (TimeSlipActivityDataDHO)baseDHO;
            // Ordinals advance by one per read in the SELECT order, from 0 for lTSRecId up to 24
            // for bDisted. Adding, removing or moving a column in the query means changing this
            // sequence at the same place.
            int i = 0;
            dho.lTSRecId = GetInt32(record, i++, 0);
            dho.lTSLineId = GetInt32(record, i++, 0);
            dho.nLineNum = GetInt16(record, i++, 0);
            dho.dtASDate = GetNullableDateTime(record, i++);
            dho.tmASTime = GetNullableDateTime(record, i++);
            dho.sASUserId = GetString(record, i++, string.Empty);
            dho.sASOrgId = GetString(record, i++, string.Empty);
            dho.lCustId = GetInt32(record, i++, 0);
            dho.lCurrId = GetInt32(record, i++, 0);
            dho.dtDate = GetNullableDateTime(record, i++);
            dho.sPartCode = GetString(record, i++, string.Empty);
            dho.lInventId = GetInt32(record, i++, 0);
            dho.lBillTime = GetInt32(record, i++, 0);
            dho.sDesc = GetString(record, i++, string.Empty);
            dho.dPrice = GetDouble(record, i++, 0.0);
            dho.dFlatFee = GetDouble(record, i++, 0.0);
            dho.dAmount = GetDouble(record, i++, 0.0);
            dho.nInvType = GetInt16(record, i++, 0);
            dho.bCanCharge = GetBooleanByte(record, i++, false);
            dho.nStatus = GetInt16(record, i++, 0);
            dho.bOnInv = GetBooleanByte(record, i++, false);
            dho.lEmpId = GetInt32(record, i++, 0);
            dho.sSource = GetString(record, i++, string.Empty);
            dho.lITRecId = GetInt32(record, i++, 0);
            dho.bDisted = GetBooleanByte(record, i++, false);
        }

        /// <summary>
        /// FillDHOFromReader casts its argument to TimeSlipActivityDataDHO, so this must keep
        /// returning that type.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new TimeSlipActivityDataDHO();
        }
    }
}
