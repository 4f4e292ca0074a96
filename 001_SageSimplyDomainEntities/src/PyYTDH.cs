/*
 * Wraps one PyYTDH row, keyed by a single int EmpId, and exposes each stored column as a
 * change-tracked property. Each property is backed by a PyYTDHDHO held in the base class.
 * Persistence goes through the PyYTDHDLO singleton using the connection manager's global
 * operation. Property setters bracket every DHO write with PrePropertySet and PostPropertySet,
 * while constructors and reset code write the DHO directly. Merge reconciles this instance with a
 * copy read from disk, column by column, and throws on conflicting edits. The static helpers share
 * one error rule: database errors are rethrown inside a transaction and otherwise go to
 * DomainExceptionHandler, which leaves a default result.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Each of the four constructors sets MergeRule to ServerWins. A constructor added later needs
	/// the same assignment, or instances built through it keep whatever rule the base class starts
	/// with.
	/// </summary>
	public class PyYTDH : SimplyEntity
	{			
		#region Constructors
        
        /// <summary>
        /// CreateInstance and NewBasedOnCurrent both build through this parameterless form, so the
        /// objects they return also carry ServerWins and start with no loaded key.
        /// </summary>
        public PyYTDH()
		{
            MergeRule = TableMergeRule.ServerWins;
		}

		/// <summary>
		/// Attaches the entity to a parent under the given property name through the base
		/// constructor. No DHO is supplied here, so MyDHO returns whatever data object the base
		/// class holds.
		/// </summary>
		public PyYTDH(ITracksChanges parent, string parentPropertyName)
			:base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.ServerWins;
		}

		public PyYTDH(ITracksChanges parent, string parentPropertyName, PyYTDHDHO dho)
			:base(parent, parentPropertyName)
		{
			// SetDHO runs before MergeRule is set, so the supplied object is in place for every
			// property read that follows. MyDHO's hard cast means the object it exposes must be a
			// PyYTDHDHO.
			SetDHO(dho);
            MergeRule = TableMergeRule.ServerWins;
		}        
       
        public PyYTDH(int empId)
        {
            // Writes the key straight into the DHO rather than through the EmpId setter, so no
            // PrePropertySet/PostPropertySet pair runs for it. Load() later reads this value as
            // the key to fetch.
            MyDHO.EmpId = empId;
            MergeRule = TableMergeRule.ServerWins;
        }

		#endregion
		
		#region Base class implementation

        /// <summary>
        /// Typed view over the base DHO. It uses a hard cast, so a DHO of any other type throws
        /// InvalidCastException here. A null DHO comes back as null, which makes the property
        /// getters below throw NullReferenceException.
        /// </summary>
        protected PyYTDHDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return (PyYTDHDHO)DHO; }
        }
		
        #region Key methods
        
        /// <summary>
        /// Casts the DHO's key to KeyInfo&lt;int&gt;, the same key shape that Load(int),
        /// LoadWithChildren, Delete(int) and DoesExist build from a plain empId.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }
        
        #endregion
		
		#region DLO Accessor
		
        /// <summary>
        /// Hands the base class the shared PyYTDHDLO instance. The static helpers and locking
        /// methods in this class call PyYTDHDLO.Instance directly rather than through this
        /// property.
        /// </summary>
        protected override EntityDLO DLO
        {
			get { return PyYTDHDLO.Instance; }
		}
		
		#endregion
    
       #region Columns
        
        /// <summary>
        /// The key column. Changing it on a loaded entity changes the key that Load() reads from
        /// MyDHO.EmpId. ResetAsAddedInternal sets it to 0 without going through this setter.
        /// </summary>
        public virtual int EmpId
        {
	        [DebuggerStepThrough]
            get { return MyDHO.EmpId; }
            set 
            { 
                // Assigning the value already held calls neither PrePropertySet nor
                // PostPropertySet, so repeated identical writes produce no notifications.
                if(EmpId != value)
                { 
                    // The old value is read through the getter before the DHO is written, so
                    // PrePropertySet receives both the previous and the incoming value.
                    PrePropertySet("EmpId", EmpId, value);

                    // If PrePropertySet throws, the DHO is never written and PostPropertySet never
                    // runs. Once PrePropertySet returns, the finally block guarantees the matching
                    // PostPropertySet, even when the DHO write throws.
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

        /// <summary>
        /// All the double columns below use the same guarded pattern. The guard is an exact !=
        /// comparison: assigning 0.1 + 0.2 (0.30000000000000004) over a stored 0.3 counts as a
        /// change, while assigning -0.0 over 0.0 does not.
        /// </summary>
        public virtual double EIEarn
        {
	        [DebuggerStepThrough]
            get { return MyDHO.EIEarn; }
            set 
            { 
                if(EIEarn != value)
                { 
                    PrePropertySet("EIEarn", EIEarn, value);

                    try
                    {
                        MyDHO.EIEarn = value;
                    }
                    finally
                    {
                        PostPropertySet("EIEarn", value);
                    }
                }
            }
        }

        /// <summary>
        /// Like every column property, this getter reads the DHO field on each call with no cached
        /// copy, so the equality guard and Merge always see the DHO's current value.
        /// </summary>
        public virtual double QTSales
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTSales; }
            set 
            { 
                if(QTSales != value)
                { 
                    PrePropertySet("QTSales", QTSales, value);

                    try
                    {
                        MyDHO.QTSales = value;
                    }
                    finally
                    {
                        PostPropertySet("QTSales", value);
                    }
                }
            }
        }

        public virtual double QTFrSales
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTFrSales; }
            set 
            { 
                if(QTFrSales != value)
                { 
                    PrePropertySet("QTFrSales", QTFrSales, value);

                    try
                    {
                        MyDHO.QTFrSales = value;
                    }
                    finally
                    {
                        PostPropertySet("QTFrSales", value);
                    }
                }
            }
        }

        public virtual double QTOther
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTOther; }
            set 
            { 
                if(QTOther != value)
                { 
                    PrePropertySet("QTOther", QTOther, value);

                    try
                    {
                        MyDHO.QTOther = value;
                    }
                    finally
                    {
                        PostPropertySet("QTOther", value);
                    }
                }
            }
        }

        public virtual double QTAlloc
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTAlloc; }
            set 
            { 
                if(QTAlloc != value)
                { 
                    PrePropertySet("QTAlloc", QTAlloc, value);

                    try
                    {
                        MyDHO.QTAlloc = value;
                    }
                    finally
                    {
                        PostPropertySet("QTAlloc", value);
                    }
                }
            }
        }

        public virtual double QTFTaxTip
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTFTaxTip; }
            set 
            { 
                if(QTFTaxTip != value)
                { 
                    PrePropertySet("QTFTaxTip", QTFTaxTip, value);

                    try
                    {
                        MyDHO.QTFTaxTip = value;
                    }
                    finally
                    {
                        PostPropertySet("QTFTaxTip", value);
                    }
                }
            }
        }

        public virtual double QTTaxTip
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QTTaxTip; }
            set 
            { 
                if(QTTaxTip != value)
                { 
                    PrePropertySet("QTTaxTip", QTTaxTip, value);

                    try
                    {
                        MyDHO.QTTaxTip = value;
                    }
                    finally
                    {
                        PostPropertySet("QTTaxTip", value);
                    }
                }
            }
        }

        /// <summary>
        /// Merge assigns disk values through this and every other column setter. A value taken from
        /// disk therefore passes through PrePropertySet and PostPropertySet exactly as a caller's
        /// edit would.
        /// </summary>
        public virtual double AcrDayA
        {
	        [DebuggerStepThrough]
            get { return MyDHO.AcrDayA; }
            set 
            { 
                if(AcrDayA != value)
                { 
                    PrePropertySet("AcrDayA", AcrDayA, value);

                    try
                    {
                        MyDHO.AcrDayA = value;
                    }
                    finally
                    {
                        PostPropertySet("AcrDayA", value);
                    }
                }
            }
        }

        public virtual double AcrDayB
        {
	        [DebuggerStepThrough]
            get { return MyDHO.AcrDayB; }
            set 
            { 
                if(AcrDayB != value)
                { 
                    PrePropertySet("AcrDayB", AcrDayB, value);

                    try
                    {
                        MyDHO.AcrDayB = value;
                    }
                    finally
                    {
                        PostPropertySet("AcrDayB", value);
                    }
                }
            }
        }

        public virtual double AcrDayC
        {
	        [DebuggerStepThrough]
            get { return MyDHO.AcrDayC; }
            set 
            { 
                if(AcrDayC != value)
                { 
                    PrePropertySet("AcrDayC", AcrDayC, value);

                    try
                    {
                        MyDHO.AcrDayC = value;
                    }
                    finally
                    {
                        PostPropertySet("AcrDayC", value);
                    }
                }
            }
        }

        public virtual double AcrDayD
        {
	        [DebuggerStepThrough]
            get { return MyDHO.AcrDayD; }
            set 
            { 
                if(AcrDayD != value)
                { 
                    PrePropertySet("AcrDayD", AcrDayD, value);

                    try
                    {
                        MyDHO.AcrDayD = value;
                    }
                    finally
                    {
                        PostPropertySet("AcrDayD", value);
                    }
                }
            }
        }

        public virtual double AcrDayE
        {
	        [DebuggerStepThrough]
            get { return MyDHO.AcrDayE; }
            set 
            { 
                if(AcrDayE != value)
                { 
                    PrePropertySet("AcrDayE", AcrDayE, value);

                    try
                    {
                        MyDHO.AcrDayE = value;
                    }
                    finally
                    {
                        PostPropertySet("AcrDayE", value);
                    }
                }
            }
        }

        /// <summary>
        /// The property is virtual, and both the setter guard and Merge read it through the
        /// property rather than through MyDHO. An override in a subclass therefore changes what
        /// Merge compares and writes.
        /// </summary>
        public virtual double UDExpA
        {
	        [DebuggerStepThrough]
            get { return MyDHO.UDExpA; }
            set 
            { 
                if(UDExpA != value)
                { 
                    PrePropertySet("UDExpA", UDExpA, value);

                    try
                    {
                        MyDHO.UDExpA = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpA", value);
                    }
                }
            }
        }

        public virtual double UDExpB
        {
	        [DebuggerStepThrough]
            get { return MyDHO.UDExpB; }
            set 
            { 
                if(UDExpB != value)
                { 
                    PrePropertySet("UDExpB", UDExpB, value);

                    try
                    {
                        MyDHO.UDExpB = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpB", value);
                    }
                }
            }
        }

        public virtual double UDExpC
        {
	        [DebuggerStepThrough]
            get { return MyDHO.UDExpC; }
            set 
            { 
                if(UDExpC != value)
                { 
                    PrePropertySet("UDExpC", UDExpC, value);

                    try
                    {
                        MyDHO.UDExpC = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpC", value);
                    }
                }
            }
        }

        public virtual double UDExpD
        {
	        [DebuggerStepThrough]
            get { return MyDHO.UDExpD; }
            set 
            { 
                if(UDExpD != value)
                { 
                    PrePropertySet("UDExpD", UDExpD, value);

                    try
                    {
                        MyDHO.UDExpD = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpD", value);
                    }
                }
            }
        }

        public virtual double UDExpE
        {
	        [DebuggerStepThrough]
            get { return MyDHO.UDExpE; }
            set 
            { 
                if(UDExpE != value)
                { 
                    PrePropertySet("UDExpE", UDExpE, value);

                    try
                    {
                        MyDHO.UDExpE = value;
                    }
                    finally
                    {
                        PostPropertySet("UDExpE", value);
                    }
                }
            }
        }

        /// <summary>
        /// The setter runs PrePropertySet with the column name as a literal string. If this
        /// property is renamed, the literal here and in Merge must change with it, or notifications
        /// and conflict messages will name the old column.
        /// </summary>
        public virtual double ExtTax
        {
	        [DebuggerStepThrough]
            get { return MyDHO.ExtTax; }
            set 
            { 
                if(ExtTax != value)
                { 
                    PrePropertySet("ExtTax", ExtTax, value);

                    try
                    {
                        MyDHO.ExtTax = value;
                    }
                    finally
                    {
                        PostPropertySet("ExtTax", value);
                    }
                }
            }
        }

        public virtual double PenEarn
        {
	        [DebuggerStepThrough]
            get { return MyDHO.PenEarn; }
            set 
            { 
                if(PenEarn != value)
                { 
                    PrePropertySet("PenEarn", PenEarn, value);

                    try
                    {
                        MyDHO.PenEarn = value;
                    }
                    finally
                    {
                        PostPropertySet("PenEarn", value);
                    }
                }
            }
        }

        /// <summary>
        /// Last column in declaration order. Merge visits the columns in this same order, ending
        /// with this one before PerformSpecialMerging.
        /// </summary>
        public virtual double QpipEarn
        {
	        [DebuggerStepThrough]
            get { return MyDHO.QpipEarn; }
            set 
            { 
                if(QpipEarn != value)
                { 
                    PrePropertySet("QpipEarn", QpipEarn, value);

                    try
                    {
                        MyDHO.QpipEarn = value;
                    }
                    finally
                    {
                        PostPropertySet("QpipEarn", value);
                    }
                }
            }
        }

		#endregion
        
        #region Locking Related Methods

        /// <summary>
        /// None of the three locking methods reads this instance's fields; each delegates to the
        /// DLO singleton under GlobalOperation. Unlike the static helpers, they have no
        /// DatabaseException handling, so database errors reach the caller whether or not a
        /// transaction is open.
        /// </summary>
        public override int LockNextPID()
        {
            return PyYTDHDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return PyYTDHDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return PyYTDHDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        #endregion


        #region CreateInstance

        /// <summary>
        /// Returns a blank entity built by the parameterless constructor, with ServerWins and no
        /// key, rather than a copy of this one.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new PyYTDH();
        }

        #endregion

        #region CreateDHO

        /// <summary>
        /// Supplies a fresh PyYTDHDHO, the exact type MyDHO's cast expects when the base class
        /// stores it as DHO.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new PyYTDHDHO();
        }
        
        #endregion

		#endregion

		#region Collections
		
		#endregion
		
		#region CRUD-related Base class overrides

        /// <summary>
        /// Reloads using whatever EmpId the DHO currently holds. After ResetAsAddedInternal that
        /// key is 0, so a call then looks up key 0.
        /// </summary>
        public override bool Load()
        {
            bool retVal = this.Load(MyDHO.EmpId);

            if (retVal)
            {
                // Load(int) has already called PostPropertySet(string.Empty, null) on success, so
                // a successful Load() raises that empty-name notification twice. A failed load
                // returns false with no notification.
                PostPropertySet(string.Empty, null);
            }
            return retVal;
        }
		#endregion
		
		#region Derived overrides
        
        /// <summary>
        /// Wraps the int in KeyInfo&lt;int&gt; and defers to the base overload, so it matches on
        /// the same key shape that Key exposes.
        /// </summary>
        public bool LoadWithChildren(int empId)
        {
            return LoadWithChildren(new KeyInfo<int>(empId));
        }
		
		#region Member property error handling and helpers



		#endregion
		
		#region RejectChanges
		
		/// <summary>
		/// Only defers to the base implementation. This is the place to undo any PyYTDH-specific
		/// state that the base rollback does not cover.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		#endregion
		
		#region Set values as newly added

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
 
            // The base reset runs first, then the key is zeroed directly on the DHO. The entity no
            // longer carries the key it was loaded with, and the EmpId setter's notification pair
            // is bypassed.
            MyDHO.EmpId = 0;
		}
		
		#endregion
		
        #region Merge
		
        /// <summary>
        /// Each column is handled the same way. The tracked original value is used, or the current
        /// value if none is tracked. If the disk value equals it, the column is left alone. If an
        /// original exists and the current value also differs from disk, MergePropertyException is
        /// thrown; otherwise the disk value is assigned through the setter.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            //Cast fromDisk to PyYTDH type
            PyYTDH entity = fromDisk as PyYTDH;
            // A null argument, or one that is not a PyYTDH, is rejected. The exception is given
            // "none" as the property name, this instance as the first value and null as the
            // second.
            if (entity == null)
            {
                throw new MergePropertyException("PyYTDH", "none", this, null);
            }

            object objOriginalValue;
            bool bOriginalExists;
                                     
            // Worked conflict: original 7, current 9, disk 8. The original differs from disk, an
            // original exists, and the current value differs from disk, so the exception below is
            // thrown for EmpId.
            bOriginalExists = GetOriginalFieldValue("EmpId", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = EmpId;
            }

            // Worked takeover: original 7, current 7, disk 8 sets EmpId to 8. With original 7,
            // current 8 and disk 8, the assignment repeats the held value and the setter's guard
            // turns it into a no-op.
            if (!Object.Equals(objOriginalValue, entity.EmpId))
            {
                if (bOriginalExists && !Object.Equals(EmpId, entity.EmpId))
                {
                    throw new MergePropertyException("PyYTDH", "EmpId", EmpId, entity.EmpId);
                }

                EmpId = entity.EmpId;
            }
                                     
            // When no original is tracked, the current value stands in for it. For example, with
            // current 5 and disk 7, the values differ but bOriginalExists is false, so no throw
            // occurs and EIEarn becomes 7. An untracked column therefore always ends up equal to
            // the disk value.
            bOriginalExists = GetOriginalFieldValue("EIEarn", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = EIEarn;
            }

            // Object.Equals boxes both sides and defers to Double.Equals. A tracked original only
            // matches if it was stored as a boxed double; a boxed value of any other numeric type
            // never compares equal.
            if (!Object.Equals(objOriginalValue, entity.EIEarn))
            {
                if (bOriginalExists && !Object.Equals(EIEarn, entity.EIEarn))
                {
                    throw new MergePropertyException("PyYTDH", "EIEarn", EIEarn, entity.EIEarn);
                }

                EIEarn = entity.EIEarn;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTSales", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTSales;
            }

            // Worked case: original 100, current 100, disk 100 skips the block entirely. Unchanged
            // columns are never reassigned and raise no property notifications.
            if (!Object.Equals(objOriginalValue, entity.QTSales))
            {
                if (bOriginalExists && !Object.Equals(QTSales, entity.QTSales))
                {
                    throw new MergePropertyException("PyYTDH", "QTSales", QTSales, entity.QTSales);
                }

                QTSales = entity.QTSales;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTFrSales", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTFrSales;
            }

            if (!Object.Equals(objOriginalValue, entity.QTFrSales))
            {
                if (bOriginalExists && !Object.Equals(QTFrSales, entity.QTFrSales))
                {
                    throw new MergePropertyException("PyYTDH", "QTFrSales", QTFrSales, entity.QTFrSales);
                }

                QTFrSales = entity.QTFrSales;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTOther", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTOther;
            }

            if (!Object.Equals(objOriginalValue, entity.QTOther))
            {
                if (bOriginalExists && !Object.Equals(QTOther, entity.QTOther))
                {
                    throw new MergePropertyException("PyYTDH", "QTOther", QTOther, entity.QTOther);
                }

                QTOther = entity.QTOther;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTAlloc", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTAlloc;
            }

            if (!Object.Equals(objOriginalValue, entity.QTAlloc))
            {
                if (bOriginalExists && !Object.Equals(QTAlloc, entity.QTAlloc))
                {
                    throw new MergePropertyException("PyYTDH", "QTAlloc", QTAlloc, entity.QTAlloc);
                }

                QTAlloc = entity.QTAlloc;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTFTaxTip", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTFTaxTip;
            }

            if (!Object.Equals(objOriginalValue, entity.QTFTaxTip))
            {
                if (bOriginalExists && !Object.Equals(QTFTaxTip, entity.QTFTaxTip))
                {
                    throw new MergePropertyException("PyYTDH", "QTFTaxTip", QTFTaxTip, entity.QTFTaxTip);
                }

                QTFTaxTip = entity.QTFTaxTip;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("QTTaxTip", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QTTaxTip;
            }

            if (!Object.Equals(objOriginalValue, entity.QTTaxTip))
            {
                if (bOriginalExists && !Object.Equals(QTTaxTip, entity.QTTaxTip))
                {
                    throw new MergePropertyException("PyYTDH", "QTTaxTip", QTTaxTip, entity.QTTaxTip);
                }

                QTTaxTip = entity.QTTaxTip;
            }
                                     
            // If any column from here on throws, the columns from EmpId through QTTaxTip have
            // already taken their disk values. Nothing in this method restores them.
            bOriginalExists = GetOriginalFieldValue("AcrDayA", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = AcrDayA;
            }

            if (!Object.Equals(objOriginalValue, entity.AcrDayA))
            {
                if (bOriginalExists && !Object.Equals(AcrDayA, entity.AcrDayA))
                {
                    throw new MergePropertyException("PyYTDH", "AcrDayA", AcrDayA, entity.AcrDayA);
                }

                AcrDayA = entity.AcrDayA;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("AcrDayB", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = AcrDayB;
            }

            if (!Object.Equals(objOriginalValue, entity.AcrDayB))
            {
                if (bOriginalExists && !Object.Equals(AcrDayB, entity.AcrDayB))
                {
                    throw new MergePropertyException("PyYTDH", "AcrDayB", AcrDayB, entity.AcrDayB);
                }

                AcrDayB = entity.AcrDayB;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("AcrDayC", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = AcrDayC;
            }

            if (!Object.Equals(objOriginalValue, entity.AcrDayC))
            {
                if (bOriginalExists && !Object.Equals(AcrDayC, entity.AcrDayC))
                {
                    throw new MergePropertyException("PyYTDH", "AcrDayC", AcrDayC, entity.AcrDayC);
                }

                AcrDayC = entity.AcrDayC;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("AcrDayD", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = AcrDayD;
            }

            if (!Object.Equals(objOriginalValue, entity.AcrDayD))
            {
                if (bOriginalExists && !Object.Equals(AcrDayD, entity.AcrDayD))
                {
                    throw new MergePropertyException("PyYTDH", "AcrDayD", AcrDayD, entity.AcrDayD);
                }

                AcrDayD = entity.AcrDayD;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("AcrDayE", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = AcrDayE;
            }

            if (!Object.Equals(objOriginalValue, entity.AcrDayE))
            {
                if (bOriginalExists && !Object.Equals(AcrDayE, entity.AcrDayE))
                {
                    throw new MergePropertyException("PyYTDH", "AcrDayE", AcrDayE, entity.AcrDayE);
                }

                AcrDayE = entity.AcrDayE;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("UDExpA", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = UDExpA;
            }

            if (!Object.Equals(objOriginalValue, entity.UDExpA))
            {
                if (bOriginalExists && !Object.Equals(UDExpA, entity.UDExpA))
                {
                    throw new MergePropertyException("PyYTDH", "UDExpA", UDExpA, entity.UDExpA);
                }

                UDExpA = entity.UDExpA;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("UDExpB", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = UDExpB;
            }

            if (!Object.Equals(objOriginalValue, entity.UDExpB))
            {
                if (bOriginalExists && !Object.Equals(UDExpB, entity.UDExpB))
                {
                    throw new MergePropertyException("PyYTDH", "UDExpB", UDExpB, entity.UDExpB);
                }

                UDExpB = entity.UDExpB;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("UDExpC", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = UDExpC;
            }

            if (!Object.Equals(objOriginalValue, entity.UDExpC))
            {
                if (bOriginalExists && !Object.Equals(UDExpC, entity.UDExpC))
                {
                    throw new MergePropertyException("PyYTDH", "UDExpC", UDExpC, entity.UDExpC);
                }

                UDExpC = entity.UDExpC;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("UDExpD", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = UDExpD;
            }

            if (!Object.Equals(objOriginalValue, entity.UDExpD))
            {
                if (bOriginalExists && !Object.Equals(UDExpD, entity.UDExpD))
                {
                    throw new MergePropertyException("PyYTDH", "UDExpD", UDExpD, entity.UDExpD);
                }

                UDExpD = entity.UDExpD;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("UDExpE", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = UDExpE;
            }

            if (!Object.Equals(objOriginalValue, entity.UDExpE))
            {
                if (bOriginalExists && !Object.Equals(UDExpE, entity.UDExpE))
                {
                    throw new MergePropertyException("PyYTDH", "UDExpE", UDExpE, entity.UDExpE);
                }

                UDExpE = entity.UDExpE;
            }
                                     
            // The per-column checks never consult throwIfMergeRequired, so a conflict throws
            // whatever the caller passes.
            bOriginalExists = GetOriginalFieldValue("ExtTax", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = ExtTax;
            }

            if (!Object.Equals(objOriginalValue, entity.ExtTax))
            {
                if (bOriginalExists && !Object.Equals(ExtTax, entity.ExtTax))
                {
                    throw new MergePropertyException("PyYTDH", "ExtTax", ExtTax, entity.ExtTax);
                }

                ExtTax = entity.ExtTax;
            }
                                     
            bOriginalExists = GetOriginalFieldValue("PenEarn", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = PenEarn;
            }

            if (!Object.Equals(objOriginalValue, entity.PenEarn))
            {
                if (bOriginalExists && !Object.Equals(PenEarn, entity.PenEarn))
                {
                    throw new MergePropertyException("PyYTDH", "PenEarn", PenEarn, entity.PenEarn);
                }

                PenEarn = entity.PenEarn;
            }
                                     
            // throwIfMergeRequired reaches only PerformSpecialMerging. That call runs after this
            // last column, and only if no column conflict was thrown first.
            bOriginalExists = GetOriginalFieldValue("QpipEarn", out objOriginalValue);
            if (!bOriginalExists)
            {
			    objOriginalValue = QpipEarn;
            }

            if (!Object.Equals(objOriginalValue, entity.QpipEarn))
            {
                if (bOriginalExists && !Object.Equals(QpipEarn, entity.QpipEarn))
                {
                    throw new MergePropertyException("PyYTDH", "QpipEarn", QpipEarn, entity.QpipEarn);
                }

                QpipEarn = entity.QpipEarn;
            }
                                     
            //Perform Special Merging
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }				
        
        #endregion
        
		#region NewBasedOnCurrent

		/// <summary>
		/// Builds a fresh ServerWins instance and loads it by this entity's key through LoadByKey.
		/// Its column values come from that load, not from copying this instance's fields, so
		/// unsaved edits here do not carry over.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			PyYTDH baseObj = new PyYTDH();
			baseObj.LoadByKey(this.DHO.Key);
			return baseObj;
		}
		
		#endregion
		#endregion

		#region Not supported

        /// <summary>
        /// Calls base.Load directly, so unlike Load(int) it returns nothing and no PostPropertySet
        /// follows the load.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
		
		/// <summary>
		/// Returns the count the DLO reports. If a DatabaseException is handled outside a
		/// transaction, the result is 0, which cannot be told apart from a table that held no rows.
		/// </summary>
		public static int DeleteAll()
		{
            int retVal = 0;
			
            try
			{
				retVal = PyYTDHDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the exception is rethrown with throw;, keeping its stack
				// trace, so the code running the transaction sees the failure. Outside one, the
				// handler takes it and the method falls through to the default result.
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}
			
			return retVal;
		}				

		/// <summary>
		/// Follows the same error rule as DeleteAll. A handled database error yields 0, the same
		/// value an empty table gives.
		/// </summary>
		public static long CountAll()
		{
			long retVal = 0;

			try
			{
				retVal = PyYTDHDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}

			return retVal;
		}

		/// <summary>
		/// A handled database error outside a transaction returns false, the same answer as an
		/// empty table.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool retVal = false;

			try
			{
				retVal = PyYTDHDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}

			return retVal;
		}

        #endregion

        #region Key-based methods

        /// <summary>
        /// Wraps the key as a single-element KeyInfoBase array for DeleteKeys. There is no return
        /// value, so outside a transaction a failed delete only reaches DomainExceptionHandler.
        /// </summary>
        public static void Delete(int empId)
        {
            try
            {
                PyYTDHDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<int>(empId)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}
        }

        /// <summary>
        /// Uses TryLoad, so a missing row returns false instead of throwing. The empty-name
        /// PostPropertySet notification is raised only when the row was found.
        /// </summary>
        public bool Load(int empId)
        {
            bool retVal = TryLoad(new KeyInfo<int>(empId));

            if (retVal)
            {
                PostPropertySet(string.Empty, null);
            }
            return retVal;
        }

        /// <summary>
        /// Uses base.Load rather than TryLoad and has no exception handling of its own.
        /// PostPropertySet(string.Empty, null) runs whenever base.Load returns normally.
        /// </summary>
        public void LoadExists(int empId)
        {
            base.Load(new KeyInfo<int>(empId));

            PostPropertySet(string.Empty, null);
        }

        /// <summary>
        /// Existence is checked through SimplyEntity.DoesEntityExist with this type's DLO. False
        /// means either no matching row or a database error handled outside a transaction.
        /// </summary>
        public static bool DoesExist(int empId)
        {
            bool retVal = false;

            try
            {
                retVal = SimplyEntity.DoesEntityExist(new KeyInfo<int>(empId), PyYTDHDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}

            return retVal;
        }

        #endregion

        #region Filter-based methods
		
		/// <summary>
		/// Passes the filter to the DLO unchanged. Which rows are removed depends entirely on that
		/// filter; the same transaction-dependent rethrow rule applies.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				PyYTDHDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction == true)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}
		}

        #endregion

		#region Events	

        public static event SavedEventHandler PyYTDHSaved
        {
            // Handlers are registered against typeof(PyYTDH) through the base helpers, not against
            // any one instance. Removing one requires passing the same delegate to the remove
            // accessor.
            add { AddStaticSavedEventHandler(value, typeof(PyYTDH)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(PyYTDH)); } 
        }

        public static event DeletedEventHandler PyYTDHDeleted
        {
            // Follows the same per-type registration as PyYTDHSaved, through the base helpers for
            // deleted events.
            add { AddStaticDeletedEventHandler(value, typeof(PyYTDH)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(PyYTDH)); }
        }

		#endregion
	}
}
