/*
 * Abstract change-tracked entity exposing twenty double amounts and one int, EmpId, all kept in a
 * PayrollSumBaseDHO held by the base. Every setter ignores a value equal to the current one and
 * otherwise wraps the DHO write between PrePropertySet and PostPropertySet. Merge walks all
 * twenty-one fields in declaration order. It takes disk values for fields with no recorded
 * original, keeps local edits the disk did not change, and throws on a two-sided conflict before
 * calling PerformSpecialMerging. CalcQueTipsYtd derives a figure from two tip fields on each call
 * without storing it.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities
{
    public abstract class PayrollSumBase : SimplyEntity
    {
        #region Constructors

        /// <summary>
        /// Calls the base's parameterless constructor implicitly and attaches no DHO. Property
        /// reads therefore depend on DHO having been set by other means first.
        /// </summary>
        public PayrollSumBase()
        {
            // All three constructors end on this same assignment, so the rule is None whichever
            // constructor built the entity.
            MergeRule = TableMergeRule.None;
        }

        /// <summary>
        /// Passes parent and parentPropertyName to SimplyEntity unchanged and, like the
        /// parameterless form, does not call SetDHO.
        /// </summary>
        public PayrollSumBase(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.None;
        }

        public PayrollSumBase(ITracksChanges parent, string parentPropertyName, PayrollSumBaseDHO dho)
            : base(parent, parentPropertyName)
        {
            // The only constructor that supplies the object MyDHO casts. SetDHO runs before
            // MergeRule is assigned.
            SetDHO(dho);
            MergeRule = TableMergeRule.None;
        } 

        #endregion

        #region Properties

        protected PayrollSumBaseDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                // Explicit cast with no cache: each property access casts again. A DHO of another
                // type throws InvalidCastException, and a null DHO fails at the member access that
                // follows.
                return (PayrollSumBaseDHO)DHO;
            }
        }

#region EIEarn

        public virtual double EIEarn
        {
            // Lets the debugger step over this one-line getter. The attribute sits on the get
            // accessor only, so setters are still stepped into.
            [DebuggerStepThrough]
            get { return MyDHO.EIEarn; }
            set
            {
                // Exact double comparison. Reassigning the stored value does nothing: no hooks run
                // and no change is recorded. Storing 0.1 + 0.2 over 0.3 counts as a change because
                // the sums differ in the last bit.
                if (EIEarn != value)
                {
                    // The old value is read through the getter before the write, so PrePropertySet
                    // sees both sides. Merge uses the same literal with GetOriginalFieldValue and
                    // in its exception, so a rename must change every copy.
                    PrePropertySet("EIEarn", EIEarn, value);
                    try
                    {
                        // Writes straight into the DHO; the getter reads from it too, so a
                        // subclass writing MyDHO directly changes the value without either hook
                        // running.
                        MyDHO.EIEarn = value;
                    }
                    finally
                    {
                        // Because this is in a finally block, PostPropertySet runs even if the DHO
                        // write throws, keeping each Pre call paired with a Post call.
                        PostPropertySet("EIEarn", value);
                    }
                }
            }
        }        

#endregion EIEarn

#region QTipSales

        /// <summary>
        /// Not an input to CalcQueTipsYtd, which adds only QTipOther and QTipFromSales, so changing
        /// this leaves that result unchanged.
        /// </summary>
        public virtual double QTipSales
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipSales; }
            set
            {
                if (QTipSales != value)
                {
                    PrePropertySet("QTipSales", QTipSales, value);
                    try
                    {
                        MyDHO.QTipSales = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipSales", value);
                    }
                }
            }
        }        

#endregion QTipSales

#region QTipFromSales

        /// <summary>
        /// One of the two inputs to CalcQueTipsYtd. That method reads it fresh on every call, so an
        /// update here shows in the next result with no recalculation step.
        /// </summary>
        public virtual double QTipFromSales
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipFromSales; }
            set
            {
                if (QTipFromSales != value)
                {
                    PrePropertySet("QTipFromSales", QTipFromSales, value);
                    try
                    {
                        MyDHO.QTipFromSales = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipFromSales", value);
                    }
                }
            }
        }        

#endregion QTipFromSales

#region QTipOther

        /// <summary>
        /// The other input to CalcQueTipsYtd. Both operands are doubles, so their sum is formed in
        /// floating point before DiscardDecs limits the decimals.
        /// </summary>
        public virtual double QTipOther
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipOther; }
            set
            {
                if (QTipOther != value)
                {
                    PrePropertySet("QTipOther", QTipOther, value);
                    try
                    {
                        MyDHO.QTipOther = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipOther", value);
                    }
                }
            }
        }        

#endregion QTipOther

#region QTipAlloc

        /// <summary>
        /// Like QTipSales, this field is excluded from CalcQueTipsYtd and exists only as a stored,
        /// tracked, merged amount.
        /// </summary>
        public virtual double QTipAlloc
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipAlloc; }
            set
            {
                if (QTipAlloc != value)
                {
                    PrePropertySet("QTipAlloc", QTipAlloc, value);
                    try
                    {
                        MyDHO.QTipAlloc = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipAlloc", value);
                    }
                }
            }
        }        

#endregion QTipAlloc

#region QTipFederalTaxTip

        /// <summary>
        /// The literal passed to both hooks differs from QTipTaxTip's only by Federal. When copying
        /// this block, tie each string to its own property, or tracking and merge keys will cross.
        /// </summary>
        public virtual double QTipFederalTaxTip
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipFederalTaxTip; }
            set
            {
                if (QTipFederalTaxTip != value)
                {
                    PrePropertySet("QTipFederalTaxTip", QTipFederalTaxTip, value);
                    try
                    {
                        MyDHO.QTipFederalTaxTip = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipFederalTaxTip", value);
                    }
                }
            }
        }        

#endregion QTipFederalTaxTip

#region QTipTaxTip

        public virtual double QTipTaxTip
        {
            [DebuggerStepThrough]
            get { return MyDHO.QTipTaxTip; }
            set
            {
                if (QTipTaxTip != value)
                {
                    PrePropertySet("QTipTaxTip", QTipTaxTip, value);
                    try
                    {
                        MyDHO.QTipTaxTip = value;
                    }
                    finally
                    {
                        PostPropertySet("QTipTaxTip", value);
                    }
                }
            }
        }        

#endregion QTipTaxTip

#region EmpEntDayAYtd

        /// <summary>
        /// First of five parallel fields, A to E, that differ only in name. Each has its own
        /// literal in the hooks and its own block in Merge, in this same order.
        /// </summary>
        public virtual double EmpEntDayAYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpEntDayAYtd; }
            set
            {
                if (EmpEntDayAYtd != value)
                {
                    PrePropertySet("EmpEntDayAYtd", EmpEntDayAYtd, value);
                    try
                    {
                        MyDHO.EmpEntDayAYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpEntDayAYtd", value);
                    }
                }
            }
        }        

#endregion EmpEntDayAYtd

#region EmpEntDayBYtd

        public virtual double EmpEntDayBYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpEntDayBYtd; }
            set
            {
                if (EmpEntDayBYtd != value)
                {
                    PrePropertySet("EmpEntDayBYtd", EmpEntDayBYtd, value);
                    try
                    {
                        MyDHO.EmpEntDayBYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpEntDayBYtd", value);
                    }
                }
            }
        }        

#endregion EmpEntDayBYtd

#region EmpEntDayCYtd

        public virtual double EmpEntDayCYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpEntDayCYtd; }
            set
            {
                if (EmpEntDayCYtd != value)
                {
                    PrePropertySet("EmpEntDayCYtd", EmpEntDayCYtd, value);
                    try
                    {
                        MyDHO.EmpEntDayCYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpEntDayCYtd", value);
                    }
                }
            }
        }        

#endregion EmpEntDayCYtd

#region EmpEntDayDYtd

        public virtual double EmpEntDayDYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpEntDayDYtd; }
            set
            {
                if (EmpEntDayDYtd != value)
                {
                    PrePropertySet("EmpEntDayDYtd", EmpEntDayDYtd, value);
                    try
                    {
                        MyDHO.EmpEntDayDYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpEntDayDYtd", value);
                    }
                }
            }
        }        

#endregion EmpEntDayDYtd

#region EmpEntDayEYtd

        public virtual double EmpEntDayEYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpEntDayEYtd; }
            set
            {
                if (EmpEntDayEYtd != value)
                {
                    PrePropertySet("EmpEntDayEYtd", EmpEntDayEYtd, value);
                    try
                    {
                        MyDHO.EmpEntDayEYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpEntDayEYtd", value);
                    }
                }
            }
        }        

#endregion EmpEntDayEYtd

#region UserDefinedExpAYtd

        /// <summary>
        /// Starts a second run of five parallel A to E fields with the same setter shape. Merge
        /// visits them after the EmpEntDay group.
        /// </summary>
        public virtual double UserDefinedExpAYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.UserDefinedExpAYtd; }
            set
            {
                if (UserDefinedExpAYtd != value)
                {
                    PrePropertySet("UserDefinedExpAYtd", UserDefinedExpAYtd, value);
                    try
                    {
                        MyDHO.UserDefinedExpAYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefinedExpAYtd", value);
                    }
                }
            }
        }        

#endregion UserDefinedExpAYtd

#region UserDefinedExpBYtd

        public virtual double UserDefinedExpBYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.UserDefinedExpBYtd; }
            set
            {
                if (UserDefinedExpBYtd != value)
                {
                    PrePropertySet("UserDefinedExpBYtd", UserDefinedExpBYtd, value);
                    try
                    {
                        MyDHO.UserDefinedExpBYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefinedExpBYtd", value);
                    }
                }
            }
        }        

#endregion UserDefinedExpBYtd

#region UserDefinedExpCYtd

        public virtual double UserDefinedExpCYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.UserDefinedExpCYtd; }
            set
            {
                if (UserDefinedExpCYtd != value)
                {
                    PrePropertySet("UserDefinedExpCYtd", UserDefinedExpCYtd, value);
                    try
                    {
                        MyDHO.UserDefinedExpCYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefinedExpCYtd", value);
                    }
                }
            }
        }        

#endregion UserDefinedExpCYtd

#region UserDefinedExpDYtd

        public virtual double UserDefinedExpDYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.UserDefinedExpDYtd; }
            set
            {
                if (UserDefinedExpDYtd != value)
                {
                    PrePropertySet("UserDefinedExpDYtd", UserDefinedExpDYtd, value);
                    try
                    {
                        MyDHO.UserDefinedExpDYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefinedExpDYtd", value);
                    }
                }
            }
        }        

#endregion UserDefinedExpDYtd

#region UserDefinedExpEYtd

        public virtual double UserDefinedExpEYtd
        {
            [DebuggerStepThrough]
            get { return MyDHO.UserDefinedExpEYtd; }
            set
            {
                if (UserDefinedExpEYtd != value)
                {
                    PrePropertySet("UserDefinedExpEYtd", UserDefinedExpEYtd, value);
                    try
                    {
                        MyDHO.UserDefinedExpEYtd = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefinedExpEYtd", value);
                    }
                }
            }
        }        

#endregion UserDefinedExpEYtd

#region ExtraTaxYTD

        /// <summary>
        /// Its literal spells YTD in capitals, unlike the Ytd fields above. The hooks and Merge
        /// must use the exact same spelling.
        /// </summary>
        public virtual double ExtraTaxYTD
        {
            [DebuggerStepThrough]
            get { return MyDHO.ExtraTaxYTD; }
            set
            {
                if (ExtraTaxYTD != value)
                {
                    PrePropertySet("ExtraTaxYTD", ExtraTaxYTD, value);
                    try
                    {
                        MyDHO.ExtraTaxYTD = value;
                    }
                    finally
                    {
                        PostPropertySet("ExtraTaxYTD", value);
                    }
                }
            }
        }        

#endregion ExtraTaxYTD

        #region PensionEarn

        /// <summary>
        /// Declared after ExtraTaxYTD and merged after it as well, so its block runs late in
        /// Merge's fixed order.
        /// </summary>
        public virtual double PensionEarn
        {
            [DebuggerStepThrough]
            get { return MyDHO.PensionEarn; }
            set
            {
                if (PensionEarn != value)
                {
                    PrePropertySet("PensionEarn", PensionEarn, value);
                    try
                    {
                        MyDHO.PensionEarn = value;
                    }
                    finally
                    {
                        PostPropertySet("PensionEarn", value);
                    }
                }
            }
        }

        #endregion PensionEarn

        #region QPipEarn

        public virtual double QPipEarn
        {
            [DebuggerStepThrough]
            get { return MyDHO.QPipEarn; }
            set
            {
                if (QPipEarn != value)
                {
                    PrePropertySet("QPipEarn", QPipEarn, value);
                    try
                    {
                        MyDHO.QPipEarn = value;
                    }
                    finally
                    {
                        PostPropertySet("QPipEarn", value);
                    }
                }
            }
        }

        #endregion QPipEarn

        #region EmpId

        /// <summary>
        /// The only int property. Equality is exact integer comparison, and Merge compares its
        /// boxed values by value through Object.Equals.
        /// </summary>
        public virtual int EmpId
        {
            [DebuggerStepThrough]
            get { return MyDHO.EmpId; }
            set
            {
                if (EmpId != value)
                {
                    PrePropertySet("EmpId", EmpId, value);
                    try
                    {
                        MyDHO.EmpId = value;
                    }
                    finally
                    {
                        PostPropertySet("EmpId", value);
                    }
                }
            }
        }

        #endregion EmpId
        
        #endregion

        #region Methods

        /// <summary>
        /// Delegates straight to the base; this type keeps no state outside the DHO that would need
        /// restoring.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
           
        }

        /// <summary>
        /// Adds nothing to the base reset; the entity's values live only in the DHO.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
        }

        /// <summary>
        /// Twenty-one blocks of the same shape, one per property, in declaration order, followed by
        /// PerformSpecialMerging. throwIfMergeRequired plays no part in the field checks: a
        /// conflict throws whatever its value, and the flag is only passed on at the end.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument or an object that is not a PayrollSumBase yields null here, which is
            // reported with the property name none and this instance.
            PayrollSumBase fd = fromDisk as PayrollSumBase;
            if (fd == null)
                throw new MergePropertyException("PayrollSumBase", "none", this, null);

            // Reused by every block in turn, and each block overwrites it through the out
            // parameter before reading it.
            object origianlValue;
            // This initial false is never read, because every block first assigns the result of
            // GetOriginalFieldValue.
            bool foundOriginalValue = false;

        #region EIEarn

            //EIEarn
            foundOriginalValue = GetOriginalFieldValue("EIEarn", out origianlValue);
            // With no original recorded, the current value stands in as the original. The next
            // test then reduces to current versus disk, and the disk value is taken whenever they
            // differ.
            if (!foundOriginalValue)
                origianlValue = this.EIEarn;
            // Object.Equals compares boxed doubles by value. With original 100.0 and disk 100.0
            // they are equal, so a local EIEarn edited to 120.0 is kept.
            if (!Object.Equals(origianlValue, fd.EIEarn))
            {
                // Reached only when the disk value moved away from the original. If local also
                // differs from disk, both sides changed: original 100, local 120, disk 110 throws
                // with 120 and 110.
                if (foundOriginalValue && !Object.Equals(this.EIEarn, fd.EIEarn))
                    throw new MergePropertyException("PayrollSumBase", "EIEarn", this.EIEarn, fd.EIEarn);
                // Reached either when no original was recorded or when local already equals disk.
                // In the second case the setter sees an equal value and records nothing.
                this.EIEarn = fd.EIEarn;
            }

        #endregion EIEarn

        #region QTipSales

            //QTipSales
            foundOriginalValue = GetOriginalFieldValue("QTipSales", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipSales;
            if (!Object.Equals(origianlValue, fd.QTipSales))
            {
                // A throw here leaves EIEarn already overwritten from disk, since blocks run in
                // order and nothing earlier is rolled back.
                if (foundOriginalValue && !Object.Equals(this.QTipSales, fd.QTipSales))
                    throw new MergePropertyException("PayrollSumBase", "QTipSales", this.QTipSales, fd.QTipSales);
                this.QTipSales = fd.QTipSales;
            }

        #endregion QTipSales

        #region QTipFromSales

            //QTipFromSales
            foundOriginalValue = GetOriginalFieldValue("QTipFromSales", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipFromSales;
            if (!Object.Equals(origianlValue, fd.QTipFromSales))
            {
                if (foundOriginalValue && !Object.Equals(this.QTipFromSales, fd.QTipFromSales))
                    throw new MergePropertyException("PayrollSumBase", "QTipFromSales", this.QTipFromSales, fd.QTipFromSales);
                this.QTipFromSales = fd.QTipFromSales;
            }

        #endregion QTipFromSales

        #region QTipOther

            //QTipOther
            foundOriginalValue = GetOriginalFieldValue("QTipOther", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipOther;
            // Example with no original recorded: local 4.5, disk 6.0. origianlValue becomes 4.5,
            // which differs from 6.0, and 6.0 is copied in without any conflict check.
            if (!Object.Equals(origianlValue, fd.QTipOther))
            {
                if (foundOriginalValue && !Object.Equals(this.QTipOther, fd.QTipOther))
                    throw new MergePropertyException("PayrollSumBase", "QTipOther", this.QTipOther, fd.QTipOther);
                this.QTipOther = fd.QTipOther;
            }

        #endregion QTipOther

        #region QTipAlloc

            //QTipAlloc
            foundOriginalValue = GetOriginalFieldValue("QTipAlloc", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipAlloc;
            if (!Object.Equals(origianlValue, fd.QTipAlloc))
            {
                if (foundOriginalValue && !Object.Equals(this.QTipAlloc, fd.QTipAlloc))
                    throw new MergePropertyException("PayrollSumBase", "QTipAlloc", this.QTipAlloc, fd.QTipAlloc);
                this.QTipAlloc = fd.QTipAlloc;
            }

        #endregion QTipAlloc

        #region QTipFederalTaxTip

            //QTipFederalTaxTip
            foundOriginalValue = GetOriginalFieldValue("QTipFederalTaxTip", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipFederalTaxTip;
            if (!Object.Equals(origianlValue, fd.QTipFederalTaxTip))
            {
                if (foundOriginalValue && !Object.Equals(this.QTipFederalTaxTip, fd.QTipFederalTaxTip))
                    throw new MergePropertyException("PayrollSumBase", "QTipFederalTaxTip", this.QTipFederalTaxTip, fd.QTipFederalTaxTip);
                this.QTipFederalTaxTip = fd.QTipFederalTaxTip;
            }

        #endregion QTipFederalTaxTip

        #region QTipTaxTip

            //QTipTaxTip
            foundOriginalValue = GetOriginalFieldValue("QTipTaxTip", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QTipTaxTip;
            if (!Object.Equals(origianlValue, fd.QTipTaxTip))
            {
                if (foundOriginalValue && !Object.Equals(this.QTipTaxTip, fd.QTipTaxTip))
                    throw new MergePropertyException("PayrollSumBase", "QTipTaxTip", this.QTipTaxTip, fd.QTipTaxTip);
                this.QTipTaxTip = fd.QTipTaxTip;
            }

        #endregion QTipTaxTip

        #region EmpEntDayAYtd

            //EmpEntDayAYtd
            foundOriginalValue = GetOriginalFieldValue("EmpEntDayAYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpEntDayAYtd;
            if (!Object.Equals(origianlValue, fd.EmpEntDayAYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.EmpEntDayAYtd, fd.EmpEntDayAYtd))
                    throw new MergePropertyException("PayrollSumBase", "EmpEntDayAYtd", this.EmpEntDayAYtd, fd.EmpEntDayAYtd);
                this.EmpEntDayAYtd = fd.EmpEntDayAYtd;
            }

        #endregion EmpEntDayAYtd

        #region EmpEntDayBYtd

            //EmpEntDayBYtd
            foundOriginalValue = GetOriginalFieldValue("EmpEntDayBYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpEntDayBYtd;
            if (!Object.Equals(origianlValue, fd.EmpEntDayBYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.EmpEntDayBYtd, fd.EmpEntDayBYtd))
                    throw new MergePropertyException("PayrollSumBase", "EmpEntDayBYtd", this.EmpEntDayBYtd, fd.EmpEntDayBYtd);
                this.EmpEntDayBYtd = fd.EmpEntDayBYtd;
            }

        #endregion EmpEntDayBYtd

        #region EmpEntDayCYtd

            //EmpEntDayCYtd
            foundOriginalValue = GetOriginalFieldValue("EmpEntDayCYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpEntDayCYtd;
            if (!Object.Equals(origianlValue, fd.EmpEntDayCYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.EmpEntDayCYtd, fd.EmpEntDayCYtd))
                    throw new MergePropertyException("PayrollSumBase", "EmpEntDayCYtd", this.EmpEntDayCYtd, fd.EmpEntDayCYtd);
                this.EmpEntDayCYtd = fd.EmpEntDayCYtd;
            }

        #endregion EmpEntDayCYtd

        #region EmpEntDayDYtd

            //EmpEntDayDYtd
            foundOriginalValue = GetOriginalFieldValue("EmpEntDayDYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpEntDayDYtd;
            if (!Object.Equals(origianlValue, fd.EmpEntDayDYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.EmpEntDayDYtd, fd.EmpEntDayDYtd))
                    throw new MergePropertyException("PayrollSumBase", "EmpEntDayDYtd", this.EmpEntDayDYtd, fd.EmpEntDayDYtd);
                this.EmpEntDayDYtd = fd.EmpEntDayDYtd;
            }

        #endregion EmpEntDayDYtd

        #region EmpEntDayEYtd

            //EmpEntDayEYtd
            foundOriginalValue = GetOriginalFieldValue("EmpEntDayEYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpEntDayEYtd;
            if (!Object.Equals(origianlValue, fd.EmpEntDayEYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.EmpEntDayEYtd, fd.EmpEntDayEYtd))
                    throw new MergePropertyException("PayrollSumBase", "EmpEntDayEYtd", this.EmpEntDayEYtd, fd.EmpEntDayEYtd);
                this.EmpEntDayEYtd = fd.EmpEntDayEYtd;
            }

        #endregion EmpEntDayEYtd

        #region UserDefinedExpAYtd

            //UserDefinedExpAYtd
            foundOriginalValue = GetOriginalFieldValue("UserDefinedExpAYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.UserDefinedExpAYtd;
            if (!Object.Equals(origianlValue, fd.UserDefinedExpAYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.UserDefinedExpAYtd, fd.UserDefinedExpAYtd))
                    throw new MergePropertyException("PayrollSumBase", "UserDefinedExpAYtd", this.UserDefinedExpAYtd, fd.UserDefinedExpAYtd);
                this.UserDefinedExpAYtd = fd.UserDefinedExpAYtd;
            }

        #endregion UserDefinedExpAYtd

        #region UserDefinedExpBYtd

            //UserDefinedExpBYtd
            foundOriginalValue = GetOriginalFieldValue("UserDefinedExpBYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.UserDefinedExpBYtd;
            if (!Object.Equals(origianlValue, fd.UserDefinedExpBYtd))
            {
                // Example with an original of 0 recorded: local 0, disk 25. The disk differs from
                // the original and local 0 differs from 25, so this throws even though local still
                // equals the original.
                if (foundOriginalValue && !Object.Equals(this.UserDefinedExpBYtd, fd.UserDefinedExpBYtd))
                    throw new MergePropertyException("PayrollSumBase", "UserDefinedExpBYtd", this.UserDefinedExpBYtd, fd.UserDefinedExpBYtd);
                this.UserDefinedExpBYtd = fd.UserDefinedExpBYtd;
            }

        #endregion UserDefinedExpBYtd

        #region UserDefinedExpCYtd

            //UserDefinedExpCYtd
            foundOriginalValue = GetOriginalFieldValue("UserDefinedExpCYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.UserDefinedExpCYtd;
            if (!Object.Equals(origianlValue, fd.UserDefinedExpCYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.UserDefinedExpCYtd, fd.UserDefinedExpCYtd))
                    throw new MergePropertyException("PayrollSumBase", "UserDefinedExpCYtd", this.UserDefinedExpCYtd, fd.UserDefinedExpCYtd);
                this.UserDefinedExpCYtd = fd.UserDefinedExpCYtd;
            }

        #endregion UserDefinedExpCYtd

        #region UserDefinedExpDYtd

            //UserDefinedExpDYtd
            foundOriginalValue = GetOriginalFieldValue("UserDefinedExpDYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.UserDefinedExpDYtd;
            if (!Object.Equals(origianlValue, fd.UserDefinedExpDYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.UserDefinedExpDYtd, fd.UserDefinedExpDYtd))
                    throw new MergePropertyException("PayrollSumBase", "UserDefinedExpDYtd", this.UserDefinedExpDYtd, fd.UserDefinedExpDYtd);
                this.UserDefinedExpDYtd = fd.UserDefinedExpDYtd;
            }

        #endregion UserDefinedExpDYtd

        #region UserDefinedExpEYtd

            //UserDefinedExpEYtd
            foundOriginalValue = GetOriginalFieldValue("UserDefinedExpEYtd", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.UserDefinedExpEYtd;
            if (!Object.Equals(origianlValue, fd.UserDefinedExpEYtd))
            {
                if (foundOriginalValue && !Object.Equals(this.UserDefinedExpEYtd, fd.UserDefinedExpEYtd))
                    throw new MergePropertyException("PayrollSumBase", "UserDefinedExpEYtd", this.UserDefinedExpEYtd, fd.UserDefinedExpEYtd);
                this.UserDefinedExpEYtd = fd.UserDefinedExpEYtd;
            }

        #endregion UserDefinedExpEYtd

        #region ExtraTaxYTD

            //ExtraTaxYTD
            foundOriginalValue = GetOriginalFieldValue("ExtraTaxYTD", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.ExtraTaxYTD;
            if (!Object.Equals(origianlValue, fd.ExtraTaxYTD))
            {
                // By this point eighteen earlier fields may already hold disk values, so a
                // conflict here leaves a partly merged entity.
                if (foundOriginalValue && !Object.Equals(this.ExtraTaxYTD, fd.ExtraTaxYTD))
                    throw new MergePropertyException("PayrollSumBase", "ExtraTaxYTD", this.ExtraTaxYTD, fd.ExtraTaxYTD);
                this.ExtraTaxYTD = fd.ExtraTaxYTD;
            }

        #endregion ExtraTaxYTD

            #region PensionEarn
            //PensionEarn
            foundOriginalValue = GetOriginalFieldValue("PensionEarn", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.PensionEarn;
            if (!Object.Equals(origianlValue, fd.PensionEarn))
            {
                if (foundOriginalValue && !Object.Equals(this.PensionEarn, fd.PensionEarn))
                    throw new MergePropertyException("PayrollSumBase", "PensionEarn", this.PensionEarn, fd.PensionEarn);
                this.PensionEarn = fd.PensionEarn;
            }

            #endregion PensionEarn

            #region QPipEarn
            //QPipEarn
            foundOriginalValue = GetOriginalFieldValue("QPipEarn", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.QPipEarn;
            if (!Object.Equals(origianlValue, fd.QPipEarn))
            {
                if (foundOriginalValue && !Object.Equals(this.QPipEarn, fd.QPipEarn))
                    throw new MergePropertyException("PayrollSumBase", "QPipEarn", this.QPipEarn, fd.QPipEarn);
                this.QPipEarn = fd.QPipEarn;
            }

            #endregion QPipEarn

            #region EmpId
            //EmpId
            foundOriginalValue = GetOriginalFieldValue("EmpId", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.EmpId;
            if (!Object.Equals(origianlValue, fd.EmpId))
            {
                // Compared as boxed ints. Original 7, local 9, disk 7 keeps 9, while original 7,
                // local 9, disk 8 throws with 9 and 8.
                if (foundOriginalValue && !Object.Equals(this.EmpId, fd.EmpId))
                    throw new MergePropertyException("PayrollSumBase", "EmpId", this.EmpId, fd.EmpId);
                this.EmpId = fd.EmpId;
            }

            #endregion EmpId

            // Runs only if all twenty-one field blocks finished without throwing, and receives the
            // original fromDisk object and flag.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #region QueTipsYtd

        /// <summary>
        /// Sum of the other tips and the tips from sales, with decimals beyond two discarded
        /// </summary>
        public double CalcQueTipsYtd()
        {
            // Computed on each call and neither stored nor tracked, so Merge never sees it. For
            // example, 10.5 plus 2.257 gives 12.757 before DiscardDecs applies its limit of 2.
            return MiscDll.DiscardDecs(this.QTipOther + this.QTipFromSales, 2);
        }

        #endregion QueTipsYtd

        #endregion
    }
}
