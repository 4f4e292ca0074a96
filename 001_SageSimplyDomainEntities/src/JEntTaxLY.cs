namespace Sage.Simply.Domain.Entities
{
    using System;
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Global = global::Simply.Domain.Utility.SimplySystem;
    using global::Simply.Domain.Utility;

    /// <summary>
    /// This is a system entity class representing a record in the JEntTaxLY Simply2 table.
    /// This class is also responsible for determining what to do with each row during a DataTable merge.
    /// </summary>
    public class JEntTaxLY : JEntTax
    {
        #region Constructors/Destructor

        /// <summary>
        /// Constructs a new, non-persistent instance of this class that has no parent.
        /// </summary>
        public JEntTaxLY()
        {
            // Every constructor sets MergeAll, so conflict handling in Merge applies to all
            // instances however they are created.
            this.MergeRule = TableMergeRule.MergeAll;

        }

        /// <summary>
        /// Constructs a new, non-persistent instance of this class that has a parent.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that is associated with this object.</param>
        public JEntTaxLY(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.MergeAll;

        }

        /// <summary>
        /// Constructor used when constructing an instance of this class from the database.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that is associated with this object.</param>
        /// <param name="dho">The JEntTaxLYDHO data access object associated with JEntTaxLY</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public JEntTaxLY(ITracksChanges parent, string parentPropertyName, JEntTaxLYDHO dho)
            : base(parent, parentPropertyName)
        {
            // The holder is attached before the merge rule is set, so this instance is backed by
            // the row that was read rather than a fresh holder.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.MergeAll;
        }

        /// <summary>
        /// Constructs a new, non-persistent instance of this class with the specified key values.
        /// </summary>
        public JEntTaxLY(int jEntId, short lineNum, int compId)
        {
            // These key values are only held in memory; nothing is read until Load is called.
            this.MyDHO.JEntId = jEntId;
            this.MyDHO.LineNum = lineNum;
            this.MyDHO.CompId = compId;
            this.MergeRule = TableMergeRule.MergeAll;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the typed data holder object of this entity.
        /// </summary>
        protected JEntTaxLYDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (JEntTaxLYDHO)this.DHO; }
        }

        /// <summary>
        /// The KeyInfo object that describes this entity.
        /// </summary>
        public KeyInfo<JEntLYTKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough]

            get { return (KeyInfo<JEntLYTKey>)this.MyDHO.Key; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets the data logic object for this table.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return JEntTaxLYDLO.Instance; }
        }

        /// <summary>
        /// Will lock the next available PID for this table in the global LastUsedPIDs table.
        /// </summary>
        public override int LockNextPID()
        {
            return JEntTaxLYDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Will get the next available PID for this table in the global LastUsedPIDs table.
        /// </summary>
        public override int GetNextPID()
        {
            return JEntTaxLYDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

		public override bool IsStatusChanged()
		{
			return JEntTaxLYDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

        /// <summary>
        /// Creates a new, non-persistent instance of this class.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new JEntTaxLY();
        }

        /// <summary>
        /// A type-safe factory method for creating the DHO required by this class.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new JEntTaxLYDHO();
        }

        /// <summary>
        /// Loads this class with the key values this object holds.
        /// </summary>
        public override bool Load()
        {
            // Delegates to the key-based overload using the key fields already in the holder, so
            // they must be set first, for example through the key constructor.
            bool retVal = this.Load(this.MyDHO.JEntId, this.MyDHO.LineNum, this.MyDHO.CompId);
            if (retVal)
            {
                // An empty property name with a null value is passed after a successful load only;
                // a failed load returns false with no notification.
                this.PostPropertySet(string.Empty, null);
            }
            return retVal;
        }

        /// <summary>
        /// Loads the primary entity as well as any related child and relationship entities, based on the specified key values.
        /// </summary>
        public bool LoadWithChildren(int jEntId, short lineNum, int compId)
        {
            return this.LoadWithChildren(new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId)));
        }

		/// <summary>
		///  Returns this entity to its original state and vlaues as of last load/save.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// This method should be removed by users that don't want the automatic reset as added functionality
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Zeroing the three key parts makes the reset row carry no stale key from the row it
			// was copied from.
			this.MyDHO.JEntId = 0;
			this.MyDHO.LineNum = 0;
			this.MyDHO.CompId = 0;

		}

		/// <summary>
		/// This is the basic merge method that is used to control the Property-by-Property merges
		/// that occur when the AbstractTable or a class that inherits it is merged with some other
		/// version of itself.
		/// </summary>
		/// <param name="fromDisk">This is the complete table that is being merged into the current one. It is up to the specific implementation of this
		/// method to determine what to do with it.</param>
		/// <param name="throwIfMergeRequired">If the merge requires action from the caller, throw an exception instead of dealing with it in the normal manner.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The cast yields null for any other type, including a JEntTaxTY, so only a JEntTaxLY
			// row can be merged; anything else throws before a single field is touched.
			JEntTaxLY other = fromDisk as JEntTaxLY;

			if (other == null)
			{
				throw new MergePropertyException("JEntTaxLY", "none", this, null);
			}
			object original;

			// Each field uses the same three-way rule: if the disk value equals the value as last
			// loaded, the local value stays; if it differs and the local value was never edited,
			// the disk value is taken; if both sides changed to different values, a
			// MergePropertyException reports the conflict.
			bool originalExists = base.GetOriginalFieldValue("JEntId", out original);
			// With no recorded original the current value stands in, so a field that was never
			// tracked counts as unchanged locally and simply takes the disk value when they
			// differ.
			if (!originalExists)
			{
				original = this.JEntId;
			}

			if (!object.Equals(original, other.JEntId))
			{
				// Both sides landing on the same new value is not a conflict, since the assignment
				// below then leaves the field as it already is.
				if (originalExists && !object.Equals(this.JEntId, other.JEntId))
				{
					throw new MergePropertyException("JEntTaxLY", "JEntId", this.JEntId, other.JEntId);

				}
				this.JEntId = other.JEntId;
			}


			originalExists = base.GetOriginalFieldValue("LineNum", out original);
			if (!originalExists)
			{
				original = this.LineNum;
			}

			if (!object.Equals(original, other.LineNum))
			{
				if (originalExists && !object.Equals(this.LineNum, other.LineNum))
				{
					throw new MergePropertyException("JEntTaxLY", "LineNum", this.LineNum, other.LineNum);

				}
				this.LineNum = other.LineNum;
			}


			originalExists = base.GetOriginalFieldValue("TaxAuth", out original);
			if (!originalExists)
			{
				original = this.TaxAuth;
			}

			if (!object.Equals(original, other.TaxAuth))
			{
				if (originalExists && !object.Equals(this.TaxAuth, other.TaxAuth))
				{
					throw new MergePropertyException("JEntTaxLY", "TaxAuth", this.TaxAuth, other.TaxAuth);

				}
				this.TaxAuth = other.TaxAuth;
			}


			originalExists = base.GetOriginalFieldValue("TaxCode", out original);
			if (!originalExists)
			{
				original = this.TaxCode;
			}

			if (!object.Equals(original, other.TaxCode))
			{
				if (originalExists && !object.Equals(this.TaxCode, other.TaxCode))
				{
					throw new MergePropertyException("JEntTaxLY", "TaxCode", this.TaxCode, other.TaxCode);

				}
				this.TaxCode = other.TaxCode;
			}


			originalExists = base.GetOriginalFieldValue("TaxRevision", out original);
			if (!originalExists)
			{
				original = this.TaxRevision;
			}

			if (!object.Equals(original, other.TaxRevision))
			{
				if (originalExists && !object.Equals(this.TaxRevision, other.TaxRevision))
				{
					throw new MergePropertyException("JEntTaxLY", "TaxRevision", this.TaxRevision, other.TaxRevision);

				}
				this.TaxRevision = other.TaxRevision;
			}


			originalExists = base.GetOriginalFieldValue("Tax", out original);
			if (!originalExists)
			{
				original = this.Tax;
			}

			if (!object.Equals(original, other.Tax))
			{
				if (originalExists && !object.Equals(this.Tax, other.Tax))
				{
					throw new MergePropertyException("JEntTaxLY", "Tax", this.Tax, other.Tax);

				}
				this.Tax = other.Tax;
			}


			originalExists = base.GetOriginalFieldValue("OthTax", out original);
			if (!originalExists)
			{
				original = this.OthTax;
			}

			if (!object.Equals(original, other.OthTax))
			{
				if (originalExists && !object.Equals(this.OthTax, other.OthTax))
				{
					throw new MergePropertyException("JEntTaxLY", "OthTax", this.OthTax, other.OthTax);

				}
				this.OthTax = other.OthTax;
			}


			originalExists = base.GetOriginalFieldValue("Taxable", out original);
			if (!originalExists)
			{
				original = this.Taxable;
			}

			if (!object.Equals(original, other.Taxable))
			{
				if (originalExists && !object.Equals(this.Taxable, other.Taxable))
				{
					throw new MergePropertyException("JEntTaxLY", "Taxable", this.Taxable, other.Taxable);

				}
				this.Taxable = other.Taxable;
			}


			originalExists = base.GetOriginalFieldValue("CompId", out original);
			if (!originalExists)
			{
				original = this.CompId;
			}

			if (!object.Equals(original, other.CompId))
			{
				if (originalExists && !object.Equals(this.CompId, other.CompId))
				{
					throw new MergePropertyException("JEntTaxLY", "CompId", this.CompId, other.CompId);

				}
				this.CompId = other.CompId;
			}


			// Runs only after every listed column has merged without a conflict, so any extra
			// merge logic sees the fully merged field values.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		///  Creates a new instance of this class filled with the values from the database.
		///  This method is used by the framework during the MergeAll CurrentInFile case.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			JEntTaxLY newVersion = new JEntTaxLY();
			// Reads the row stored under this entity's current key into a separate instance,
			// leaving this entity's pending edits untouched.
			newVersion.LoadByKey(this.DHO.Key);
			return newVersion;
		}
		

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// The plain base Load is used here rather than TryLoad.
			base.Load(keyInfo);
		}

		#endregion

        #region Public methods

        public static int DeleteAll()
        {
            int deleted = 0;
            try
            {
                deleted = JEntTaxLYDLO.Instance.DeleteAll(global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back;
                // outside one it is handed to the domain handler and the default return value is
                // used, here 0 rows deleted.
                if (Global.Instance.TransactionManager.InTransaction)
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
            long count = 0;
            try
            {
                count = JEntTaxLYDLO.Instance.CountAll(global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // On a handled error outside a transaction the count comes back as 0, which cannot
                // be told apart from an empty table.
                if (Global.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return count;
        }

        public static bool DoesAnyExist()
        {
            bool retVal = false;
            try
            {
                retVal = JEntTaxLYDLO.Instance.DoesAnyExist(global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // On a handled error outside a transaction this returns false, the same as when no
                // rows exist.
                if (Global.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return retVal;
        }

        public static void Delete(int jEntId, short lineNum, int compId)
        {
            try
            {
                // The three values form one composite key, so deleting a single line needs the
                // entry id, the line number and the company id together.
                JEntTaxLYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId)) },
                    global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
                    
            }
            catch (DatabaseException e)
            {
                if (Global.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }

        public bool Load(int jEntId, short lineNum, int compId)
        {
            // TryLoad reports a missing row by returning false, so the property notification below
            // is sent only when a row was found.
            bool retVal = this.TryLoad(new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId)));
            if (retVal)
            {
                this.PostPropertySet(string.Empty, null);
            }
            return retVal;
        }

        public void LoadExists(int jEntId, short lineNum, int compId)
        {
            // Unlike Load, this has no success check and always sends the notification, so it is
            // meant for keys the caller already knows exist.
            base.Load(new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId)));
            this.PostPropertySet(string.Empty, null);
        }
        
        #endregion

        #region Static methods

        public static bool DoesExist(int jEntId, short lineNum, int compId)
        {
            bool retVal = false;
            try
            {
                retVal = Entity.DoesEntityExist(new KeyInfo<JEntLYTKey>(new JEntLYTKey(jEntId, lineNum, compId))
                , JEntTaxLYDLO.Instance, global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // On a handled error outside a transaction the result is false, the same answer as
                // for a missing row.
                if (Global.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return retVal;
        }

        public static void Delete(EntityFilter filter)
        {
            try
            {
                JEntTaxLYDLO.Instance.Delete(filter,
                    global::Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (Global.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }

        #endregion

        #region Events

        public static event SavedEventHandler JEntTaxLYSaved
        {
            add
            {
                // Handlers are registered against the type, not an instance, so each subscriber
                // hears about saves of every JEntTaxLY and must remove its handler to be released.
                Entity.AddStaticSavedEventHandler(value, typeof(JEntTaxLY));
            }
            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(JEntTaxLY));
            }
        }

        public static event DeletedEventHandler JEntTaxLYDeleted
        {
            add
            {
                // Deletion handlers are stored per type in the same way as the save handlers
                // above.
                Entity.AddStaticDeletedEventHandler(value, typeof(JEntTaxLY));
            }
            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(JEntTaxLY));
            }
        }

        #endregion

    }

}
