/*
 * Holds one PayrollSumLY row, keyed by an int employee id, in a PayrollSumLYDHO and routes its
 * database work to the PayrollSumLYDLO singleton under ConnectionManager's global operation.
 * Property setters wrap each DHO write in PrePropertySet and PostPropertySet so change tracking
 * records the old and new values. Merge reconciles this copy with one read from disk column by
 * column, taking disk values or throwing MergePropertyException on a conflict. The static helpers
 * rethrow DatabaseException inside a transaction and otherwise pass it to DomainExceptionHandler
 * and return a default result.
 */
using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities
{
    public class PayrollSumLY : PayrollSumBase
    {
        /// <summary>
        /// Matches the ValidateStringLength limit on RPPRegNo, which repeats the literal 7, so a
        /// change to one needs the same change to the other.
        /// </summary>
        public const int LENGTH_RPP_REG_NO = 7;

        /// <summary>
        /// Matches the ValidateStringLength limit of 2 on EmpCode, which repeats the literal.
        /// </summary>
        public const int LENGTH_EMP_CODE = 2;

        public PayrollSumLY()
        {
            // Every constructor sets TrackColumns, so any new constructor should set it as well.
            this.MergeRule = TableMergeRule.TrackColumns;
        }

        public PayrollSumLY(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.TrackColumns;
        }

        public PayrollSumLY(ITracksChanges parent, string parentPropertyName, PayrollSumLYDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO becomes the backing record that MyDHO and every property below read
            // and write.
            base.SetDHO(dho);
            this.MergeRule = TableMergeRule.TrackColumns;
        }

        public PayrollSumLY(int empId)
        {
            // Writes the key straight into the DHO without PrePropertySet or PostPropertySet, so
            // no change is recorded; the parameterless Load reads this id.
            this.MyDHO.EmpId = empId;
            this.MergeRule = TableMergeRule.TrackColumns;
        }

        protected PayrollSumLYDHO MyDHO
        {
            // The cast throws if the base DHO is not a PayrollSumLYDHO.
            get { return (PayrollSumLYDHO)this.DHO; }
        }

        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
        {
            // Casts the DHO key to KeyInfo<int>, which matches the KeyInfo<int>(empId) keys used
            // by Load, Delete and DoesExist.
            get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)MyDHO.Key; }
        }

        protected override EntityDLO DLO
        {
            get { return PayrollSumLYDLO.Instance; }
        }

        /// <summary>
        /// Gets or Sets the PenAdj property.
        /// </summary>
        public virtual double PenAdj
        {
            get { return this.MyDHO.PenAdj; }
            set
            {
                // An equal value returns at once, so no notification fires; for a double this is
                // an exact comparison, so 0.1 + 0.2 against 0.3 still counts as a change.
                if (this.PenAdj != value)
                {
                    // The old value is read before the DHO write, and the finally block makes
                    // PostPropertySet run even when the DHO setter throws.
                    this.PrePropertySet("PenAdj", this.PenAdj, value);
                    try
                    {
                        this.MyDHO.PenAdj = value;
                    }
                    finally
                    {
                        this.PostPropertySet("PenAdj", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or Sets the RPPRegNo property.
        /// </summary>
        [ValidateStringLength(MaxLength = 7)]
        public virtual string RPPRegNo
        {
            get { return this.MyDHO.RPPRegNo; }
            set
            {
                // String != compares by value, so null and "" are different values and setting one
                // over the other notifies.
                if (this.RPPRegNo != value)
                {
                    this.PrePropertySet("RPPRegNo", this.RPPRegNo, value);
                    try
                    {
                        this.MyDHO.RPPRegNo = value;
                    }
                    finally
                    {
                        this.PostPropertySet("RPPRegNo", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or Sets the EmpCode property.
        /// </summary>
        [ValidateStringLength(MaxLength = 2)]
        public virtual string EmpCode
        {
            get { return this.MyDHO.EmpCode; }
            set
            {
                if (this.EmpCode != value)
                {
                    this.PrePropertySet("EmpCode", this.EmpCode, value);
                    try
                    {
                        this.MyDHO.EmpCode = value;
                    }
                    finally
                    {
                        this.PostPropertySet("EmpCode", value);
                    }
                }
            }
        }

        public override int LockNextPID()
        {
            // Passes through to the DLO under the global operation; the entity's own state is not
            // used.
            return PayrollSumLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return PayrollSumLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return PayrollSumLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            // Returns a blank entity with no DHO values copied from this one.
            return new PayrollSumLY();
        }

        protected override EntityDHO CreateDHO()
        {
            return new PayrollSumLYDHO();
        }

        public override bool Load()
        {
            // Loads by the EmpId already on the DHO, for example one set by the PayrollSumLY(int)
            // constructor. Load(int) already calls PostPropertySet on success, so a successful
            // call signals twice with an empty name and null.
            bool success = Load(this.MyDHO.EmpId);
            if (success)
            {
                this.PostPropertySet(string.Empty, null);
            }
            return success;
        }

        public bool LoadWithChildren(int empId)
        {
            // Wraps the id in the same KeyInfo<int> key type used by every other key-based call.
            return LoadWithChildren(new KeyInfo<int>(empId));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first; then the key goes to 0, so the re-added entity carries no
            // employee id from the previous row.
            base.ResetAsAddedInternal();

            this.MyDHO.EmpId = 0;
        }

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The as-cast covers both a null argument and an argument of another type; in both
            // cases nothing is merged.
            if ((fromDisk as PayrollSumLY) == null)
            {
                throw new MergePropertyException("PayrollSumLY", "none", this, null);
            }
            PayrollSumLY fromDiskEntity = (PayrollSumLY)fromDisk;

            bool hasOriginalValue;
            object columnValue;

            // Each column follows one rule. The original value, or the current value when none is
            // recorded, is compared with disk. If they match, the current value stays. Otherwise,
            // with no original value, the disk value is taken. With an original value, the code
            // throws unless current already equals disk. Example: original 100, current 150, disk
            // 100 keeps 150. Original 100, current 150, disk 120 throws. Original 100, current
            // 120, disk 120 keeps 120. No original, current 150, disk 120 sets 120.
            hasOriginalValue = GetOriginalFieldValue("EmpId", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpId;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpId))
            {
                if (hasOriginalValue && !object.Equals(this.EmpId, fromDiskEntity.EmpId))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpId", this.EmpId, fromDiskEntity.EmpId);
                }

                // Assigns through the property, so the change goes through the same setter path as
                // any other write.
                this.EmpId = fromDiskEntity.EmpId;
            }

            // Each remaining block repeats the EmpId check for one more column. The string must be
            // the column name that GetOriginalFieldValue recognises, and a column added to the
            // entity needs its own block here or it is never merged.
            hasOriginalValue = GetOriginalFieldValue("EIEarn", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EIEarn;
            }

            // object.Equals compares the boxed values by type as well as value, so the stored
            // original and the property must box to the same type to compare equal.
            if (!object.Equals(columnValue, fromDiskEntity.EIEarn))
            {
                if (hasOriginalValue && !object.Equals(this.EIEarn, fromDiskEntity.EIEarn))
                {
                    throw new MergePropertyException("PayrollSumLY", "EIEarn", this.EIEarn, fromDiskEntity.EIEarn);
                }

                this.EIEarn = fromDiskEntity.EIEarn;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipSales", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipSales;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipSales))
            {
                if (hasOriginalValue && !object.Equals(this.QTipSales, fromDiskEntity.QTipSales))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipSales", this.QTipSales, fromDiskEntity.QTipSales);
                }

                this.QTipSales = fromDiskEntity.QTipSales;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipFromSales", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipFromSales;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipFromSales))
            {
                if (hasOriginalValue && !object.Equals(this.QTipFromSales, fromDiskEntity.QTipFromSales))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipFromSales", this.QTipFromSales, fromDiskEntity.QTipFromSales);
                }

                this.QTipFromSales = fromDiskEntity.QTipFromSales;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipOther", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipOther;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipOther))
            {
                if (hasOriginalValue && !object.Equals(this.QTipOther, fromDiskEntity.QTipOther))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipOther", this.QTipOther, fromDiskEntity.QTipOther);
                }

                this.QTipOther = fromDiskEntity.QTipOther;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipAlloc", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipAlloc;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipAlloc))
            {
                if (hasOriginalValue && !object.Equals(this.QTipAlloc, fromDiskEntity.QTipAlloc))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipAlloc", this.QTipAlloc, fromDiskEntity.QTipAlloc);
                }

                this.QTipAlloc = fromDiskEntity.QTipAlloc;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipFederalTaxTip", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipFederalTaxTip;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipFederalTaxTip))
            {
                if (hasOriginalValue && !object.Equals(this.QTipFederalTaxTip, fromDiskEntity.QTipFederalTaxTip))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipFederalTaxTip", this.QTipFederalTaxTip, fromDiskEntity.QTipFederalTaxTip);
                }

                this.QTipFederalTaxTip = fromDiskEntity.QTipFederalTaxTip;
            }

            hasOriginalValue = GetOriginalFieldValue("QTipTaxTip", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QTipTaxTip;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QTipTaxTip))
            {
                if (hasOriginalValue && !object.Equals(this.QTipTaxTip, fromDiskEntity.QTipTaxTip))
                {
                    throw new MergePropertyException("PayrollSumLY", "QTipTaxTip", this.QTipTaxTip, fromDiskEntity.QTipTaxTip);
                }

                this.QTipTaxTip = fromDiskEntity.QTipTaxTip;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpEntDayAYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpEntDayAYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpEntDayAYtd))
            {
                if (hasOriginalValue && !object.Equals(this.EmpEntDayAYtd, fromDiskEntity.EmpEntDayAYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpEntDayAYtd", this.EmpEntDayAYtd, fromDiskEntity.EmpEntDayAYtd);
                }

                this.EmpEntDayAYtd = fromDiskEntity.EmpEntDayAYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpEntDayBYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpEntDayBYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpEntDayBYtd))
            {
                if (hasOriginalValue && !object.Equals(this.EmpEntDayBYtd, fromDiskEntity.EmpEntDayBYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpEntDayBYtd", this.EmpEntDayBYtd, fromDiskEntity.EmpEntDayBYtd);
                }

                this.EmpEntDayBYtd = fromDiskEntity.EmpEntDayBYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpEntDayCYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpEntDayCYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpEntDayCYtd))
            {
                if (hasOriginalValue && !object.Equals(this.EmpEntDayCYtd, fromDiskEntity.EmpEntDayCYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpEntDayCYtd", this.EmpEntDayCYtd, fromDiskEntity.EmpEntDayCYtd);
                }

                this.EmpEntDayCYtd = fromDiskEntity.EmpEntDayCYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpEntDayDYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpEntDayDYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpEntDayDYtd))
            {
                if (hasOriginalValue && !object.Equals(this.EmpEntDayDYtd, fromDiskEntity.EmpEntDayDYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpEntDayDYtd", this.EmpEntDayDYtd, fromDiskEntity.EmpEntDayDYtd);
                }

                this.EmpEntDayDYtd = fromDiskEntity.EmpEntDayDYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpEntDayEYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpEntDayEYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpEntDayEYtd))
            {
                if (hasOriginalValue && !object.Equals(this.EmpEntDayEYtd, fromDiskEntity.EmpEntDayEYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpEntDayEYtd", this.EmpEntDayEYtd, fromDiskEntity.EmpEntDayEYtd);
                }

                this.EmpEntDayEYtd = fromDiskEntity.EmpEntDayEYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("UserDefinedExpAYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.UserDefinedExpAYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.UserDefinedExpAYtd))
            {
                if (hasOriginalValue && !object.Equals(this.UserDefinedExpAYtd, fromDiskEntity.UserDefinedExpAYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "UserDefinedExpAYtd", this.UserDefinedExpAYtd, fromDiskEntity.UserDefinedExpAYtd);
                }

                this.UserDefinedExpAYtd = fromDiskEntity.UserDefinedExpAYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("UserDefinedExpBYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.UserDefinedExpBYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.UserDefinedExpBYtd))
            {
                if (hasOriginalValue && !object.Equals(this.UserDefinedExpBYtd, fromDiskEntity.UserDefinedExpBYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "UserDefinedExpBYtd", this.UserDefinedExpBYtd, fromDiskEntity.UserDefinedExpBYtd);
                }

                this.UserDefinedExpBYtd = fromDiskEntity.UserDefinedExpBYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("UserDefinedExpCYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.UserDefinedExpCYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.UserDefinedExpCYtd))
            {
                if (hasOriginalValue && !object.Equals(this.UserDefinedExpCYtd, fromDiskEntity.UserDefinedExpCYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "UserDefinedExpCYtd", this.UserDefinedExpCYtd, fromDiskEntity.UserDefinedExpCYtd);
                }

                this.UserDefinedExpCYtd = fromDiskEntity.UserDefinedExpCYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("UserDefinedExpDYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.UserDefinedExpDYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.UserDefinedExpDYtd))
            {
                if (hasOriginalValue && !object.Equals(this.UserDefinedExpDYtd, fromDiskEntity.UserDefinedExpDYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "UserDefinedExpDYtd", this.UserDefinedExpDYtd, fromDiskEntity.UserDefinedExpDYtd);
                }

                this.UserDefinedExpDYtd = fromDiskEntity.UserDefinedExpDYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("UserDefinedExpEYtd", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.UserDefinedExpEYtd;
            }

            if (!object.Equals(columnValue, fromDiskEntity.UserDefinedExpEYtd))
            {
                if (hasOriginalValue && !object.Equals(this.UserDefinedExpEYtd, fromDiskEntity.UserDefinedExpEYtd))
                {
                    throw new MergePropertyException("PayrollSumLY", "UserDefinedExpEYtd", this.UserDefinedExpEYtd, fromDiskEntity.UserDefinedExpEYtd);
                }

                this.UserDefinedExpEYtd = fromDiskEntity.UserDefinedExpEYtd;
            }

            hasOriginalValue = GetOriginalFieldValue("ExtraTaxYTD", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.ExtraTaxYTD;
            }

            if (!object.Equals(columnValue, fromDiskEntity.ExtraTaxYTD))
            {
                if (hasOriginalValue && !object.Equals(this.ExtraTaxYTD, fromDiskEntity.ExtraTaxYTD))
                {
                    throw new MergePropertyException("PayrollSumLY", "ExtraTaxYTD", this.ExtraTaxYTD, fromDiskEntity.ExtraTaxYTD);
                }

                this.ExtraTaxYTD = fromDiskEntity.ExtraTaxYTD;
            }

            hasOriginalValue = GetOriginalFieldValue("PenAdj", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.PenAdj;
            }

            if (!object.Equals(columnValue, fromDiskEntity.PenAdj))
            {
                if (hasOriginalValue && !object.Equals(this.PenAdj, fromDiskEntity.PenAdj))
                {
                    throw new MergePropertyException("PayrollSumLY", "PenAdj", this.PenAdj, fromDiskEntity.PenAdj);
                }

                this.PenAdj = fromDiskEntity.PenAdj;
            }

            hasOriginalValue = GetOriginalFieldValue("PensionEarn", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.PensionEarn;
            }

            if (!object.Equals(columnValue, fromDiskEntity.PensionEarn))
            {
                if (hasOriginalValue && !object.Equals(this.PensionEarn, fromDiskEntity.PensionEarn))
                {
                    throw new MergePropertyException("PayrollSumLY", "PensionEarn", this.PensionEarn, fromDiskEntity.PensionEarn);
                }

                this.PensionEarn = fromDiskEntity.PensionEarn;
            }

            // For string columns, null and "" are unequal under object.Equals, so a null on one
            // side and empty text on the other counts as a difference.
            hasOriginalValue = GetOriginalFieldValue("RPPRegNo", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.RPPRegNo;
            }

            if (!object.Equals(columnValue, fromDiskEntity.RPPRegNo))
            {
                if (hasOriginalValue && !object.Equals(this.RPPRegNo, fromDiskEntity.RPPRegNo))
                {
                    throw new MergePropertyException("PayrollSumLY", "RPPRegNo", this.RPPRegNo, fromDiskEntity.RPPRegNo);
                }

                this.RPPRegNo = fromDiskEntity.RPPRegNo;
            }

            hasOriginalValue = GetOriginalFieldValue("EmpCode", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.EmpCode;
            }

            if (!object.Equals(columnValue, fromDiskEntity.EmpCode))
            {
                if (hasOriginalValue && !object.Equals(this.EmpCode, fromDiskEntity.EmpCode))
                {
                    throw new MergePropertyException("PayrollSumLY", "EmpCode", this.EmpCode, fromDiskEntity.EmpCode);
                }

                this.EmpCode = fromDiskEntity.EmpCode;
            }

            hasOriginalValue = GetOriginalFieldValue("QPipEarn", out columnValue);
            if (!hasOriginalValue)
            {
                columnValue = this.QPipEarn;
            }

            if (!object.Equals(columnValue, fromDiskEntity.QPipEarn))
            {
                if (hasOriginalValue && !object.Equals(this.QPipEarn, fromDiskEntity.QPipEarn))
                {
                    throw new MergePropertyException("PayrollSumLY", "QPipEarn", this.QPipEarn, fromDiskEntity.QPipEarn);
                }

                this.QPipEarn = fromDiskEntity.QPipEarn;
            }

            // Runs only after every column above is settled. throwIfMergeRequired is used only by
            // this call; the column blocks throw on a conflict whatever its value.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
            PayrollSumLY newEntity = new PayrollSumLY();
            // Builds a fresh entity and loads it by this entity's key, giving a copy of the stored
            // row rather than of the current values in memory.
            newEntity.LoadByKey(DHO.Key);
            return newEntity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Makes the base key load callable on another instance. Unlike Load(int), it neither
            // calls TryLoad nor sends PostPropertySet.
            base.Load(keyInfo);
        }

        public static int DeleteAll()
        {
            int deleted = 0;
            try
            {
                // Returns the DLO's count of deleted rows; when the exception is handled outside a
                // transaction, 0 is returned.
                deleted = PayrollSumLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the exception is rethrown so the caller that owns the
                // transaction sees the failure. Outside one, the handler deals with it and the
                // method carries on with its default result.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return deleted;
        }

        public static long CountAll()
        {
            long total = 0;
            try
            {
                // A handled error returns 0, which the caller cannot tell apart from an empty
                // table.
                total = PayrollSumLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return total;
        }

         public static bool DoesAnyExist()
        {
            bool anyExist = false;
            try
            {
                // A handled error returns false, the same result as no rows.
                anyExist =  PayrollSumLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return anyExist;
        }

        public static void Delete(int empId)
        {
            try
            {
                // Deletes through the batch DeleteKeys call with a one-element array holding this
                // employee's key.
                PayrollSumLYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(empId) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }

        /// <summary>
        /// This supports Load by key.
        /// </summary>
        public bool Load(int empId)
        {
            // Returns TryLoad's result and signals with an empty property name and null only on
            // success, so a failed load sends no notification.
            bool success = TryLoad(new KeyInfo<int>(empId));
            if(success)
            {
                PostPropertySet(string.Empty, null);
            }
            return success;
        }

        /// <summary>
        /// This supports Load by key.
        /// </summary>
        public void LoadExists(int empId)
        {
            // Uses base Load rather than TryLoad and returns nothing. PostPropertySet runs
            // whenever Load returns normally.
            this.Load(new KeyInfo<int>(empId));
            PostPropertySet(string.Empty, null);
        }

        public static bool DoesExist(int empId)
        {
            bool exists = false;
            try
            {
                // Checks existence by key through Entity.DoesEntityExist with this type's DLO; a
                // handled error returns false.
                exists = Entity.DoesEntityExist(new KeyInfo<int>(empId), PayrollSumLYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return exists;
        }

        /// <summary>
        /// Deletes all rows that satisfy the given filter criteria.
        /// </summary>
        /// <param name="filter">The filter to apply when deleting rows. (Used as the WHERE clause.)</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter becomes the delete's WHERE clause, so an empty filter may select
                // every row.
                PayrollSumLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }

        public static event SavedEventHandler PayrollSumLYSaved
        {
            // Handlers are added and removed through Entity's static registration under
            // typeof(PayrollSumLY). Removal needs the same delegate that was added.
            add { Entity.AddStaticSavedEventHandler(value, typeof(PayrollSumLY)); }
            remove { Entity.RemoveStaticSavedEventHandler(value, typeof(PayrollSumLY)); }
        }

        public static event DeletedEventHandler PayrollSumLYDeleted
        {
            // Deleted handlers use the same per-type registration as PayrollSumLYSaved, under
            // their own add and remove methods.
            add { Entity.AddStaticDeletedEventHandler(value, typeof(PayrollSumLY)); }
            remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(PayrollSumLY)); }
        }
    }
}
